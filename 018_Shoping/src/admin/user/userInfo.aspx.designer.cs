namespace Shoping.admin.user
{
    public partial class userInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lbUsername;

        protected global::System.Web.UI.WebControls.TextBox tbPassword;

        protected global::System.Web.UI.WebControls.TextBox tbName;

        protected global::System.Web.UI.WebControls.TextBox tbMail;

        protected global::System.Web.UI.WebControls.TextBox tbPhone;

        protected global::System.Web.UI.WebControls.TextBox tbAddress;

        protected global::System.Web.UI.WebControls.TextBox tbPost;

        protected global::System.Web.UI.WebControls.Label lbTime;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
