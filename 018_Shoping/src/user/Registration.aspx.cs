/*
 * Creates a user account from the form. Every field goes into one parameterized insert; on success
 * a script shows an alert and moves to the home page, and any exception from the insert shows a
 * failure alert instead.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.user
{
    public class register : System.Web.UI.Page
    {
        protected TextBox tbUserName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox tbPassword;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox tbPassword1;
        protected CompareValidator CompareValidator1;
        protected TextBox tbMail;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected TextBox tbPhone;
        protected RegularExpressionValidator RegularExpressionValidator3;
        protected TextBox tbName;
        protected TextBox tbAddress;
        protected TextBox tbPost;
        protected Button btCreate;
        protected Button btReset;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btCreate_Click(object sender, EventArgs e)
        {
            // The column list and the parameter names must line up; all eight values come from the
            // form except CreateDate.
            string strSql = "insert into [user](Username,Password,Email,TelePhone,Address,Postcode,CreateDate,name) values(@Username,@Password,@Email,@TelePhone,@Address,@Postcode,@CreateDate,@name)";
            Hashtable htParms = new Hashtable();
            // Keys match the @ names in the insert without the '@', which AddParameters adds.
            htParms.Add("Username", tbUserName.Text);
            htParms.Add("Password", tbPassword.Text);
            htParms.Add("Email", tbMail.Text);
            htParms.Add("TelePhone", tbPhone.Text);
            htParms.Add("Address", tbAddress.Text);
            htParms.Add("Postcode", tbPost.Text);
            // CreateDate is passed as text in the server's current culture format, not as a
            // DateTime.
            htParms.Add("CreateDate", DateTime.Now.ToString());
            htParms.Add("name", tbName.Text);
            try
            {
                // Response.Write puts the script ahead of the page markup, and the window.onload
                // wrapper holds the alert until the page has loaded.
                DataBase.ExecuteNonQuery(strSql, CommandType.Text, htParms);
                Response.Write("<script language=javascript>window.onload=function(){alert('注册成功！');location.href='../Default.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('注册失败！');</script>");
            }
        }
    }
}
