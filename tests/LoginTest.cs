/*
 * Tests Checkuser's login check, its cookie round trip and how it redirects a visitor who is not
 * logged in. Two users are inserted before each test, so the first gets UserId 1 and the second
 * gets UserId 2.
 */
using System.Web;
using Xunit;

public class LoginTest : SiteTest
{
    public LoginTest()
    {
        DbHelper.ExecuteSql("insert into Users(Username,Passwords) values('a@b','secret'),('c','other')");
    }

    [Fact]
    public void Get_checkuser_accepts_the_right_pair_and_records_the_login_only_with_flags()
    {
        Checkuser user = new Checkuser();
        // The test expects a third argument of false to accept the login without recording a
        // Lastlogin, so only user 1, checked with true, appears in the query below.
        Assert.Equal(1, user.Get_checkuser("c", "other", false));
        Assert.Equal("c", user._username);
        Assert.Equal(2, user._userid);
        Assert.Equal(1, user.Get_checkuser("a@b", "secret", true));
        Assert.Equal(1, user._userid);
        Assert.Equal("1", DbHelper.GetSingle("select group_concat(UserId) from Users where Lastlogin is not null"));
        Assert.Equal(0, new Checkuser().Get_checkuser("a@b", "other", true));
    }

    [Fact]
    public void The_login_cookie_is_read_back_and_refused_once_edited()
    {
        Checkuser login = new Checkuser();
        login.Get_checkuser("a@b", "secret", false);
        HttpContext context = Request(null);
        Assert.True(login.Creat_cookies());
        // Copies the cookie written to the response into a new one, as a browser would send it
        // back on the next request.
        HttpCookie sent = new HttpCookie(login._CookieName, context.Response.Cookies[login._CookieName].Value);

        Request(sent);
        Checkuser next = new Checkuser();
        Assert.True(next.IsLogin());
        Assert.True(next.GetCookieGroup());
        Assert.Equal(HttpUtility.UrlEncode("a@b"), next._username);
        Assert.Equal(1, next._userid);

        // Changing the stored user id must make the cookie be refused.
        sent.Values["userid"] = "2";
        Request(sent);
        Assert.False(new Checkuser().IsLogin());
        Assert.False(new Checkuser().GetCookieGroup());
    }

    [Fact]
    public void check_user_sends_an_unknown_visitor_to_the_home_page()
    {
        HttpContext context = Request(null);
        new Checkuser().check_user();
        Assert.Equal(302, context.Response.StatusCode);
        Assert.Equal("/", context.Response.RedirectLocation);
    }
}
