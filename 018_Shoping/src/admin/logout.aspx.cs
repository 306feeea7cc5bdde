/*
 * Clears Session["adminName"] and redirects to login.aspx; when that value is not set, neither
 * happens and the page just renders.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin
{
    public partial class logout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["adminName"] != null)
            {
                Session["adminName"] = null;
                Response.Redirect("login.aspx");
            }
        }
    }
}
