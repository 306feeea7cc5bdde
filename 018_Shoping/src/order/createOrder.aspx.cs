/*
 * Turns the session cart into orders for the logged-in user. Page_Load sends visitors without a
 * user id to the login page and shows the cart on the first load. For each cart line,
 * btCreate_Click writes one row to the order table with a shared order number, reads back that
 * row's id, and writes one orderList row linking it to the product and quantity.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.order
{
    public class createOrder : System.Web.UI.Page
    {
        protected GridView gvProduct;
        protected Button btCreate;
        protected Button btBuy;

        private int userId = -1;//用户ID

        protected void Page_Load(object sender, EventArgs e)
        {
            // Session keys ignore case, so this reads the "userId" value that Login stores.
            if (Session["UserID"] == null || Session["UserID"] == "")
            {
                Response.Redirect("~/user/Login.aspx");
            }
            else
            {
                userId = int.Parse(Session["UserID"].ToString());//设置用户

                if (!this.Page.IsPostBack)
                {
                    dataCart();
                }

            }
        }

        public void dataCart()
        {
            cart _cart = new cart();
            gvProduct.DataSource = _cart.BookList;
            gvProduct.DataBind();
        }

        protected void btCreate_Click(object sender, EventArgs e)
        {
            //生成订单号 ,获取从 1970年1月1日00:00:00开始
            System.DateTime time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Ticks count 100-nanosecond units, ten million per second, so cutting the last seven
            // digits leaves whole seconds: an interval of 90 seconds is 900000000 ticks and
            // becomes "90".
            string number = DateTime.Now.Subtract(time).Ticks.ToString();//获取从现在到 1970年1月1日00:00:00的时间间隔
            number = number.Substring(0,number.Length-7);

            string productid="";//书籍ID
            int price = 0;//订单总价
            int count=0;//购买数量
            string datetime = System.DateTime.Now.ToString();//当前时间
            string state = "未处理";//订单状态

            cart _cart = new cart();
            foreach (cartProduct c in _cart.BookList)
            {
                productid=c.BookID.ToString();
                count = c.Number;
                // Price is text, so it must parse as a whole number; price "25" with quantity 2
                // gives 50, while "12.5" makes Convert.ToInt32 throw FormatException.
                price = System.Convert.ToInt32(c.Price) * count;

                //插入订单表
                string strSql = "insert into [order] (number,userId,price,count,datetimes,state) values('";
                strSql = strSql + number + "','";
                strSql = strSql + userId.ToString() + "','";
                strSql = strSql + price.ToString() + "','";
                strSql = strSql + count.ToString()+ "','";
                strSql = strSql + datetime + "','";
                strSql = strSql + state + "')";
                DataBase.ExecuteNonQuery(strSql, CommandType.Text, null);

                //获取刚保存进的信息的ID
                string orderId = "";
                // The newest id for this user is taken as the row just inserted; the SqlParameter
                // array goes through ToHashtable and comes back as @userId.
                string orderSql = "select id from [order] where userId=@userId order by id desc";
               orderId = DataBase.ExecuteScalar(orderSql, CommandType.Text, new SqlParameter[] { new SqlParameter("@userId", userId) }).ToString();

                //写入订单详情表
                string strSql1 = "insert into [orderList] (orderId,productId,count) values('";
                strSql1 = strSql1 + orderId + "','";
                strSql1 = strSql1 + productid + "','";
                strSql1 = strSql1 + count.ToString()+ "')";

                DataBase.ExecuteNonQuery(strSql1, CommandType.Text, null);

                // Written once per cart line, so a cart with three lines sends three alerts with
                // the same number.
                Response.Write("<script language=javascript>window.onload=function(){alert('订单提交成功！订单号为：" + number + "');}</script>");
            }
        }
        protected void btBuy_Click(object sender, EventArgs e)
        {
            Response.Redirect("../Default.aspx");
        }
    }
}
