/*
 * Page class holding a FormView and a SqlDataSource. Its Page_Load is empty, so the class itself
 * runs no data code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace DataListDemo
{
    public class FormViewDemo : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected FormView FormView1;
        protected SqlDataSource SqlDataSource1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
