/*
 * Shows and edits the logged-in user's profile. On the first load it reads the user's row by the
 * session userId into the form. The button writes the editable fields back by the same id with a
 * parameterized update, then shows an alert and moves to password.aspx. Visitors without a user
 * name in session go to Login.aspx.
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
    public class userInfo : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label lbUsername;
        protected TextBox tbName;
        protected TextBox tbMail;
        protected TextBox tbPhone;
        protected TextBox tbAddress;
        protected TextBox tbPost;
        protected Label lbTime;
        protected Button Button1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["userName"] != null && Session["userName"] != "")
            {
                // Filled only on the first request, so a postback keeps the edits typed into the
                // boxes.
                if (!IsPostBack)
                {
                    string userId = Session["userId"].ToString();
                    Hashtable htParms = new Hashtable();
                    htParms.Add("id", userId);
                    string strSql = "select * from [User] where id=@id";
                    // A null table, when no row has this id, makes the Rows[0] reads below throw.
                    DataTable dt = DataBase.ExecuteDataTable(strSql, CommandType.Text, htParms);

                    // User name and creation time go into labels, so the update below never
                    // changes them.
                    lbUsername.Text = dt.Rows[0]["Username"].ToString();
                    tbName.Text = dt.Rows[0]["name"].ToString();
                    tbMail.Text = dt.Rows[0]["Email"].ToString();
                    tbPhone.Text = dt.Rows[0]["TelePhone"].ToString();
                    tbAddress.Text = dt.Rows[0]["Address"].ToString();
                    tbPost.Text = dt.Rows[0]["Postcode"].ToString();
                    lbTime.Text = dt.Rows[0]["CreateDate"].ToString();
                }

            }
            else
            {
                Response.Redirect("Login.aspx");
            }


        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string userId = Session["userId"].ToString();
            // name is bracketed in the SQL; all six @ names match the keys added below without the
            // '@'.
            string strSql = "update  [user] set [name]=@name,Email=@Email,TelePhone=@TelePhone,Address=@Address,Postcode=@Postcode where id=@id";
            Hashtable htParms = new Hashtable();
            htParms.Add("name", tbName.Text);
            htParms.Add("Email", tbMail.Text);
            htParms.Add("TelePhone", tbPhone.Text);
            htParms.Add("Address", tbAddress.Text);
            htParms.Add("Postcode", tbPost.Text);
            htParms.Add("id", userId);
            try
            {
                DataBase.ExecuteNonQuery(strSql, CommandType.Text, htParms);
                Response.Write("<script language=javascript>window.onload=function(){alert('修改成功！');location.href='password.aspx'}</script>");
            }
            catch (Exception)
            {
                Response.Write("<script language=javascript>alert('修改失败！');</script>");
            }
        }
    }
}
