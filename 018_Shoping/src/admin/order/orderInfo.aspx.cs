/*
 * Shows the products, prices and counts of one order chosen by the id query-string value. databind
 * scans every orderId in orderList. On each match it binds GridView1 to a join of that order's
 * lines with the product table. An id with no lines leaves the grid unbound.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.admin.order
{
    public partial class orderInfo : System.Web.UI.Page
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
            string id = Request.QueryString["id"].ToString();
            string sql = "select orderId from orderList ";
            SqlDataReader dr = DataBase.ExecuteReader(sql);
            // Each line of the order matches separately, so the same join runs and rebinds once
            // per matching line, each time with the same result.
            while (dr.Read())
            {
                if (dr[0].ToString() == id)
                {
                    string sql1 = "select ol.count,p.name,p.price,p.id from [orderList] as ol JOIN [product] as p ON p.id=ol.productId  where  ol.orderId= " + id;
                    DataTable dt = DataBase.ExecuteDataTable(sql1, CommandType.Text, null);
                    this.GridView1.DataSource = dt;
                    this.GridView1.DataBind();
                }
            }
            dr.Close();
        }
    }
}
