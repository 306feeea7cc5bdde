/*
 * Shows the authors table in a DataList two rows at a time, with first, prior, next and last links
 * and a go-to-page box in the footer. A PagedDataSource held in session state carries the page
 * index between postbacks. bind reloads the table, points that source at it and rebinds the list.
 * ItemDataBound then fills the footer's page labels and disables the links at either end, and
 * ItemCommand turns footer clicks into a new page index before calling bind again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;

namespace DataListDemo
{
    public class DataListDemo : System.Web.UI.Page
    {
        private SqlConnection sqlcon;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected DataList DataList1;
        /// <summary>
        /// Read each time a page object is created, which happens once per request.
        /// </summary>
        private string strCon =System.Web.Configuration.WebConfigurationManager.ConnectionStrings["pubsConnectionString"].ConnectionString;
        /// <summary>
        /// Kept in the session, so each visitor pages from his own position.
        /// </summary>
        private PagedDataSource pds
        {
            get
            {
                if (Session["pds"] == null)
                    Session["pds"] = new PagedDataSource();
                return (PagedDataSource)Session["pds"];
            }
        }

        /// <summary>
        /// pageNo is zero-based. The whole table is fetched on every call, and PagedDataSource
        /// picks out that page's rows: pageNo 1 with PageSize 2 shows the third and fourth rows.
        /// </summary>
        public void bind(int pageNo)
        {

            pds.AllowPaging = true;
            pds.PageSize = 2;
            pds.CurrentPageIndex = pageNo;

            sqlcon = new SqlConnection(strCon);
            
            SqlDataAdapter sqlDa = new SqlDataAdapter("select * from authors", sqlcon);
            
            DataSet sqlds = new DataSet();
            sqlDa.Fill(sqlds, "authors");
            pds.DataSource = sqlds.Tables["authors"].DefaultView;
            
            DataList1.DataSource = pds;
            // DataBind raises ItemDataBound for the footer too, so the footer labels reflect the
            // page index set just above.
            DataList1.DataBind();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks, binding is left to ItemCommand.
            if (!IsPostBack)
            {
                bind(0);
            }
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            //在模板中，FooterTemplate就是一种ItemType类型
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lblCurrent = (Label)e.Item.FindControl("lblCurrentPage");
                Label lblCount = (Label)e.Item.FindControl("lblPageCount");
                LinkButton lbnFirst = (LinkButton)e.Item.FindControl("lbFirst");
                LinkButton lbnPrior = (LinkButton)e.Item.FindControl("lbPrior");
                LinkButton lbnNext = (LinkButton)e.Item.FindControl("lbNext");
                LinkButton lbnLast = (LinkButton)e.Item.FindControl("lbLast");

                // The index is zero-based, so index 0 is shown as page 1.
                lblCurrent.Text = (pds.CurrentPageIndex + 1).ToString();
                lblCount.Text = pds.PageCount.ToString();
                // With a single page both checks hold, and all four links are disabled.
                if (pds.IsFirstPage)//判断当前页是否是第一页
                {
                    lbnFirst.Enabled = false;
                    lbnPrior.Enabled = false;
                }
                if (pds.IsLastPage)//判断当前页是否是最后一页
                {
                    lbnNext.Enabled = false;
                    lbnLast.Enabled = false;
                }
            }
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            // PageCount here comes from the data source set by the previous bind, because pds
            // survives in the session.
            switch (e.CommandName)
            {
                case "first"://当点击了“首页”按钮时
                    pds.CurrentPageIndex = 0;
                    bind(pds.CurrentPageIndex);
                    break;
                case "prior"://当点击了“上页”按钮时
                    pds.CurrentPageIndex -= 1;
                    bind(pds.CurrentPageIndex);
                    break;
                case "next"://当点击了“下页”按钮时
                    pds.CurrentPageIndex += 1;
                    bind(pds.CurrentPageIndex);
                    break;
                case "last"://当点击了“尾页”按钮时
                    // For example, 5 rows at 2 per page give PageCount 3, so the index becomes 2.
                    pds.CurrentPageIndex = pds.PageCount - 1;
                    bind(pds.CurrentPageIndex);
                    break;
                // The box takes a one-based page number. Empty or non-numeric text leaves
                // curPageNo at 0, which the range check below rejects.
                case "go"://当点击了“GO”按钮时
                    if (e.Item.ItemType == ListItemType.Footer)
                    {
                        TextBox txtPage = (TextBox)e.Item.FindControl("txtPage");
                        int maxPageNo = pds.PageCount;
                        int curPageNo = 0;
                        if (!txtPage.Text.Equals(""))
                        {
                            int.TryParse(txtPage.Text, out curPageNo);
                        }
                        if ((curPageNo <= 0) || (curPageNo > maxPageNo))
                        {
                            Response.Write("<script>alert('请输入正确的页数！')</script>");
                        }
                        else
                        {
                            // Converts the one-based input to the zero-based index that bind
                            // expects.
                            bind(curPageNo - 1);
                        }
                    }
                    break;
            }
        }
    }
}
