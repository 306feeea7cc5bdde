namespace Shoping.admin.product
{
    public partial class editClasses
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbClassName;

        protected global::System.Web.UI.WebControls.DropDownList ddlClass;

        protected global::System.Web.UI.WebControls.Label lbName1;

        protected global::System.Web.UI.WebControls.DropDownList ddlClass1;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
