/*
 * Shows and edits one user row chosen by the id query-string value. The first request by a
 * signed-in admin fills a label with the username and text boxes with the password, name, email,
 * phone, address and postcode. A second label shows the creation time. The click writes the six
 * editable fields back to that row and moves to userList.aspx after an alert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.user
{
    public partial class userInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The outer test admits a first load or a missing session, and the inner test
            // separates the redirect from the fill. Signed-in postbacks therefore keep the typed
            // values instead of reloading them.
            if (!IsPostBack || Session["adminName"] == null)
            {
                if (Session["adminName"] == null)
                    Response.Redirect("../login.aspx");
                else
                {
                    string id = Request.QueryString["id"].ToString();
                    string sql = "select * from [User] where id=@id";
                    DataTable dt = DataBase.ExecuteDataTable(sql, CommandType.Text, new SqlParameter[] { new SqlParameter("@id", id) });
                    //获取
                    this.lbUsername.Text = dt.Rows[0]["Username"].ToString();
                    this.tbPassword.Text = dt.Rows[0]["password"].ToString();
               
                    this.tbName.Text = dt.Rows[0]["name"].ToString();
                    this.tbMail.Text = dt.Rows[0]["Email"].ToString();
                    this.tbPhone.Text = dt.Rows[0]["TelePhone"].ToString();
                    this.tbAddress.Text = dt.Rows[0]["Address"].ToString();
                    this.tbPost.Text = dt.Rows[0]["Postcode"].ToString();

                   
                    this.lbTime.Text = dt.Rows[0]["CreateDate"].ToString();
                  
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string id = Request.QueryString["id"].ToString();
            // The update leaves Username and CreateDate as they are. Every other shown field is
            // overwritten with the current box contents, even if it was not changed.
            string sql = "update  [user] set  password=@password,name=@name,Email=@Email,TelePhone=@TelePhone,Address=@Address,Postcode=@Postcode where id=@id";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@password", this.tbPassword.Text),
                new SqlParameter("@name", this.tbName.Text),
                new SqlParameter("@Email", this.tbMail.Text),
                new SqlParameter("@TelePhone", this.tbPhone.Text),
                new SqlParameter("@Address", this.tbAddress.Text),
                new SqlParameter("@Postcode", this.tbPost.Text),
                new SqlParameter("@id", id)
            };
            try
            {
                DataBase.ExecuteNonQuery(sql, CommandType.Text, parameters);
                Response.Write("<script language=javascript>window.onload=function(){alert('修改成功！');location.href='userList.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('修改失败！')</script>");
            }
        }
    }
}
