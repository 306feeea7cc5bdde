namespace Shoping.admin.links
{
    public partial class editLinks
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbName;

        protected global::System.Web.UI.WebControls.TextBox tbLink;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
