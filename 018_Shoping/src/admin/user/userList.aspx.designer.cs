namespace Shoping.admin.user
{
    public partial class userList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView gvUser;
    }
}
