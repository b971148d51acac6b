/*
 * Drives the admin pages as a logged-on browser against the shared site: news rows are added,
 * filtered, edited, read on the public page and deleted, and a category goes through the same
 * cycle. Rows are found and deleted by scraping the rendered grid. The last tests check that admin
 * pages need a session and that logging out ends it.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class BackOfficeTests(Site site)
{
    // 表格中标题所在行的某个值，如编辑链接的 id 或删除按钮的参数
    static string InRow(Browser browser, string title, string pattern) =>
        Regex.Match(browser.Html, "<td>" + Regex.Escape(title) + "</td>.*?" + pattern, RegexOptions.Singleline).Groups[1].Value;

    [Fact]
    public async Task AddEditFilterAndDeleteNews()
    {
        var browser = site.Browser();
        await browser.LogOn();
        // A Guid suffix keeps the titles unique, because every test class in the collection writes
        // to the same database.
        string notice = "通知" + Guid.NewGuid(), news = "新闻" + Guid.NewGuid();
        // The values 4 and 7 are category ids, listed afterwards as 通知公告 and 新闻动态; Editor1 is the
        // name of the rich-text field.
        await browser.Submit(("tbx_title", notice), ("tbx_author", "张三"), ("ddl_class", "4"), ("Editor1", "<p><b>通知内容</b></p>"), ("btn_value", "添加"));
        Assert.Contains("添加成功", browser.Html);
        await browser.Submit(("tbx_title", news), ("tbx_author", "李四"), ("ddl_class", "7"), ("Editor1", "新闻内容"), ("btn_value", "添加"));
        // After adding, the page shows the list again, so both new rows can be read from the same
        // response.
        Assert.Contains($"<td>通知公告</td><td>{notice}</td>", browser.Html);
        Assert.Contains($"<td>新闻动态</td><td>{news}</td>", browser.Html);

        // With classid=7 the list holds only that category, so the notice in category 4 must be
        // absent.
        await browser.Get("News.aspx?Action=Add&classid=7");
        Assert.Contains(news, browser.Html);
        Assert.DoesNotContain(notice, browser.Html);

        // Links in the HTML are encoded, so the pattern matches &amp; rather than a bare
        // ampersand.
        string id = InRow(browser, news, @"Action=Edit&amp;id=(\d+)");
        await browser.Get("News.aspx?Action=Edit&classid=4&id=" + id);
        // The query asks for category 4, but the dropdown preselects 7: it follows the stored row.
        Assert.Contains("<option selected=\"selected\" value=\"7\">", browser.Html);
        // The page is reloaded without classid before posting. Only the title is overridden, so
        // author and content go back with their loaded values, which 176 checks.
        await browser.Get("News.aspx?Action=Edit&id=" + id);
        await browser.Submit(("tbx_title", news + "改"), ("btn_value", "编辑"));
        Assert.Contains("编辑成功", browser.Html);
        Assert.Contains($"<td>新闻动态</td><td>{news}改</td>", browser.Html);
        // A second browser has no session cookie, which shows that the view page is public.
        var reader = site.Browser();
        await reader.Get("newsView.aspx?id=" + id);
        Assert.Contains($"<span id=\"lbTitle\">{news}改</span>", reader.Html);
        Assert.Contains("<span id=\"lbAuthor\">李四</span>", reader.Html);
        await reader.Get("newsView.aspx?id=" + InRow(browser, notice, @"Action=Edit&amp;id=(\d+)"));
        // The content comes out unencoded, so the editor's markup reaches the page as HTML.
        Assert.Contains("<span id=\"lbContent\"><p><b>通知内容</b></p></span>", reader.Html);

        // The grid's delete link is a postback script call whose quotes render as &#39;; its
        // argument, such as Delete$0, is sent as __EVENTARGUMENT with the grid's name as
        // __EVENTTARGET.
        await browser.Submit(("__EVENTTARGET", "gv_news"), ("__EVENTARGUMENT", InRow(browser, notice, @"&#39;(Delete\$\d+)&#39;")));
        Assert.Contains("删除成功", browser.Html);
        Assert.DoesNotContain(notice, browser.Html);
        // Only the targeted row goes; the other row from this test stays.
        Assert.Contains(news, browser.Html);
    }

    [Fact]
    public async Task AddEditAndDeleteCategory()
    {
        var browser = site.Browser();
        await browser.LogOn();
        await browser.Get("Class.aspx?Action=Add");
        string name = "栏目" + Guid.NewGuid();
        await browser.Submit(("tbx_class", name), ("tbx_url", "CNews.aspx"), ("btn_value", "添加"));
        // The second cell holds the URL given in tbx_url.
        Assert.Contains($"<td>{name}</td><td>CNews.aspx</td>", browser.Html);

        await browser.Get("Class.aspx?Action=Edit&id=" + InRow(browser, name, @"Action=Edit&amp;id=(\d+)"));
        await browser.Submit(("tbx_class", name + "改"), ("btn_value", "编辑"));
        Assert.Contains($"<td>{name}改</td><td>CNews.aspx</td>", browser.Html);

        await browser.Submit(("__EVENTTARGET", "gv_class"), ("__EVENTARGUMENT", InRow(browser, name + "改", @"&#39;(Delete\$\d+)&#39;")));
        Assert.Contains("删除成功", browser.Html);
        Assert.DoesNotContain($"<td>{name}改</td>", browser.Html);
    }

    [Theory]
    [InlineData("News.aspx?Action=Add")]
    [InlineData("Class.aspx?Action=Add")]
    public async Task UnloggedUsersAreSentToLogOn(string page)
    {
        var browser = site.Browser();
        await browser.Get(page);
        // HttpClient follows the redirect, so Url is the logon page that was finally loaded.
        Assert.EndsWith("/logon.aspx", browser.Url, StringComparison.OrdinalIgnoreCase);
    }

    [Theory]
    [InlineData("News.aspx?Action=LogOut")]
    [InlineData("Class.aspx?Action=Logout")]
    public async Task LogOutEndsTheSession(string page)
    {
        var browser = site.Browser();
        await browser.LogOn();
        await browser.Get(page);
        // Logging out lands on index.aspx, and the next admin request is sent to logon again.
        Assert.Equal(site.BaseUrl + "index.aspx", browser.Url);
        await browser.Get("News.aspx?Action=Add");
        Assert.EndsWith("/logon.aspx", browser.Url, StringComparison.OrdinalIgnoreCase);
    }
}
