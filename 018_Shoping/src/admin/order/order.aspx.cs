/*
 * Shows orders to a signed-in admin. The grid's delete command marks an unprocessed order as
 * processed instead of removing it. databind lists only orders whose number appears once in the
 * order table. The delete handler reads the row's state label and updates the state only when it
 * holds the unprocessed value.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.order
{
    public partial class order : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["adminName"] == null)
                Response.Redirect("../login.aspx");
            else if (!IsPostBack)
            {
                databind();
            }
        }
        //绑定数据
        public void databind()
        {
            // The subquery collects every number that occurs more than once, so any order sharing
            // its number with another row is left out. For example, rows numbered 7, 7 and 8 show
            // only the row with 8.
            string sql = "select * from [order] where number not in(select number from [order] group by number having count(number)>1) ";
            DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, null);
            this.GridView1.DataSource = dt;
            this.GridView1.DataBind();
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            //获取隐藏内容
            int id = Convert.ToInt32(GridView1.DataKeys[e.RowIndex]["id"].ToString());

            //判断订单是否能够处理
            string state = ((Label)GridView1.Rows[e.RowIndex].FindControl("Label1")).Text;
            // The decision uses the text of the row's Label1, so that template must render the
            // state column exactly. Any other text, including an already-processed state, only
            // produces the already-handled alert.
            if (state == "未处理")
            {
                // The id is an int from DataKeys, and the new state is a literal, so only the
                // state column of that one row changes.
                string sql = "update  [order] set  state='已处理' where id=" + id;
                try
                {
                    DataBase.ExecuteNonQuery(sql, CommandType.Text, null);
                    Response.Write("<script language=javascript>window.onload=function(){alert('提交成功！');location.href='order.aspx'}</script>");
                }
                catch (Exception)
                {
                    Response.Write("<script language=javascript>window.onload=function(){alert('提交失败！');location.href='order.aspx'}</script>");
                }
            }
            else
            {
                Response.Write("<script language=javascript>window.onload=function(){alert('订单已经处理！');location.href='order.aspx'}</script>");
            }
        }
    }
}
