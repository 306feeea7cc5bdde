/*
 * Lists the logged-in user's orders in a grid, bound on the first load only, and sends visitors
 * without a user name in session to the login page.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Shoping.order
{
    public class myOrder : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected GridView gvProduct;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["userName"] != null
                  && Session["userName"] != "")
            {
                if (!IsPostBack)//如果不是回传
                {
                    dataCart();
                }
            }
            else
            {
                Response.Redirect("../user/Login.aspx");
            }
        }

        public void dataCart()
        {
            Hashtable htParms = new Hashtable();
            // Login stores the id as a string, and the key has no '@' because AddParameters adds
            // it. When the user has no orders, ExecuteDataTable returns null.
            htParms.Add("userId", Session["userId"].ToString());
            string strSql = "select * from [order] where userId=@userId";
            gvProduct.DataSource = DataBase.ExecuteDataTable(strSql, CommandType.Text, htParms);
            gvProduct.DataBind();
        }
    }
}
