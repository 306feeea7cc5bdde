/*
 * Lists every product for a signed-in admin and removes one through the grid's delete command,
 * keyed by the id the grid holds for the clicked row. A successful delete alerts and reloads
 * product.aspx, which rebinds the grid; a failure writes only the exception message.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.product
{
    public partial class product : System.Web.UI.Page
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
            string sql = "select * from [product] ";
            DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, null);
            this.GridView1.DataSource = dt;
            this.GridView1.DataBind();
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // DataKeys holds id only when the grid lists it among its key names. The int
            // conversion happens before the value enters the SQL text.
            int id = Convert.ToInt32(GridView1.DataKeys[e.RowIndex]["id"].ToString());
            string sql = "delete  from [product]  where id=" + id;
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, null);
                Response.Write("<script language=javascript>window.onload=function(){alert('删除成功！');location.href='product.aspx'}</script>");
            }
            catch (Exception exc)
            {
                Response.Write(exc.Message);
            }
        }
    }
}
