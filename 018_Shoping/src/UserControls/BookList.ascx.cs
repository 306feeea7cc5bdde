/*
 * Lists products newest first, six per page, in a DataList. The filter comes from the query
 * string: secondId picks one subcategory, firstId picks every subcategory of a top category, and
 * with neither all products are listed. The PagedDataSource lives in session, so the current page
 * index survives postbacks. databind sets the index, queries and binds; ItemDataBound fills the
 * pager in the footer; ItemCommand moves the index and rebinds.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.UserControls
{
    public class BookList : System.Web.UI.UserControl
    {
        protected Label Label1;
        protected DataList DataList1;

        //分页 protected usercontrol 引用的     Session Data定义
        protected int firstId = -1;
        /// <summary>
        /// -1 in either id means the parameter was not given.
        /// </summary>
        protected int secondId = -1;

        private PagedDataSource pds
        {
            get
            {
                // Created once per session under a fixed key, so every BookList in the same
                // session shares one pager.
                if (Session["BookList.pds"] == null)
                    Session["BookList.pds"] = new PagedDataSource();
                return (PagedDataSource)Session["BookList.pds"];
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, postbacks included, so paging keeps the filter from the URL;
            // a non-numeric value makes int.Parse throw.
            if (Request.Params["firstId"] != null)
            {
                firstId = int.Parse(Request.Params["firstId"].ToString());
            }
            if (Request.Params["secondId"] != null)
            {
                secondId = int.Parse(Request.Params["secondId"].ToString());
            }

            if (!IsPostBack)
            {
                databind(0);
            }
        }

        //显示产品
        public void databind(int pageNo)
        {
            string myselect="";
            //获取二级类的所有书籍
            if (secondId != -1)
            {
                // secondId wins over firstId; products match when their className equals the name
                // of the chosen class row.
                myselect = "select * from [product] where className in(select  name from [classes] where Id="
                    + secondId + ") order by CreateDate desc";
            }
            else if (firstId != -1)
            {
                myselect = "select * from [product] where className in(select  name from [classes] where parentId="
                    + firstId + ") order by CreateDate desc";
            }
            else 
            {
                myselect = "select * from [product] order by CreateDate desc";
            }


            //DataList with Paging 分页
            pds.AllowPaging = true;
            pds.PageSize = 6;
            // pageNo is zero-based, and the footer shows it plus one.
            pds.CurrentPageIndex = pageNo;
            DataTable dt = DataBase.ExecuteDataTable(myselect, CommandType.Text, null);
            // A null table means no matching products: only the message label is shown, and the
            // list is not rebound.
            if (dt == null)
            {
                Label1.Visible = true;
                Label1.Text = "对不起，没有这方面的书籍！";
            }
            else
            {
                Label1.Visible = false;

                pds.DataSource = dt.DefaultView;
                DataList1.DataSource = pds;
                DataList1.DataBind();
            }
        }

        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // The footer template must hold all six controls; a missing one leaves null here,
                // and the assignments below throw.
                Label lblCurrentPage = e.Item.FindControl("lblCurrentPage") as Label;
                Label lblPageCount = e.Item.FindControl("lblPageCount") as Label;
                LinkButton lbFirst = e.Item.FindControl("lbFirst") as LinkButton;
                LinkButton lbPrior = e.Item.FindControl("lbPrior") as LinkButton;
                LinkButton lbNext = e.Item.FindControl("lbNext") as LinkButton;
                LinkButton lbLast = e.Item.FindControl("lbLast") as LinkButton;

                // With 14 products and six per page, PageCount is 3; on index 2 the footer shows 3
                // and 3, and IsLastPage disables next and last.
                lblCurrentPage.Text = (pds.CurrentPageIndex + 1).ToString();
                lblPageCount.Text = pds.PageCount.ToString();

                if (pds.IsFirstPage)
                {
                    lbFirst.Enabled = false;
                    lbPrior.Enabled = false;
                }

                if (pds.IsLastPage)
                {
                    lbNext.Enabled = false;
                    lbLast.Enabled = false;
                }
            }
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "first":
                    // Each case writes the index into the session pager first and then rebinds
                    // with it; prior and next rely on the footer disabling them at the ends.
                    pds.CurrentPageIndex = 0;
                    databind(pds.CurrentPageIndex);
                    break;
                case "prior":
                    pds.CurrentPageIndex -= 1;
                    databind(pds.CurrentPageIndex);
                    break;
                case "next":
                    pds.CurrentPageIndex += 1;
                    databind(pds.CurrentPageIndex);
                    break;
                case "last":
                    pds.CurrentPageIndex = pds.PageCount - 1;
                    databind(pds.CurrentPageIndex);
                    break;
                case "go":
                    if (e.Item.ItemType == ListItemType.Footer)
                    {
                        TextBox txtPage = e.Item.FindControl("txtPage") as TextBox;
                        int pageCount = pds.PageCount;
                        int newPage = 0;
                        // Empty or non-numeric input leaves newPage at 0, which the range check
                        // rejects.
                        if (!txtPage.Text.Equals(""))
                        {
                            int.TryParse(txtPage.Text, out newPage);
                        }
                        if (newPage <= 0 || newPage > pageCount)
                        {
                            Response.Write("<script>alert('请输入正确的页数！')</script>");
                        }
                        else
                        {
                            // Input is one-based, so typing 3 with PageCount 3 binds index 2.
                            databind(newPage - 1);
                        }
                    }
                    break;
            }
        }
    }
}
