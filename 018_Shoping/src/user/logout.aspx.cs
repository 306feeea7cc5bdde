/*
 * Logs out by setting the session's userId and userName to empty strings, which the other pages
 * treat as not logged in, and then returns to the home page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Shoping.user
{
    public class logout : System.Web.UI.Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["userName"] != ""
                && Session["userId"] != "")
            {
                Session["userId"] = "";
                Session["userName"] = "";
                Response.Redirect("../Default.aspx");
            }

        }
    }
}
