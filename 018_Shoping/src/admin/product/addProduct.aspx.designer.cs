namespace Shoping.admin.product
{
    public partial class addProduct
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox tbProductName;

        protected global::System.Web.UI.WebControls.TextBox tbPrice;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        protected global::System.Web.UI.WebControls.DropDownList ddlClass;

        protected global::System.Web.UI.WebControls.TextBox tbContent;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
