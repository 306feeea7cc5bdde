namespace Shoping.admin
{
    public partial class index
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
