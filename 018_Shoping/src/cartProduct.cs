/*
 * Holds one cart line: product id, name, quantity and price, which start at -1, empty, 0 and
 * empty. The price stays text, as it was read from the product row.
 */
using System.Web;

/// <summary>
///product 的摘要说明
/// </summary>
public class cartProduct
{
    private int bookID = -1;       //商品ID，
    private string name = string.Empty;     //商品名称
    private int number = 0;     //数量
    private string price = "";     //商品价格
    public cartProduct()
    {
    }

    public int BookID
    {
        get { return bookID; }
        set { bookID = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    public int Number
    {
        get { return number; }
        set { number = value; }
    }

    public string Price
    {
        get { return price; }
        set { this.price = value; }
    }
}
