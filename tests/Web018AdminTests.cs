/*
 * Drives the 018 shop's admin pages: login and logout, the redirect of visitors to the login page,
 * adding, editing and deleting links, classes, products and users, and processing orders. Every
 * test shares one App018 through the 018 collection, so tests in that collection run one at a time
 * against the same data. Shoppers and orders come from the StorefrontTests helpers. Ids of rows
 * added at run time are read from the list pages with Id rather than assumed.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("018")]
public class AdminTests
{
    readonly App018 app;
    public AdminTests(App018 app) { this.app = app; }

    /// <summary>
    /// Returns the browser whether or not the login worked; btLogin.x and btLogin.y are sent
    /// because a form submits an image button as the coordinates of the click.
    /// </summary>
    Browser Login(string name, string password)
    {
        var browser = app.Browser();
        browser.Get("admin/login.aspx");
        browser.Post("tbUserName=" + name, "tbPassword=" + password, "btLogin.x=5", "btLogin.y=5");
        return browser;
    }

    /// <summary>
    /// Searches from the first place the name appears for the first link to page followed by ?id=,
    /// so for html holding 书评 and later editLinks.aspx?id=7 it gives 7; the name must come before
    /// its own link, and a name that is absent makes the range throw.
    /// </summary>
    static string Id(string html, string name, string page) => Regex.Match(html[html.IndexOf(name)..], page + "\\?id=(\\d+)").Groups[1].Value;

    [Theory]
    [InlineData("", "x", "用户名不能为空")]
    [InlineData("admin", "", "密码不能为空")]
    [InlineData("nobody", "x", "用户名不存在")]
    [InlineData("admin", "bad", "用户名或密码输入错误")]
    public void LoginRefuses(string name, string password, string alert)
    {
        var browser = Login(name, password);
        Assert.Contains("alert('" + alert, browser.Html);
        Assert.EndsWith("/admin/login.aspx", browser.Url.AbsolutePath);
    }

    [Theory]
    [InlineData("links/links.aspx")]
    [InlineData("product/classes.aspx")]
    [InlineData("product/addClass.aspx")]
    [InlineData("product/product.aspx")]
    [InlineData("product/addProduct.aspx")]
    [InlineData("order/order.aspx")]
    [InlineData("order/orderInfo.aspx?id=1")]
    [InlineData("user/userList.aspx")]
    public void PagesSendAVisitorToLogin(string page)
    {
        var browser = app.Browser();
        browser.Get("admin/" + page);
        Assert.EndsWith("/admin/login.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public void LoginLetsTheManagerInAndLogoutEndsIt()
    {
        var browser = Login("admin", "admin");
        Assert.EndsWith("/admin/index.aspx", browser.Url.AbsolutePath);
        Assert.Contains("<frame src=\"leftmenu.aspx\"", browser.Html);
        Assert.Contains("product/addProduct.aspx", browser.Get("admin/leftmenu.aspx"));
        browser.Get("admin/links/editLinks.aspx?id=1");
        Assert.EndsWith("/admin/links/editLinks.aspx", browser.Url.AbsolutePath);
        browser.Get("admin/logout.aspx");
        Assert.EndsWith("/admin/login.aspx", browser.Url.AbsolutePath);
        // The page opened before logout now redirects, so logging out must end the admin session.
        browser.Get("admin/links/editLinks.aspx?id=1");
        Assert.EndsWith("/admin/login.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public void LinksAreAddedEditedAndDeleted()
    {
        var browser = Login("admin", "admin");
        browser.Get("admin/links/links.aspx");
        Assert.Contains("alert('添加成功！');location.href='links.aspx'", browser.Post("tbName=书评", "tbLink=http://review.example.com/", "Button1=添加"));
        var id = Id(browser.Get("admin/links/links.aspx"), "书评", "editLinks.aspx");
        Assert.Contains("value=\"书评\"", browser.Get("admin/links/editLinks.aspx?id=" + id));
        Assert.Contains("alert('修改成功！')", browser.Post("tbName=书评网", "Button1=修改"));
        Assert.Contains(">书评网</a>", browser.Get(""));
        browser.Get("admin/links/links.aspx");
        Assert.Contains("alert('删除成功！')", browser.PostBackAfter("书评网"));
        Assert.DoesNotContain("书评网", browser.Get("admin/links/links.aspx"));
    }

    [Fact]
    public void ClassesAreAddedEditedAndDeleted()
    {
        var browser = Login("admin", "admin");
        browser.Get("admin/product/addClass.aspx");
        Assert.Contains("alert('添加成功！')", browser.Post("tbClassName=散文", "ddlClass=3", "ddlClass1=二级分类", "Button1=添加"));
        browser.Get("admin/product/addClass.aspx");
        // 杂文 is kept so that its run-time id can serve further down as the parent of 短文.
        browser.Post("tbClassName=杂文", "ddlClass=3", "ddlClass1=二级分类", "Button1=添加");
        var html = browser.Get("admin/product/classes.aspx");
        Assert.Contains("<td>散文</td><td>3</td><td>二级分类</td>", html);
        Assert.Contains(">散文</a>", browser.Get("Default.aspx?firstId=3"));
        var id = Id(html, "散文", "editClasses.aspx");
        html = browser.Get("admin/product/editClasses.aspx?id=" + id);
        Assert.Contains("<option selected=\"selected\" value=\"3\">文学</option>", html);
        Assert.Contains("alert('修改成功！')", browser.Post("tbClassName=随笔", "ddlClass=2", "Button1=修改"));
        browser.Get("admin/product/classes.aspx");
        Assert.Contains("<td>随笔</td><td>2</td>", browser.Html);
        Assert.Contains("alert('删除成功！')", browser.PostBackAfter("随笔"));
        Assert.DoesNotContain("随笔", browser.Get("admin/product/classes.aspx"));
        // Read after the delete, from the list already fetched, so the id belongs to a class added
        // during this run.
        var parent = Id(browser.Html, "杂文", "editClasses.aspx");
        browser.Get("admin/product/addClass.aspx");
        browser.Post("tbClassName=短文", "ddlClass=" + parent, "ddlClass1=二级分类", "Button1=添加");
        html = browser.Get("admin/product/editClasses.aspx?id=" + Id(browser.Get("admin/product/classes.aspx"), "短文", "editClasses.aspx"));
        Assert.Contains("<option selected=\"selected\" value=\"" + parent + "\">杂文</option>", html);
    }

    [Fact]
    public void ProductsAreAddedWithAPictureEditedAndDeleted()
    {
        var browser = Login("admin", "admin");
        browser.Get("admin/product/addProduct.aspx");
        var picture = File.ReadAllBytes(Path.Combine(ConsoleTests.Root, "018_Shoping/src/admin/upload/tp1.jpg"));
        var html = browser.PostFile("FileUpload1", "cover.jpg", picture, "tbProductName=水浒传", "tbPrice=48", "ddlClass=6", "tbContent=古典小说。", "Button1=添加");
        Assert.Contains("alert('添加成功！')", html);
        var id = Id(browser.Get("admin/product/product.aspx"), "水浒传", "editProduct.aspx");
        html = browser.Get("BookInfo.aspx?bookID=" + id);
        // The stored picture gets a numeric file name, read from the book page, and its bytes must
        // equal the uploaded ones; the file is then deleted from the source upload folder so that
        // runs leave no copies behind.
        var file = Regex.Match(html, "src=\"admin/upload/(\\d+\\.jpg)\"").Groups[1].Value;
        Assert.Equal(picture, File.ReadAllBytes(Path.Combine(ConsoleTests.Root, "018_Shoping/src/admin/upload", file)));
        File.Delete(Path.Combine(ConsoleTests.Root, "018_Shoping/src/admin/upload", file));
        Assert.Contains(">48</span>", html);
        html = browser.Get("admin/product/editProduct.aspx?id=" + id);
        Assert.Contains("<option selected=\"selected\" value=\"6\">小说</option>", html);
        // The edit changes the price and sends no new file, and the book page must still show the
        // same picture afterwards.
        Assert.Contains("alert('修改成功！')", browser.Post("tbPrice=42", "Button1=修改"));
        html = browser.Get("BookInfo.aspx?bookID=" + id);
        Assert.Contains(">42</span>", html);
        Assert.Contains("src=\"admin/upload/" + file + "\"", html);
        browser.Get("admin/product/product.aspx");
        Assert.Contains("alert('删除成功！')", browser.PostBackAfter("水浒传"));
        Assert.DoesNotContain("水浒传", browser.Get("admin/product/product.aspx"));
    }

    [Fact]
    public void OrdersAreProcessedOnceAndListTheirBooks()
    {
        // A freshly registered shopper places an order, and its number then locates that order's
        // row in the admin list.
        var number = StorefrontTests.PlaceOrder(StorefrontTests.Login(app, StorefrontTests.Register(app), "pw1"), 2);
        var browser = Login("admin", "admin");
        var html = browser.Get("admin/order/order.aspx");
        Assert.Contains("未处理", html[html.IndexOf(number)..]);
        Assert.Contains("alert('提交成功！')", browser.PostBackAfter(number));
        html = browser.Get("admin/order/order.aspx");
        Assert.Contains("已处理", html[html.IndexOf(number)..]);
        // Processing the same order a second time must be refused with its own alert.
        Assert.Contains("alert('订单已经处理！')", browser.PostBackAfter(number));
        var id = int.Parse(Id(browser.Get("admin/order/order.aspx"), number, "orderInfo.aspx"));
        Assert.Contains("<td>ASP.NET网站开发</td><td>52</td><td>1</td>", browser.Get("admin/order/orderInfo.aspx?id=" + id));
        // A two-book order writes the next two order rows, one per book.
        var shopper = StorefrontTests.Login(app, StorefrontTests.Register(app), "pw1");
        shopper.Get("order/shopingcart.aspx?bookID=3");
        StorefrontTests.PlaceOrder(shopper, 4);
        // Counting on id + 2 holds only while nothing else writes order rows between the two
        // orders, which the one-at-a-time collection provides.
        Assert.Contains("<td>SQL Server教程</td>", browser.Get("admin/order/orderInfo.aspx?id=" + (id + 2)));
    }

    [Fact]
    public void UsersAreEditedAndDeleted()
    {
        var user = StorefrontTests.Register(app);
        var browser = Login("admin", "admin");
        var id = Id(browser.Get("admin/user/userList.aspx"), user, "userInfo.aspx");
        Assert.Contains(user, browser.Get("admin/user/userInfo.aspx?id=" + id));
        // The alert and the redirect back to userList.aspx show that the edit was saved; the list
        // row then pairs the account with the new name.
        Assert.Contains("alert('修改成功！');location.href='userList.aspx'", browser.Post("tbName=王五", "Button1=修改"));
        Assert.Contains("<td>" + user + "</td><td>王五</td>", browser.Get("admin/user/userList.aspx"));
        Assert.Contains("alert('删除成功！')", browser.PostBackAfter(user));
        Assert.DoesNotContain(user, browser.Get("admin/user/userList.aspx"));
    }

    [Fact]
    public void AUserEditPostedAfterLogoutIsRefused()
    {
        var user = StorefrontTests.Register(app);
        var browser = Login("admin", "admin");
        var form = browser.Get("admin/user/userInfo.aspx?id=" + Id(browser.Get("admin/user/userList.aspx"), user, "userInfo.aspx"));
        var page = browser.Url;
        browser.Get("admin/logout.aspx");
        (browser.Html, browser.Url) = (form, page);
        browser.Post("tbName=王五", "Button1=修改");
        Assert.EndsWith("/admin/login.aspx", browser.Url.AbsolutePath);
    }
}
