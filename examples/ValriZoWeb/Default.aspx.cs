using System;
using System.Web;
using ValriZo.Web;

// Shows the query value id, and the id of the previous request as kept in a cookie,
// the session and the cache.
public partial class DefaultPage : CorePage
{
    protected string Id, CookieValue, SessionValue, CacheValue;

    protected void Page_Load(object sender, EventArgs e)
    {
        Id = Get("id", "-");
        HttpCookie last = Cookie.Get("lastId");
        CookieValue = last == null ? "-" : last.Value;
        SessionValue = SessionState.Get("lastId", "-").ToString();
        object cached = Caching.Get("lastId");
        CacheValue = cached == null ? "-" : cached.ToString();

        HttpCookie cookie = Cookie.Create("lastId");
        cookie.Value = Id;
        Cookie.Save(cookie);
        SessionState.Set("lastId", Id);
        Caching.Set("lastId", Id);
    }
}
