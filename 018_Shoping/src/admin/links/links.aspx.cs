/*
 * Lists, adds and deletes rows of the links table for a signed-in admin. On the first non-postback
 * load, databind fills GridView1 with every row. Button1_Click inserts the two text box values,
 * and GridView1_RowDeleting deletes the row whose id key the grid holds. Both changes end with a
 * script that alerts and reloads links.aspx, which rebinds the grid with fresh data.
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
    public partial class links : System.Web.UI.Page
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
        public void databind()
        {
            // Reads the whole table with no filter or ordering, so rows appear in whatever order
            // the database returns them.
            string sql = "select * from [links] ";
            DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, null);
            this.GridView1.DataSource = dt;
            this.GridView1.DataBind();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string sql = "insert into links (name,links) values(@name,@links)";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@name", this.tbName.Text),
                new SqlParameter("@links", this.tbLink.Text)
            };
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, parameters);
                Response.Write("<script language=javascript>window.onload=function(){alert('添加成功！');location.href='links.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('添加失败！')</script>");
            }
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The id comes from the grid's DataKeys for the clicked row, so the grid must list id
            // among its key names. The int conversion happens before the value is joined into the
            // SQL text.
            int id = Convert.ToInt32(GridView1.DataKeys[e.RowIndex]["id"].ToString());
            string sql = "delete  from [links]  where id=" + id;
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, null);
                Response.Write("<script language=javascript>window.onload=function(){alert('删除成功！');location.href='links.aspx'}</script>");
            }
            catch (Exception exc)
            {
                Response.Write(exc.Message);
            }
        }
    }
}
