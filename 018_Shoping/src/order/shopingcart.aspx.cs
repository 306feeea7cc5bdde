/*
 * Shows and edits the session cart. A first request with bookID looks the product up by id and
 * adds it with quantity one before the grid is bound. Row commands delete a line, the update
 * button writes the quantities typed in the grid back into the cart, and the other two buttons go
 * to order creation or back home.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shoping.order
{
    public class shopingcart : System.Web.UI.Page
    {
        protected GridView gvProduct;
        protected Button btUpdate;
        protected Button btCreate;
        protected Button btBuy;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)//如果不是回传
            {
                // Done only on a non-postback request, so postbacks on this page do not add the
                // product again, though loading the same URL again adds one more.
                if (Request.Params["bookID"] != null)
                {
                    cartProduct product = new cartProduct();
                    int BID = int.Parse(Request.Params["bookID"].ToString());
                    Hashtable htParms = new Hashtable();
                    htParms.Add("id", BID);
                    string strSql = "select name, price from [product] where id=@id";
                    DataTable dt = DataBase.ExecuteDataTable(strSql, CommandType.Text, htParms);
                    // An unknown id gives a null table, so nothing is added and the cart is still
                    // shown.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        product.BookID = BID;
                        product.Name = dt.Rows[0]["name"].ToString();
                        product.Price = dt.Rows[0]["price"].ToString();
                        product.Number = 1;

                        cart _cart = new cart();
                        if (_cart.AddProductToShoppingCart(product) > -1)//添加到购物车
                        {
                            Response.Write("<script language=javascript>alert('恭喜您，添加商品到购物车成功！');</script>");
                            product = null;
                        }
                    }
                }
                dataCart();
            }
        }

        public void dataCart()
        {
            cart _cart = new cart();
            gvProduct.DataSource = _cart.BookList;
            gvProduct.DataBind();
            // With an empty cart, or no session list, the grid has no rows, and both update and
            // create are disabled.
            btUpdate.Enabled = btCreate.Enabled = gvProduct.Rows.Count > 0;
        }
        protected void gvProduct_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            cart _cart = new cart();
            if (_cart == null || _cart.BookList == null || _cart.BookList.Count <= 0)
                return;

            cartProduct product = new cartProduct();
            // Every row command is taken as a delete, so CommandArgument must hold the line's
            // BookID.
            product.BookID = int.Parse(e.CommandArgument.ToString());
            _cart.DeleteProductFromShoppingCart(product);
            dataCart();
        }


        protected void btUpdate_Click(object sender, EventArgs e)
        {
            cart cart = new cart();
            if (cart == null || cart.BookList == null || cart.BookList.Count <= 0)
                return;
            // Row i is read as cart line i below, so the grid must show the cart with the same
            // count and in the same order.
            if (cart.BookList.Count != gvProduct.Rows.Count)
                return;

            ArrayList books = new ArrayList();
            foreach (GridViewRow row in gvProduct.Rows)
            {
                TextBox tbNumber = (TextBox)row.FindControl("tbNumber");
                if (tbNumber == null)
                    return;

                int num = -1;
                // One non-numeric box stops the whole update before any change: rows "2" and "x"
                // leave the cart as it was.
                if (!int.TryParse(tbNumber.Text.Trim(), out num))
                    return;
                // The new line carries the old name, price and id with the typed quantity, and
                // UpdateProductFromShoppingCart matches it by BookID.
                cartProduct product = new cartProduct();
                product.Name = ((cartProduct)cart.BookList[row.RowIndex]).Name;
                product.Number = num;
                product.Price = ((cartProduct)cart.BookList[row.RowIndex]).Price;
                product.BookID = ((cartProduct)cart.BookList[row.RowIndex]).BookID;
                books.Add(product);
            }

            cart.UpdateProductFromShoppingCart(books);


        }

        protected void btCreate_Click(object sender, EventArgs e)
        {
            Response.Redirect("createOrder.aspx");
        }

        protected void btBuy_Click(object sender, EventArgs e)
        {
            Response.Redirect("../Default.aspx");
        }
       
    }
}
