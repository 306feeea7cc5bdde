/*
 * Shows every row of the links table in a DataList and queries only on the first request; on
 * postbacks the list is redrawn from its view state. databind is public, so a host page can reload
 * it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.UserControls
{
    public class foot : System.Web.UI.UserControl
    {
        protected DataList DataList1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                databind();
            }
        }
        //显示链接
        public void databind()
        {
            string myselect = "select  * from [links] ";
            DataList1.DataSource = DataBase.ExecuteDataTable(myselect, CommandType.Text, null);
            DataList1.DataBind();
        }
    }
}
