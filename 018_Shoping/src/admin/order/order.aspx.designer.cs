namespace Shoping.admin.order
{
    public partial class order
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
