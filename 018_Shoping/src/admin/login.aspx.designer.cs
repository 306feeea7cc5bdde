namespace Shoping.admin
{
    public partial class login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbUserName;

        protected global::System.Web.UI.WebControls.ImageButton btLogin;

        protected global::System.Web.UI.WebControls.TextBox tbPassword;
    }
}
