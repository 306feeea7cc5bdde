/*
 * Edits one row of the links table, chosen by the id query-string value. The first non-postback
 * load fills the name and address text boxes from that row. The button click writes both boxes
 * back to the same row through a parameterized update. On success a script alerts and moves the
 * browser to links.aspx; on failure it only alerts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.links
{
    public partial class editLinks : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs first, so a request without adminName in the session is
            // redirected before any query. The form is filled only on the first request, so
            // postbacks keep the values the admin typed.
            if (Session["adminName"] == null)
                Response.Redirect("../login.aspx");
            else if (!IsPostBack)
            {
                string id = Request.QueryString["id"].ToString();
                string sql = "select * from [links] where id=@id";
                // The id is passed as a string parameter; if it matches no row, Rows[0] throws.
                DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, new SqlParameter[] { new SqlParameter("@id", id) });

                //获取
                this.tbName.Text = dt.Rows[0]["name"].ToString();
                this.tbLink.Text = dt.Rows[0]["links"].ToString();
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string id = Request.QueryString["id"].ToString();
            string sql = "update  [links] set  name=@name,links=@links where id=@id";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@name", tbName.Text),
                new SqlParameter("@links", tbLink.Text),
                new SqlParameter("@id", id)
            };
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, parameters);
                Response.Write("<script language=javascript>window.onload=function(){alert('修改成功！');location.href='links.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('修改失败！')</script>");
            }
        }
    }
}
