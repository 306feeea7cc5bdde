/*
 * Adds a category row for a signed-in admin. The first load fills ddlClass with every existing
 * category, using name as text and id as value. The click inserts the trimmed name, the selected
 * category id as parentId, and the ddlClass1 selection text as content. It then alerts and moves
 * to classes.aspx, or only alerts on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.product
{
    public partial class addClass : System.Web.UI.Page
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
            string sql = "select * from [classes] ";
            DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, null);
            this.ddlClass.DataSource = dt;
            this.ddlClass.DataTextField = "name";
            this.ddlClass.DataValueField = "id";
            this.ddlClass.DataBind();

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string sql = "insert into classes (name,parentId,content) values(@name,@parentId,@content)";
            // The selected ddlClass value is the chosen category's id, so the new row becomes its
            // child. With an empty list, SelectedValue is an empty string.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@name", this.tbClassName.Text.Trim()),
                new SqlParameter("@parentId", this.ddlClass.SelectedValue.ToString()),
                new SqlParameter("@content", this.ddlClass1.SelectedItem?.ToString() ?? "")
            };
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, parameters);
                Response.Write("<script language=javascript>window.onload=function(){alert('添加成功！');location.href='classes.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('添加失败！')</script>");
            }
        }
    }
}
