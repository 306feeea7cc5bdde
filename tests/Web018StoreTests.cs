/*
 * Drives the 018_Shoping web application over HTTP and checks its storefront: class menus and
 * paging, class filters, book details, the session cart, pages that need a login, registration,
 * login, ordering, profile and password changes, and logout. One App018 fixture is shared by every
 * test in the "018" collection, so the server starts once. Each test opens its own Browser, so it
 * gets its own cookies and session. Tests that change account data run on a user made by Register.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// WebApp reads the first three characters of "018_Shoping" as a number, so this server listens on
/// port 8000 + 18 = 8018.
/// </summary>
public class App018 : WebApp { public App018() : base("018_Shoping") { } }

/// <summary>
/// xUnit creates one App018 for the collection and disposes it, killing the server, after the
/// collection's tests have run; tests in one collection run one at a time.
/// </summary>
[CollectionDefinition("018")]
public class Shop018 : ICollectionFixture<App018> { }

[Collection("018")]
public class StorefrontTests
{
    /// <summary>
    /// Name prefix of controls rendered inside ContentPlaceHolder1; posted keys need it to replace
    /// the page's own fields rather than be added beside them.
    /// </summary>
    public const string C = "ctl00$ContentPlaceHolder1$";
    readonly App018 app;
    public StorefrontTests(App018 app) { this.app = app; }

    /// <summary>
    /// Counts anchors whose href is BookInfo.aspx?bookID= followed by digits; a page with no such
    /// link gives 0.
    /// </summary>
    static int Books(string html) => Regex.Matches(html, "href=\"BookInfo.aspx\\?bookID=\\d+\"").Count;

    /// <summary>
    /// Loads the form first so Post can resend its hidden fields and use its action; the button
    /// goes in as a change because Fields never collects submit inputs.
    /// </summary>
    public static Browser Login(App018 app, string user, string password)
    {
        var browser = app.Browser();
        browser.Get("user/Login.aspx");
        browser.Post(C + "tbUserName=" + user, C + "tbPassword=" + password, C + "btLogin=登录");
        return browser;
    }

    /// <summary>
    /// The user name is "u" plus the first 8 of the GUID's 32 hex digits, e.g. "u3f2a9c1b"; the
    /// password pw1 and address are what later tests rely on.
    /// </summary>
    public static string Register(App018 app)
    {
        var user = "u" + Guid.NewGuid().ToString("N")[..8];
        var browser = app.Browser();
        browser.Get("user/Registration.aspx");
        var html = browser.Post(C + "tbUserName=" + user, C + "tbPassword=pw1", C + "tbPassword1=pw1", C + "tbMail=a@b.cn",
            C + "tbPhone=13912345678", C + "tbName=李四", C + "tbAddress=南京", C + "tbPost=210000", C + "btCreate=注册");
        Assert.Contains("window.onload=function(){alert('注册成功！');location.href='../Default.aspx'}", html);
        return user;
    }

    // Puts one book in the shopper's cart and submits the order; returns the order number from the alert.
    public static string PlaceOrder(Browser shopper, int bookId)
    {
        shopper.Get("order/shopingcart.aspx?bookID=" + bookId);
        shopper.Get("order/createOrder.aspx");
        // If the alert is missing, the failed match yields an empty string, which the order test
        // rejects with Assert.NotEmpty.
        return Regex.Match(shopper.Post(C + "btCreate=提交订单"), "订单号为：(\\d+)").Groups[1].Value;
    }

    [Fact]
    public void HomePageListsClassesAndPagesTheBooks()
    {
        var browser = app.Browser();
        var html = browser.Get("");
        Assert.Contains(">计算机</a>", html);
        Assert.Contains(">文学</a>", html);
        Assert.Contains(">出版社</a>", html);
        // The first page shows 6 book links and a page count of 2.
        Assert.Equal(6, Books(html));
        Assert.Contains("lblPageCount\">2</span>", html);
        Assert.True(html.IndexOf("西游记") < html.IndexOf("红楼梦"), "newest first");
        // Raises the Next LinkButton's postback by its UniqueID; the second page holds the
        // remaining 2 books.
        html = browser.Post("__EVENTTARGET=" + C + "BookList1$DataList1$ctl06$lbNext");
        Assert.Equal(2, Books(html));
        Assert.Contains(">C#程序设计</a>", html);
        // A second browser with its own session loads the home page in between; the first
        // browser's Prior postback must still return 6 books.
        app.Browser().Get("");
        Assert.Equal(6, Books(browser.Post("__EVENTTARGET=" + C + "BookList1$DataList1$ctl02$lbPrior")));
    }

    [Fact]
    public void FiltersByFirstAndSecondClass()
    {
        var browser = app.Browser();
        var html = browser.Get("Default.aspx?firstId=2");
        // Choosing first class 2 lists its subclasses as links that carry both ids, with & written
        // as &amp; in the markup.
        Assert.Contains("href=\"Default.aspx?firstId=2&amp;secondId=5\">数据库</a>", html);
        Assert.Equal(5, Books(html));
        Assert.DoesNotContain("红楼梦", html);
        html = browser.Get("Default.aspx?firstId=2&secondId=5");
        Assert.Equal(2, Books(html));
        Assert.Contains("数据库原理", html);
        html = browser.Get("Default.aspx?firstId=3&secondId=7");
        Assert.Contains("对不起，没有这方面的书籍！", html);
        Assert.Equal(0, Books(html));
    }

    [Fact]
    public void BookInfoShowsABookAndBuyPutsItInTheCart()
    {
        var browser = app.Browser();
        var html = browser.Get("BookInfo.aspx?bookID=6");
        Assert.Contains("红楼梦", html);
        Assert.Contains(">60</span>", html);
        Assert.Contains("admin/upload/tp1.jpg", html);
        html = browser.Post(C + "btnBuy=购买");
        Assert.Contains("window.onload=function(){alert('恭喜您，添加商品到购物车成功！');}", html);
        Assert.Contains("<td>红楼梦</td>", browser.Get("order/shopingcart.aspx"));
        // An unknown id still renders the navigation but no buy button.
        html = browser.Get("BookInfo.aspx?bookID=999");
        Assert.Contains(">购物车</a>", html);
        Assert.DoesNotContain("btnBuy", html);
    }

    [Fact]
    public void CartAddsUpdatesAndRemoves()
    {
        var browser = app.Browser();
        browser.Get("order/shopingcart.aspx?bookID=3");
        var html = browser.Get("order/shopingcart.aspx?bookID=4");
        Assert.Contains("<td>数据结构</td>", html);
        Assert.Contains("<td>SQL Server教程</td>", html);
        // gvProduct$ctl02 is the grid's first data row, here book 3; Fields refills the other
        // row's quantity from the page, so only the first row changes to 3.
        browser.Post(C + "gvProduct$ctl02$tbNumber=3", C + "btUpdate=更新数量");
        html = browser.Get("order/shopingcart.aspx");
        Assert.Contains("value=\"3\"", html);
        html = browser.Post(C + "gvProduct$ctl02$btRemove=删除");
        Assert.DoesNotContain("数据结构", html);
        Assert.Contains("<td>SQL Server教程</td>", html);
    }

    [Theory]
    [InlineData("order/createOrder.aspx")]
    [InlineData("order/myOrder.aspx")]
    [InlineData("user/index.aspx")]
    [InlineData("user/userInfo.aspx")]
    [InlineData("user/password.aspx")]
    public void PagesForUsersSendAVisitorToLogin(string page)
    {
        var browser = app.Browser();
        // The client follows the redirect, so Url ends on the login page, not the page asked for.
        browser.Get(page);
        Assert.EndsWith("/user/Login.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public void CreateOrderWritesTheOrderThatMyOrderLists()
    {
        var browser = Login(app, Register(app), "pw1");
        var number = PlaceOrder(browser, 1);
        Assert.NotEmpty(number);
        var html = browser.Get("order/myOrder.aspx");
        // The row must show the returned number followed by cells 45 and 1, and the page must show
        // the unprocessed status.
        Assert.Contains("<td>" + number + "</td><td>45</td><td>1</td>", html);
        Assert.Contains("未处理", html);
    }

    [Fact]
    public void RegisteredUserLogsInToTheGreeting()
    {
        var user = Register(app);
        var browser = Login(app, user, "pw1");
        Assert.EndsWith("/user/index.aspx", browser.Url.AbsolutePath);
        Assert.Contains("您好：" + user + "！", browser.Html);
        Assert.Contains("修改密码", browser.Html);
    }

    [Theory]
    [InlineData("", "x", "用户名不能为空")]
    [InlineData("zhangsan", "", "密码不能为空")]
    [InlineData("nobody", "x", "用户名不存在")]
    [InlineData("zhangsan", "wrong", "用户名或密码输入错误")]
    public void LoginRefuses(string user, string password, string alert)
    {
        var browser = Login(app, user, password);
        Assert.Contains("alert('" + alert, browser.Html);
        Assert.EndsWith("/user/Login.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public void UserInfoSavesAChange()
    {
        var browser = Login(app, Register(app), "pw1");
        Assert.Contains("value=\"南京\"", browser.Get("user/userInfo.aspx"));
        // These keys have no C prefix because this page renders its fields without it; a key that
        // matches no rendered field is just sent as an extra field.
        var html = browser.Post("tbAddress=上海", "Button1=修改");
        Assert.Contains("alert('修改成功！');location.href='password.aspx'", html);
        Assert.Contains("value=\"上海\"", browser.Get("user/userInfo.aspx"));
    }

    [Fact]
    public void PasswordChangesAndRefusesAWrongOldOne()
    {
        var user = Register(app);
        var browser = Login(app, user, "pw1");
        browser.Get("user/password.aspx");
        // The wrong old password is refused first, so the account still has pw1 for the second
        // post.
        Assert.Contains("alert('原密码输入错误！')", browser.Post("tbPassword=bad", "tbNewPass=pw2", "tbNewPass1=pw2", "btUpdate=修改密码"));
        Assert.Contains("alert('密码修改成功！')", browser.Post("tbPassword=pw1", "tbNewPass=pw2", "tbNewPass1=pw2", "btUpdate=修改密码"));
        Assert.EndsWith("/user/index.aspx", Login(app, user, "pw2").Url.AbsolutePath);
    }

    [Fact]
    public void LogoutEndsTheSession()
    {
        // Uses a seeded account; after logout the same browser is sent back to login by both
        // protected pages.
        var browser = Login(app, "zhangsan", "123456");
        browser.Get("user/logout.aspx");
        Assert.EndsWith("/Default.aspx", browser.Url.AbsolutePath);
        browser.Get("user/index.aspx");
        Assert.EndsWith("/user/Login.aspx", browser.Url.AbsolutePath);
        browser.Get("order/createOrder.aspx");
        Assert.EndsWith("/user/Login.aspx", browser.Url.AbsolutePath);
    }
}
