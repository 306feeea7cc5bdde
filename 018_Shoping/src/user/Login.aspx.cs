/*
 * Logs a user in. After checking that both boxes are filled, it reads the stored user name and
 * password for the typed name and compares them with the input. On a match it stores the user's id
 * and name in session, which the other user and order pages check, and then goes to index.aspx.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.user
{
    public class Login : System.Web.UI.Page
    {
        protected TextBox tbUserName;
        protected Button btLogin;
        protected TextBox tbPassword;

        private String userName = "";
        private String userpassword = "";

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btLogin_Click(object sender, EventArgs e)
        {
            //检验输入的用户名是否为空
            if (tbUserName.Text.Trim() == "")
            {
                this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('用户名不能为空！')</script>");
            }

            //检验输入的密码是否为空
            else if (tbPassword.Text.Trim() == "")
            {
                this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('密码不能为空！')</script>");
            }

            else
            {
                try
                {
                    Hashtable htParms = new Hashtable();
                    htParms.Add("Username", tbUserName.Text.Trim());
                    string strSql = "select Username from [User] where Username=@Username";
                    // For an unknown name ExecuteScalar returns null and ToString throws; the
                    // catch swallows it, userName stays "", and the next check reports the name as
                    // missing.
                    userName = DataBase.ExecuteScalar(strSql, CommandType.Text, htParms).ToString();
                    string strSql1 = "select Password from [User] where Username=@Username";
                    userpassword = DataBase.ExecuteScalar(strSql1, CommandType.Text, htParms).ToString();

                }
                catch (Exception)
                {
                }
                // The comparison is exact, so if the database matches names without regard to
                // case, "Tom" against a stored "tom" still fails here.
                if (tbUserName.Text.Trim() != userName)
                {
                    this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('用户名不存在，请重新输入！')</script>");
                }
                else if (tbPassword.Text != userpassword)
                {
                    this.Page.RegisterStartupScript("alert", "<script lanauage='javascript'>alert('用户名或密码输入错误，请重新输入！')</script>");
                }
                else
                {
                    Hashtable htParms2 = new Hashtable();
                    htParms2.Add("Username", tbUserName.Text.Trim());
                    string strSql2 = "select id from [User] where Username=@Username";
                    // A third query reads the id, which is stored as a string that createOrder and
                    // userInfo later parse or pass on.
                    Session["userId"] = DataBase.ExecuteScalar(strSql2, CommandType.Text, htParms2).ToString();
                    Session["userName"] = userName;

                    Response.Redirect("index.aspx");
                }
            }
        }
    }
}
