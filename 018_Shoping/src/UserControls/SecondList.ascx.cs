/*
 * When the query string has firstId, binds that category's children to the list; without it the
 * list stays unbound. getUrl keeps firstId beside secondId in each link.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.UserControls
{
    public class SecondList : System.Web.UI.UserControl
    {
        protected DataList list;

        protected int firstId = -1;//一级类

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Params["firstId"] != null)
            {
                firstId = int.Parse(Request.Params["firstId"].ToString());

                string myselect = "select  * from [classes] where parentId=" + firstId;
                list.DataSource = DataBase.ExecuteDataTable(myselect, CommandType.Text, null);
                list.DataBind();
            }
        }
        protected string getUrl(string id)
        {
            // firstId 3 and id "7" give "~/Default.aspx?firstId=3&secondId=7", and BookList then
            // filters by 7.
            return "~/Default.aspx?firstId=" + firstId + "&secondId=" + id;
        }
    }
}
