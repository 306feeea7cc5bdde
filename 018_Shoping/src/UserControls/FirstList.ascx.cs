/*
 * Binds the categories whose parentId is 1 to the list on every load, postbacks included; getUrl
 * gives each category a home-page link that carries its id as firstId.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.UserControls
{
    public class FirstList : System.Web.UI.UserControl
    {
        protected DataList list;

        protected void Page_Load(object sender, EventArgs e)
        {

            string myselect = "select  * from [classes] where parentId=1";
            list.DataSource = DataBase.ExecuteDataTable(myselect, CommandType.Text, null);
            list.DataBind();
           
        }
        protected string getUrl(string id)
        {
            return "~/Default.aspx?firstId=" + id;
        }
    }
}
