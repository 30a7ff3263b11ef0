/*
 * Logs a user in through UserBLL, stores the user name and ID in a cookie protected with
 * MachineKey, and reads them back on later requests. Get_checkuser fills the username and userid
 * fields, and Creat_cookies then writes those fields, so Get_checkuser must run first on the same
 * instance. On later requests, GetCookieGroup or check_user refills the fields from the cookie, or
 * from session state when the browser reports no cookie support. The cookie carries a token over
 * the name and ID, and IsSignedCookie rejects any cookie whose token does not match them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Checkuser 的摘要说明
/// </summary>
public class Checkuser
{
    /// <summary>
    /// 登录用户名
    /// </summary>
    private string username;
    public string _username
    {
        get { return username; }
        set { username = value; }
    }
    /// <summary>
    /// 登录验证CookieName
    /// </summary>
    private string CookieName = "Pelrora-DalvoraMobile";
    public string _CookieName
    {
        get { return CookieName; }
        set { CookieName = value; }
    }

    /// <summary>
    ///验证是否需要绑定IP,1绑定IP,0不绑定IP
    /// </summary>
    private int socked = 1;
    public int _socked
    {
        get { return socked; }
        set { socked = value; }
    }
    /// <summary>
    /// 登录用户ID
    /// </summary>
    private int userid = 0;
    public int _userid
    {
        get { return userid; }
        set { userid = value; }
    }
    /// <summary>
    /// Creat_cookies reads this as days for the cookie and as hours for the session; 0 sets no
    /// explicit expiry.
    /// </summary>
    private int expdate = 1;
    public int _expdate 
    {
        get { return expdate; }
        set { expdate = value; }
    }
    public Checkuser()
    {
    }

    #region " Method "
    
    /// <summary>
    /// 验证帐户密码获取UserID
    /// </summary>
    /// <param name="Username"></param>
    /// <param name="Passwords"></param>
    /// <param name="flags"></param>
    /// <returns></returns>
    public int Get_checkuser(string Username, string Passwords, bool flags)
    {
        UserBLL bll = new UserBLL();
        
        // A result of 0 is treated as failed credentials; any other value is taken as the user ID.
        int UserID= bll.chkAdminLogin(Username, Passwords);
        if (UserID!= 0)
        {
            if (flags) bll.UpLogin(UserID);//更新会员最后一次登陆时间
            this.username = Username;
            this.userid = UserID;
            // Returns 1 or 0 rather than the ID; read _userid afterwards to get the ID.
            return 1;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// 创建Cookies
    /// </summary>
    public bool Creat_cookies()
    {
        // The URL-encoded name is what is stored in the cookie or session and what gets signed.
        string username = HttpUtility.UrlEncode(this.username);
        bool returnflags = false;

        if (HttpContext.Current.Request.Browser.Cookies)
        {
            if (HttpContext.Current.Request.Cookies[CookieName] != null)
            {
                HttpCookie objcookie = HttpContext.Current.Request.Cookies[CookieName];
                // An incoming cookie of the same name is sent back already expired before the new
                // one is added.
                objcookie.Expires = System.DateTime.Now.AddDays(-1);
                HttpContext.Current.Response.Cookies.Add(objcookie);
            }
            HttpCookie cookie = new HttpCookie(CookieName);
            cookie.Values["username"] = username;
            cookie.Values["userid"] = userid.ToString();
            // The token covers exactly the stored username and userid strings, which
            // IsSignedCookie later compares.
            cookie.Values["token"] = SignCookieValues(username, userid.ToString());
            if (expdate != 0)
            {
                // For example, expdate 1 expires the cookie one day from now; with 0 it stays a
                // browser-session cookie.
                cookie.Expires = System.DateTime.Now.AddDays(expdate);
            }
            HttpContext.Current.Response.Cookies.Add(cookie);
            returnflags = true;
        }
        else
        {
            // Without cookie support the login lives in session state, and the method returns
            // false.
            HttpContext.Current.Session["username"] = username;
            HttpContext.Current.Session["userid"] = userid;
            // Session.Timeout is in minutes, so expdate 1 gives 60 minutes. In this branch expdate
            // effectively counts hours, not days; with 0 the session keeps its default timeout.
            if (expdate != 0)
            {
                HttpContext.Current.Session.Timeout = expdate * 60;
            }
        }
        return returnflags;
    }

    /// <summary>
    /// 验证用户是否已经登陆
    /// </summary>
    public void check_user()
    {
        
        if (GetCookieGroup()==false)
        {
            // Redirect with only a URL also ends the current response, so nothing after check_user
            // runs for a visitor who is not logged in.
            HttpContext.Current.Response.Redirect("/");
        }
    }

    /// <summary>
    /// 判断是否存在COOKIE
    /// </summary>
    public bool IsLogin()
    {
        bool flags = false;

        if (HttpContext.Current.Request.Browser.Cookies)
        {
            // Only the cookie is checked, so a session-based login from the no-cookie branch
            // returns false here.
            if (HttpContext.Current.Request.Cookies[CookieName] != null && IsSignedCookie(HttpContext.Current.Request.Cookies[CookieName]))
            {
                flags=true;
            }
        }
        return flags;
    }
    /// <summary>
    /// 取出COOKIES值
    /// </summary>
    public bool GetCookieGroup()
    {
        bool isFlags = false;
        if (HttpContext.Current.Request.Browser.Cookies)
        {
            if (HttpContext.Current.Request.Cookies[CookieName] != null && IsSignedCookie(HttpContext.Current.Request.Cookies[CookieName]))
            {
                HttpCookie cookieVal = HttpContext.Current.Request.Cookies[CookieName];
                isFlags = true;
                this.username = cookieVal.Values["username"];
                // The token was verified just above, so this is the userid value that was signed.
                this.userid = System.Convert.ToInt32(cookieVal.Values["userid"]);
            }
        }
        else
        {
            if (HttpContext.Current.Session["username"] != null)
            {
                isFlags = true;
                this.username = HttpContext.Current.Session["username"].ToString();
                // Convert.ToInt32 gives 0 when userid is missing from the session.
                this.userid = System.Convert.ToInt32(HttpContext.Current.Session["userid"]);
            }
        }

        return isFlags;
    }

    private string SignCookieValues(string name, string id)
    {
        // For example, name bob and id 7 give bob, a newline, then 7; the newline keeps the name
        // and the id apart.
        byte[] data = Encoding.UTF8.GetBytes(name + "\n" + id);
        // Protect encrypts and authenticates the bytes under CookieName as purpose, and
        // UrlTokenEncode makes the result usable as a cookie value.
        return HttpServerUtility.UrlTokenEncode(MachineKey.Protect(data, CookieName));
    }

    private bool IsSignedCookie(HttpCookie cookie)
    {
        string token = cookie.Values["token"];
        if (string.IsNullOrEmpty(token)) return false;
        try
        {
            byte[] raw = HttpServerUtility.UrlTokenDecode(token);
            // A token that does not decode is treated as unsigned.
            if (raw == null) return false;
            byte[] data = MachineKey.Unprotect(raw, CookieName);
            // Unprotect throws on altered data or a different purpose, which is caught below; the
            // recovered text must equal the cookie's current name and id joined as in
            // SignCookieValues.
            return data != null && Encoding.UTF8.GetString(data) == cookie.Values["username"] + "\n" + cookie.Values["userid"];
        }
        catch (CryptographicException)
        {
            return false;
        }
        catch (FormatException)
        {
            return false;
        }
    }

    #endregion "Method"
}
