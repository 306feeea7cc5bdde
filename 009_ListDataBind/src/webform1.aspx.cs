using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ListDataBind
{
    public class DropDownListDemo : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected DropDownList DropDownList1;
        protected Button Button1;
        protected Label Label1;

        /// <summary>
        /// On the first request only, this fills DropDownList1 from an ArrayList of three country
        /// strings, and each string becomes both the item text and the item value.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Skipping the rebind on postback keeps the user's choice, because calling DataBind
            // again would rebuild the items and reset the selection.
            if (!this.Page.IsPostBack)
            {
                //初始化数据列表
                ArrayList arrList = new ArrayList();
                arrList.Add("英国");
                arrList.Add("美国");
                arrList.Add("中国");
                //设置数据源
                DropDownList1.DataSource = arrList;
                //数据绑定
                DropDownList1.DataBind();
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // SelectedValue returns the chosen string, so picking the third item shows the prompt
            // followed by "中国".
            Label1.Text = "您喜欢去的国家是：" + DropDownList1.SelectedValue;
        }
    }
}
