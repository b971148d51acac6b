/*
 * Runs one copy of the site for the whole test collection. It builds a temporary root of symlinks
 * to src/ with its own database folder, picks a free port, starts the site with ./start and waits
 * for Logon.aspx to answer. Browser keeps a cookie session per instance and builds each post from
 * the last page's HTML. Dispose stops the process and removes the root.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

// 用 ./start 在自己的端口上启动网站，网站根目录是临时目录：除数据库外都链接到 src/，数据库由 Data.sql 新建。
public class Site : IDisposable
{
    /// <summary>
    /// This is four parent steps up from the test binaries; src/ and start are expected there.
    /// </summary>
    static readonly string Repo = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    readonly string root = Directory.CreateTempSubdirectory("site").FullName;
    readonly Process process;
    public readonly string BaseUrl;

    public Site()
    {
        // Appending bin makes sure there is a bin link even when src lists none, and Distinct
        // drops it when src already has one. DB_51aspx gets a real folder instead, so the database
        // built there does not touch the repository.
        foreach (var name in Directory.GetFileSystemEntries(Path.Combine(Repo, "src")).Select(Path.GetFileName).Append("bin").Distinct())
            if (name is not ("DB_51aspx" or "obj"))
                File.CreateSymbolicLink(Path.Combine(root, name), Path.Combine(Repo, "src", name));
        Directory.CreateDirectory(Path.Combine(root, "DB_51aspx"));
        File.Copy(Path.Combine(Repo, "src/DB_51aspx/Data.sql"), Path.Combine(root, "DB_51aspx/Data.sql"));
        // Port 0 lets the OS choose a free port, which is released again so the site can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        BaseUrl = $"http://127.0.0.1:{port}/";
        process = Process.Start(new ProcessStartInfo("bash", [Path.Combine(Repo, "start"), port.ToString(), root]) { RedirectStandardOutput = true });
        // Standard output is redirected and drained by an empty handler, so the site's output
        // stays out of the test log and the pipe does not fill.
        process.OutputDataReceived += (_, _) => { };
        process.BeginOutputReadLine();
        using var client = new HttpClient();
        // The loop polls every 500 ms for up to three minutes and fails if the process exits
        // first. Connection errors arrive wrapped in AggregateException because .Result is used.
        for (var until = DateTime.Now.AddMinutes(3); ; Thread.Sleep(500))
        {
            Assert.True(DateTime.Now < until && !process.HasExited, "网站未能启动");
            try { if (client.GetAsync(BaseUrl + "Logon.aspx").Result.StatusCode == HttpStatusCode.OK) break; }
            catch (AggregateException) { }
        }
    }

    public Browser Browser() => new(BaseUrl);

    // 把测试自己的行写进数据库，写法与替身存放的一样（日期为 ISO 8601 文本）
    public void Sql(string sql)
    {
        // The database file is DB_51aspx/Data.mdb, opened with the sqlite3 command line; a nonzero
        // exit fails the test.
        var sqlite = Process.Start(new ProcessStartInfo("sqlite3", [Path.Combine(root, "DB_51aspx/Data.mdb"), sql]));
        sqlite.WaitForExit();
        Assert.Equal(0, sqlite.ExitCode);
    }

    public void Dispose()
    {
        // The bash process started by the constructor is signalled and awaited before its root
        // folder is deleted.
        Process.Start("kill", [process.Id.ToString()]).WaitForExit();
        process.WaitForExit();
        Directory.Delete(root, true);
    }
}

/// <summary>
/// xUnit creates one Site for all classes marked [Collection("site")], runs them one after another
/// and disposes it at the end.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// 像浏览器一样：带着会话 cookie 打开页面，把表单连同隐藏字段回发
public class Browser(string baseUrl)
{
    /// <summary>
    /// Each Browser has its own cookie container, so two instances are separate sessions; relative
    /// URLs resolve against the site root.
    /// </summary>
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(baseUrl) };
    /// <summary>
    /// These hold the last response: Submit reads the form from Html and posts back to Url.
    /// </summary>
    public string Url, Html;

    public Task Get(string url) => Load(client.GetAsync(url));

    // 回发时带上页面上的隐藏字段、文本框、下拉框选中项和多行文本框，再改写给出的字段
    public Task Submit(params (string Name, string Value)[] fields)
    {
        var form = new Dictionary<string, string>();
        // Only hidden, text and password inputs are collected, so a button must be named in
        // fields, as the tests do with btn_value or btn_login.
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
            if (Attribute(input.Value, "type") is "hidden" or "text" or "password")
                form[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? "";
        foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            form[select.Groups[1].Value] = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
        // The optional line break right after the opening tag is not part of the value, and the
        // content is decoded to plain text.
        foreach (Match area in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]+)\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
            form[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
        // Given fields are written last, so they override the scraped values.
        foreach (var (name, value) in fields) form[name] = value;
        return Load(client.PostAsync(Url, new FormUrlEncodedContent(form)));
    }

    static string Attribute(string tag, string name)
    {
        // This matches only double-quoted attributes preceded by a space, and returns null when
        // the attribute is absent.
        var match = Regex.Match(tag, $" {name}=\"([^\"]*)\"");
        return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
    }

    async Task Load(Task<HttpResponseMessage> request)
    {
        var response = await request;
        // After redirects are followed, RequestUri holds the final address, which the tests
        // compare against.
        Url = response.RequestMessage.RequestUri.ToString();
        Html = await response.Content.ReadAsStringAsync();
    }

    public async Task LogOn()
    {
        await Get("Logon.aspx");
        // The admin account's name and password are both admin.
        await Submit(("tbx_name", "admin"), ("tbx_pwd", "admin"), ("btn_login", "登录"));
    }
}
