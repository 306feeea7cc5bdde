/*
 * Keeps the shopping cart in session as an ArrayList of cartProduct items under one key. The
 * constructor fetches that list or stores a new empty one. Each method then reads the list from
 * session again, changes items matched by BookID, writes the list back and returns 1, or -1 when
 * the input or the list is missing. Pages create a fresh cart object for each operation, so all
 * state lives in the session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;

/// <summary>
///cart 的摘要说明
/// </summary>
public class cart
{
    public const string SHOPPINTCARTDATAKEY = "SHOPPINTCARTDATAKEY";
    private ArrayList bookList;
    public ArrayList BookList
    {
        get { return bookList; }
    }
    public cart()
    {
        // Without a session the list stays null, so BookList returns null.
        if (HttpContext.Current.Session != null)//初始化购物车列表
        {
            if (HttpContext.Current.Session[SHOPPINTCARTDATAKEY] != null)
            {
                bookList = (ArrayList)HttpContext.Current.Session[SHOPPINTCARTDATAKEY];
            }
            else
            {
                bookList = new ArrayList();
                // Stored at once, so later cart objects in the same session get this same list.
                HttpContext.Current.Session[SHOPPINTCARTDATAKEY] = bookList;
            }

        }
    }
    /// <summary>
    /// 添加cartProduct类型的商品信息到购物车，先判断购物车是否有相同商品，有则将此商品的数量加1，否则直接添加到购物车列表
    /// </summary>
    /// <param name="product">要添加到的商品对象</param>
    /// <returns>
    /// 返回为-1表示添加不成功
    /// 返回为1表示添加成功
    /// </returns>
    public int AddProductToShoppingCart(cartProduct product)
    {
        if (product == null)
            return -1;
        bookList = (ArrayList)HttpContext.Current.Session[SHOPPINTCARTDATAKEY];
        if (bookList == null)
            return -1;
        int i = 0;
        //判断购物车中是否存在该商品
        for (i = 0; i < bookList.Count; i++)
        {
            if (((cartProduct)bookList[i]).BookID == product.BookID)
            {
                //数量加1
                ((cartProduct)bookList[i]).Number = ((cartProduct)bookList[i]).Number + 1;
                break;
            }
        }
        //如果不存在则添加新对象到购物车列表
        if (i == bookList.Count)
        {
            // The passed object itself goes into the list.
            bookList.Add(product);
        }
        HttpContext.Current.Session[SHOPPINTCARTDATAKEY] = bookList;
        return 1;
    }
    /// <summary>
    /// 更新购物车指定ID的商品信息（这里是修改商品数量）
    /// </summary>
    /// <param name="products">cartProduct类型的列表</param>
    /// <returns>
    /// 返回为-1表示更新不成功
    /// 返回为1表示更新成功
    /// </returns>
    public int UpdateProductFromShoppingCart(ArrayList products)
    {
        if (products == null || products.Count <= 0)
            return -1;
        bookList = (ArrayList)HttpContext.Current.Session[SHOPPINTCARTDATAKEY];
        if (bookList == null)
            return -1;

        for (int i = 0; i < bookList.Count; ++i)
        {
            // Each cart line takes the quantity of the first entry with its BookID. Entries with
            // unknown ids are ignored, and any number, including 0 or a negative one, is stored as
            // given.
            foreach (cartProduct product in products)
            {
                if (((cartProduct)bookList[i]).BookID == product.BookID)
                {
                    ((cartProduct)bookList[i]).Number = product.Number;
                    break;
                }
            }
        }

        HttpContext.Current.Session[SHOPPINTCARTDATAKEY] = bookList;
        return 1;
    }
    /// <summary>
    /// 删除购物车中指定ID的商品信息
    /// </summary>
    /// <param name="product">要删除的商品ID</param>
    /// <returns>
    /// 返回为-1表示删除不成功
    /// 返回为1表示删除成功
    /// </returns>
    public int DeleteProductFromShoppingCart(cartProduct product)
    {
        if (product == null)
            return -1;
        bookList = (ArrayList)HttpContext.Current.Session[SHOPPINTCARTDATAKEY];
        if (bookList == null)
            return -1;
        foreach (cartProduct p in bookList)
        {
            if (p.BookID == product.BookID)
            {
                bookList.Remove(p);
                // Leaving the foreach right after Remove is needed, because changing the list and
                // then moving the enumerator throws InvalidOperationException. An id that is not
                // in the cart still returns 1.
                break;
            }
        }
        HttpContext.Current.Session[SHOPPINTCARTDATAKEY] = bookList;
        return 1;
    }
    /// <summary>
    /// 清空购物车
    /// </summary>
    /// <returns> 
    /// 返回为-1表示清空不成功
    /// 返回为1表示清空成功</returns>
    public int ClearShoppingCart()
    {
        bookList = (ArrayList)HttpContext.Current.Session[SHOPPINTCARTDATAKEY];
        if (bookList == null)
            return -1;
        bookList.Clear();
        // The key is reset to null, so the next cart constructor stores a fresh list.
        HttpContext.Current.Session[SHOPPINTCARTDATAKEY] = null;
        return 1;
    }
}
