/*
 * Checks logon: the admin account reaches the news add page, and an empty field or wrong password
 * keeps the user on Logon.aspx with a reason. Admin fails where admin works, so the password check
 * is case-sensitive.
 */
using Xunit;

[Collection("site")]
public class LogonTests(Site site)
{
    [Fact]
    public async Task AdminLandsOnNewsAdmin()
    {
        var browser = site.Browser();
        await browser.LogOn();
        Assert.Equal(site.BaseUrl + "News.aspx?Action=Add", browser.Url);
    }

    [Theory]
    [InlineData("", "admin", "请输入用户名或密码！")]
    [InlineData("admin", "", "请输入用户名或密码！")]
    [InlineData("admin", "Admin", "用户名或密码错误！")]
    public async Task RefusesAndSaysWhy(string name, string password, string message)
    {
        var browser = site.Browser();
        await browser.Get("Logon.aspx");
        await browser.Submit(("tbx_name", name), ("tbx_pwd", password), ("btn_login", "登录"));
        Assert.EndsWith("/Logon.aspx", browser.Url);
        Assert.Contains(message, browser.Html);
    }
}
