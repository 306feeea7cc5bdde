/*
 * Edits one category chosen by the id query-string value. On the first request ddlClass gets every
 * category. The row's name then goes to the text box, its content to lbName1, and its parentId
 * selects the matching ddlClass item. The click writes the name, the parent, ddlClass1's selection
 * as content, and the id back, then alerts and moves to classes.aspx.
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
    public partial class editClasses : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The outer test is true on a first load or when the session lacks adminName, and the
            // inner test redirects in the second case. A signed-in admin's postback therefore
            // skips refilling and keeps the edits.
            if (!IsPostBack || Session["adminName"] == null)
            {
                if (Session["adminName"] == null)
                    Response.Redirect("../login.aspx");
                else
                {
                    // databind must run before the selection below, because FindByValue searches
                    // items that exist only after binding. If no item has the parentId value,
                    // FindByValue returns null, IndexOf returns -1, and setting -1 clears the
                    // selection.
                    databind();
                    string id = Request.QueryString["id"].ToString();
                    string sql = "select * from [classes] where id=@id";
                    DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, new SqlParameter[] { new SqlParameter("@id", id) });

                    //获取
                    this.tbClassName.Text = dt.Rows[0]["name"].ToString();
                    this.lbName1.Text = dt.Rows[0]["content"].ToString();
                    int parentId = int.Parse(dt.Rows[0]["parentId"].ToString());
                    this.ddlClass.SelectedIndex = ddlClass.Items.IndexOf(ddlClass.Items.FindByValue(parentId.ToString()));
                }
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
            string id = Request.QueryString["id"].ToString();
            string sql = "update  [classes] set  name=@name,parentId=@parentId,content=@content where id=@id";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@name", tbClassName.Text),
                new SqlParameter("@parentId", ddlClass.SelectedValue),
                new SqlParameter("@content", ddlClass1.SelectedItem?.ToString() ?? ""),
                new SqlParameter("@id", id)
            };
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, parameters);
                Response.Write("<script language=javascript>window.onload=function(){alert('修改成功！');location.href='classes.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('修改失败！')</script>");
            }
        }
    }
}
