/*
 * Runs the 001 and 009 web samples through App001 and App009, each shared by all tests of its
 * class, and drives their pages with a Browser that gets pages and posts form fields.
 */
using Xunit;

public class App001 : WebApp { public App001() : base("001_DataListDemo") { } }
public class App009 : WebApp { public App009() : base("009_ListDataBind") { } }

public class DataListDemoTests : IClassFixture<App001>
{
    readonly App001 app;
    readonly Browser browser;
    /// <summary>
    /// xUnit builds this class anew for each test, so every test gets its own browser while the app
    /// stays shared.
    /// </summary>
    public DataListDemoTests(App001 app) { this.app = app; browser = app.Browser(); }

    /// <summary>
    /// Gives the number inside the lblCurrentPage span, or an empty string when that span is not in
    /// the page.
    /// </summary>
    static string Page(string html) => System.Text.RegularExpressions.Regex.Match(html, "lblCurrentPage\">(\\d+)</span>").Groups[1].Value;

    [Fact]
    public void PagesTheAuthorsTwoAtATime()
    {
        var html = browser.Get("DataListDemo.aspx");
        Assert.Equal("1", Page(html));
        Assert.Contains("172-32-1176 Johnson White", html);
        Assert.Contains("lblPageCount\">3</span>", html);
        Assert.Contains("class=\"aspNetDisabled\">上页", html);
        html = browser.Post("__EVENTTARGET=DataList1$ctl02$lbNext");
        Assert.Equal("2", Page(html));
        Assert.Contains("238-95-7766 Cheryl Carson", html);
        html = browser.Post("__EVENTTARGET=DataList1$ctl02$lbLast");
        Assert.Equal("3", Page(html));
        Assert.Contains("274-80-9391 Dean Straight", html);
        Assert.Contains("class=\"aspNetDisabled\">下页", html);
        // A second browser opens the page here; the next assertion expects this browser still to
        // go from page 3 back to 2, so the current page must not be shared between clients.
        app.Browser().Get("DataListDemo.aspx");
        html = browser.Post("__EVENTTARGET=DataList1$ctl01$lbPrior");
        Assert.Equal("2", Page(html));
        html = browser.Post("__EVENTTARGET=DataList1$ctl02$lbFirst");
        Assert.Equal("1", Page(html));
        html = browser.Post("DataList1$ctl02$txtPage=3", "DataList1$ctl02$btnGo=GO");
        Assert.Equal("3", Page(html));
    }

    [Theory]
    [InlineData("4")]
    [InlineData("")]
    public void RefusesAPageNumberOutOfRange(string page)
    {
        // Page 4 is past the three pages and an empty box is no number; both must raise the alert.
        browser.Get("DataListDemo.aspx");
        var html = browser.Post("DataList1$ctl02$txtPage=" + page, "DataList1$ctl02$btnGo=GO");
        Assert.Contains("alert('请输入正确的页数！')", html);
    }

    [Fact]
    public void FormViewShowsTheAuthorsOneByOne()
    {
        var html = browser.Get("FormViewDemo.aspx");
        Assert.Contains("编号：172-32-1176", html);
        html = browser.Post("__EVENTTARGET=FormView1", "__EVENTARGUMENT=Page$2");
        Assert.Contains("编号：213-46-8915", html);
        Assert.Contains("姓名：Marjorie Green", html);
    }
}

public class ListDataBindTests : IClassFixture<App009>
{
    readonly Browser browser;
    public ListDataBindTests(App009 app) { browser = app.Browser(); }

    [Fact]
    public void ShowsTheChosenCountry()
    {
        var html = browser.Get("webform1.aspx");
        Assert.Contains("charset=utf-8", browser.ContentType);
        Assert.Contains("<option value=\"美国\">美国</option>", html);
        html = browser.Post("DropDownList1=中国", "Button1=确定");
        Assert.Contains("您喜欢去的国家是：中国", html);
    }
}
