using System;
using System.Collections;
using System.IO;
using System.Web;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty database made from the site's schema.sql, with no request.
/// </summary>
public abstract class SiteTest
{
    static SiteTest()
    {
        // The application root a host gives, so System.Web reads its settings while a request is set.
        AppDomain.CurrentDomain.SetData(".appVPath", "/");
        AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
    }

    protected SiteTest()
    {
        HttpContext.Current = null;
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Test.db"));
        DbHelper.ExecuteSql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
    }

    /// <summary>
    /// A request from a browser with cookie support, sending cookie when it is given.
    /// </summary>
    protected static HttpContext Request(HttpCookie cookie)
    {
        HttpRequest request = new HttpRequest("", "http://localhost/", "");
        request.Browser = new HttpBrowserCapabilities { Capabilities = new Hashtable { { "cookies", "true" } } };
        if (cookie != null) request.Cookies.Add(cookie);
        return HttpContext.Current = new HttpContext(request, new HttpResponse(new StringWriter()));
    }
}
