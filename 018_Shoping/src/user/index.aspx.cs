/*
 * Greets the logged-in user by name, and sends anyone without a user name in session, or with the
 * empty one that logout leaves, to Login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Shoping.user
{
    public class index : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Shoping.UserControls.head head;
        protected Label lbUser;
        protected TreeView TreeView1;
        protected Shoping.UserControls.foot foot1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["userName"] != null && Session["userName"] != "")
            {
                lbUser.Text = "您好：" + Session["userName"].ToString() + "！";
            }
            else
            {
                Response.Redirect("Login.aspx");
            }
        }
    }
}
