/*
 * Lists all users, newest first by CreateDate, for a signed-in admin and deletes one through
 * gvUser's delete command. The handler reads the clicked row's id from gvUser's DataKeys and runs
 * the delete. It then alerts and reloads userList.aspx, which rebinds the list; a failure writes
 * only the exception message.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.user
{
    public partial class userList : System.Web.UI.Page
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
            // Descending CreateDate puts the most recently created users at the top of the grid.
            string sql = "select * from [user] order by CreateDate desc";
            DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, null);
            this.gvUser.DataSource = dt;
            this.gvUser.DataBind();
        }

        protected void gvUser_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int id = Convert.ToInt32(gvUser.DataKeys[e.RowIndex]["id"].ToString());
            string sql = "delete  from [User]  where id=" + id;
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, null);
                Response.Write("<script language=javascript>window.onload=function(){alert('删除成功！');location.href='userList.aspx'}</script>");
            }
            catch (Exception exc)
            {
                Response.Write(exc.Message);
            }
        }
    }
}
