/*
 * Changes the logged-in user's password. The stored password for the session's user name must
 * equal the old one typed in; then an update writes the new one.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Shoping.user
{
    public class password : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox tbPassword;
        protected TextBox tbNewPass;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tbNewPass1;
        protected CompareValidator CompareValidator1;
        protected Button btUpdate;

        private String userpassword="";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Also runs on postbacks, so a click on update with no logged-in user is redirected
            // before the handler runs.
            if (Session["userName"] == null || Session["userName"] == "")
                Response.Redirect("Login.aspx");
        }

        protected void btUpdate_Click(object sender, EventArgs e)
        {
            Hashtable htParms = new Hashtable();
            htParms.Add("Username", Session["userName"].ToString());
            string strSql1 = "select Password from [User] where Username=@Username";
            // Null when no row has that name, so ToString throws.
            userpassword = DataBase.ExecuteScalar(strSql1, CommandType.Text, htParms).ToString();

            // An exact string match on the untrimmed input.
            if (userpassword == tbPassword.Text)
            {
                // The same table already holds Username, so adding Password binds both @ names in
                // the update.
                htParms.Add("Password", tbNewPass.Text);
                string strSql = "update [User] set Password=@Password where Username=@Username";
                DataBase.ExecuteNonQuery(strSql, CommandType.Text, htParms);

                Response.Write("<script language=javascript>window.onload=function(){alert('密码修改成功！');}</script>");
            }
            else 
            {
                Response.Write("<script language=javascript>window.onload=function(){alert('原密码输入错误！');}</script>");
            }
        }
    }
}
