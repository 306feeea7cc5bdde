/*
 * Shows one product's details, chosen by the bookID request parameter, and lets the visitor put it
 * into the session cart. Page_Load reads the id on every request but fills the labels and image
 * only on the first one; on a postback the labels keep their text through view state. btnBuy_Click
 * builds a cart line from that id and the label text, and pic_path turns the stored image name
 * into a site path.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping
{
    public class BookInfo : System.Web.UI.Page
    {
        protected Image imgProduct;
        protected Label lbName;
        protected Label lbPrice;
        protected Label lbTime;
        protected Button btnBuy;
        protected Label lbContent;

        /// <summary>
        /// -1 marks a missing bookID; the query then finds no row unless a product has id -1, and
        /// the Buy button is hidden.
        /// </summary>
        private int bookID = -1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Params["bookID"] != null)
            {
                // Parsed on postbacks too, so the Buy handler still has the id from the URL; a
                // non-numeric value makes int.Parse throw FormatException.
                bookID = int.Parse(Request.Params["bookID"].ToString());
            }

            if (!IsPostBack)//如果不是回传
            {
                string strSql = "select * from [product] where id=" + bookID;
                DataTable dt = DataBase.ExecuteDataTable(strSql, CommandType.Text, null);
                if (dt == null)
                {
                    btnBuy.Visible = false;
                    return;
                }

                lbName.Text = dt.Rows[0]["name"].ToString();
                lbPrice.Text = dt.Rows[0]["price"].ToString();
                lbTime.Text = dt.Rows[0]["CreateDate"].ToString();
                lbContent.Text = dt.Rows[0]["contents"].ToString();
                imageUrl = dt.Rows[0]["imageUrl"].ToString();
                imgProduct.ImageUrl = pic_path(imageUrl);

            }
        }


        private string imageUrl;

        protected void btnBuy_Click(object sender, EventArgs e)
        {
            cartProduct product = new cartProduct();
            product.BookID = bookID;
            product.Name = lbName.Text;
            product.Price = lbPrice.Text;
            product.Number = 1;

            cart _cart = new cart();
            // If the product is already in the cart, its quantity goes up by one and this new line
            // is dropped.
            if (_cart.AddProductToShoppingCart(product) > -1)//添加到购物车
            {
                Response.Write("<script language=javascript>window.onload=function(){alert('恭喜您，添加商品到购物车成功！');}</script>");
            }
        }

        //显示图片路径
        protected string pic_path(string str)
        {
            string path = "0";//默认图片
            if (str == "0")
            {
                path = "~/admin/upload/tp1.jpg";
            }
            else
            {
                path = "~/admin/upload/" + str;
            }
            return path;
        }
    }
}
