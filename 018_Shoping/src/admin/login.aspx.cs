/*
 * Checks admin credentials against the manager table. On a match it stores the name in
 * Session["adminName"], which the other admin pages test before doing any work. Empty fields are
 * rejected with an alert before any query runs. Otherwise two scalar queries fetch the stored name
 * and password for the typed name, and the typed values are compared with them in turn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin
{
    public partial class login : System.Web.UI.Page
    {
        /// <summary>
        /// Per-request holders for the looked-up name and password. They stay empty if a lookup
        /// throws, because the catch below ignores the error. An empty adminName then fails the
        /// name comparison and the user-not-found alert is shown.
        /// </summary>
        string adminName = "";
        string adminpassword = "";

        protected void Page_Load(object sender, EventArgs e)
        {
    
        }

        protected void btLogin_Click(object sender, ImageClickEventArgs e)//登录
        {
            // Each alert is registered under the same "alert" key and followed by a return, so at
            // most one message reaches the page.
            if (tbUserName.Text.Trim() == "")
            {
                this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('用户名不能为空！')</script>");
                return;
            }
            else if (tbPassword.Text.Trim() == "")
            {
                this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('密码不能为空！')</script>");
                return;
            }
            try
            {
                string selectAdmin1 = "select managerName from [manager] where managerName=@managerName";
                adminName = DataBase.ExecuteScalar(selectAdmin1, CommandType.Text, new SqlParameter[] { new SqlParameter("@managerName", this.tbUserName.Text.Trim()) }).ToString();

                string selectAdmin2 = "select password from [manager] where managerName=@managerName";
                adminpassword = DataBase.ExecuteScalar(selectAdmin2, CommandType.Text, new SqlParameter[] { new SqlParameter("@managerName", this.tbUserName.Text.Trim()) }).ToString();


            }
            catch (Exception)
            {
            }
            // The name is compared after trimming but the password is compared as typed, so
            // leading or trailing spaces in the password count.
            if (tbUserName.Text.Trim() != adminName)
            {
                this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('用户名不存在，请重新输入！')</script>");
                return;
            }
            else
            {
                if (tbPassword.Text == adminpassword)
                {
                    // Setting this session value is what every other admin page checks; it must be
                    // set before the redirect ends the response.
                    Session["adminName"] = adminName;

                    Response.Redirect("index.aspx");
                }
                else
                {
                    this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('用户名或密码输入错误，请重新输入！')</script>");
                    return;
                }

            }
        }
    }
}
