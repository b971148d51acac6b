/*
 * Seeds each category with rows dated after anything the back-office tests add, so they head every
 * newest-first list, then loads the public pages and compares the link lists scraped from each
 * <ul> with the expected titles. xUnit builds a new instance for each test, so seeding runs each
 * time; fixed IDs with insert or ignore make the repeats change nothing.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class FrontSiteTests
{
    // 按时间从新到旧的日期，跨日、跨月、跨年；均晚于后台添加的新闻，所以各列表最前面是这些行
    static readonly string[] Dates = ["2091-01-02", "2090-12-31", "2090-10-01", "2090-09-30", "2090-02-10", "2089-12-31", "2089-11-05"];
    /// <summary>
    /// This is a permutation of 0 to 6, so insertion order differs from date order, and the lists
    /// can only pass by sorting on AddTime. With count 5 the filter keeps 3, 0, 1, 2, 4.
    /// </summary>
    static readonly int[] InsertOrder = [3, 0, 5, 1, 6, 2, 4];
    readonly Site site;

    // 每个栏目的测试行：标题 c栏目-名次（0 最新），ID 1000+栏目*10+名次，按打乱的顺序写入
    public FrontSiteTests(Site site)
    {
        this.site = site;
        // Pairs of category and row count. Category 10 with k 0 gets ID 1100, the row opened by
        // PlainArticleShowsTitleAndContent; counts stay under 10, so no two categories share an
        // ID.
        foreach (var (category, count) in new[] { (4, 6), (7, 5), (10, 7), (19, 1), (20, 1), (21, 2), (22, 1) })
            foreach (var k in InsertOrder.Where(k => k < count))
                site.Sql($"insert or ignore into News (ID,BigClassID,Title,Content,Author,AddTime,ReadCishu) values ({1000 + category * 10 + k},{category},'c{category}-{k}','<p>内容 c{category}-{k}</p>','作者{k}','{Dates[k]} 08:30:00',1)");
    }

    /// <summary>
    /// Expected("newsView", 4, 2) gives "newsView c4-0" and "newsView c4-1", the same "page title"
    /// shape that Lists builds.
    /// </summary>
    static string[] Expected(string page, int category, int count) => Enumerable.Range(0, count).Select(k => $"{page} c{category}-{k}").ToArray();

    // 页面上每个列表的条目：链接的页面和标题
    static List<string[]> Lists(string html) => Regex.Matches(html, "<ul>(.*?)</ul>", RegexOptions.Singleline)
        .Select(list => Regex.Matches(list.Value, @"<a href=""(\w+)\.aspx\?id=\d+"">([^<]*)</a>").Select(a => a.Groups[1].Value + " " + a.Groups[2].Value).ToArray())
        .ToList();

    async Task<Browser> Open(string page)
    {
        var browser = site.Browser();
        await browser.Get(page);
        // Requiring the footer text rejects error pages that still return a body.
        Assert.Contains("版权所有", browser.Html);
        return browser;
    }

    [Fact]
    public async Task HomeShowsNewestNoticesNewsAndResearch()
    {
        // The home blocks are capped below the seeded counts: category 4 has six rows, but only
        // c4-0 to c4-4 appear.
        var lists = Lists((await Open("index.aspx")).Html);
        Assert.Equal(Expected("newsView", 4, 5), lists[0]);
        Assert.Equal(Expected("newsView", 7, 4), lists[1]);
        Assert.Equal(Expected("newsView", 10, 6), lists[2]);
    }

    [Theory]
    [InlineData("CNews.aspx?classid=7", "newsView", 7, 5)]
    [InlineData("CPolicies.aspx", "CcompanyView", 10, 7)]
    [InlineData("ztList.aspx?ClassId=21", "ztView", 21, 2)]
    public async Task ListShowsOneCategoryNewestFirst(string page, string view, int category, int count)
    {
        // A list page has exactly one <ul>; Single fails otherwise.
        var items = Lists((await Open(page)).Html).Single();
        Assert.Equal(Expected(view, category, count), items.Take(count));
        // Items after the seeded ones must come from elsewhere, such as back-office rows, whose
        // titles lack the " c<n>-" pattern.
        Assert.All(items.Skip(count), item => Assert.DoesNotMatch(@" c\d+-", item));
    }

    [Fact]
    public async Task TopicsHomeShowsFiveBlocks()
    {
        var browser = await Open("CZhuanti.aspx");
        // Category 21 heads the first and fourth blocks, so a block can repeat a category.
        int[] categories = [21, 19, 20, 21, 22];
        Assert.Equal(categories.Select(c => c.ToString()), Regex.Matches(browser.Html, @"<h3><a href=""ztList\.aspx\?ClassId=(\d+)"">").Select(m => m.Groups[1].Value));
        Assert.Equal(categories.Select(c => Expected("ztView", c, c == 21 ? 2 : 1)), Lists(browser.Html));
    }

    [Theory]
    [InlineData("newsView", 4)]
    [InlineData("ztView", 19)]
    public async Task ArticleShowsTitleAuthorDateAndContent(string view, int category)
    {
        // The ID with k 0 is the newest row, dated 2091-01-02 08:30, which the page shows as
        // 2091/1/2 8:30:00.
        var browser = await Open($"{view}.aspx?id={1000 + category * 10}");
        Assert.Contains($"<span id=\"lbTitle\">c{category}-0</span>", browser.Html);
        Assert.Contains("<span id=\"lbAuthor\">作者0</span>", browser.Html);
        Assert.Contains("<span id=\"lbDate\">2091/1/2 8:30:00</span>", browser.Html);
        Assert.Contains($"<p>内容 c{category}-0</p>", browser.Html);
    }

    [Fact]
    public async Task PlainArticleShowsTitleAndContent()
    {
        var browser = await Open("CcompanyView.aspx?id=1100");
        Assert.Contains("<span id=\"lbTitle\">c10-0</span>", browser.Html);
        Assert.Contains("<p>内容 c10-0</p>", browser.Html);
    }

    [Theory]
    [InlineData("index.aspx")]
    [InlineData("CZhuanti.aspx")]
    public async Task EveryHeaderLinkOpens(string page)
    {
        // The lazy match stops at the first </div>, so only links up to that point are followed;
        // hrefs are decoded because & appears as &amp;.
        var header = Regex.Match((await Open(page)).Html, "<div class=\"header\">.*?</div>", RegexOptions.Singleline).Value;
        foreach (Match link in Regex.Matches(header, "href=\"([^\"]+)\""))
            await Open(WebUtility.HtmlDecode(link.Groups[1].Value));
    }
}
