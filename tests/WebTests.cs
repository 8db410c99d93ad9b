/*
 * Starts lighttpd serving the example site on a free loopback port, once per test class, and
 * checks over HTTP how it rewrites URLs and what it reports for cookie, session, cache and client
 * address. WebSite copies ValriZo.dll into the site's bin folder, starts lighttpd with the port in
 * PORT, and waits until the port accepts connections. Get sends one request and returns the status
 * and body, even for error statuses. xunit gives every WebTests test the same WebSite through the
 * class fixture, and Dispose stops the server afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Tests
{
    // Starts examples/ValriZoWeb (lighttpd + mono-fastcgi-server4) on a free local port.
    public class WebSite : IDisposable
    {
        /// <summary>
        /// Set once in the constructor; Get and the root-URL assertion build their addresses from
        /// it.
        /// </summary>
        public readonly int Port;
        readonly Process server;

        public WebSite()
        {
            string root = AppContext.BaseDirectory;
            // Walks up to the folder holding ClothingSales.slnx; TrimEnd makes "/a/b/" yield "/a"
            // rather than "/a/b".
            while (!File.Exists(Path.Combine(root, "ClothingSales.slnx")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string bin = Path.Combine(root, "examples/ValriZoWeb/bin");
            Directory.CreateDirectory(bin);
            // Overwrite is true, so a copy left by an earlier run is replaced.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "ValriZo.dll"), Path.Combine(bin, "ValriZo.dll"), true);

            // Port 0 lets the system pick a free port; the listener is stopped so lighttpd can
            // bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            // -D keeps lighttpd in the foreground, so the started process is lighttpd itself and
            // Dispose can signal it; the config path is relative to root.
            ProcessStartInfo psi = new ProcessStartInfo("lighttpd", "-D -f examples/ValriZoWeb.lighttpd.conf");
            psi.WorkingDirectory = root;
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["PORT"] = Port.ToString();
            server = Process.Start(psi);
            // Returns on the first accepted connection; after 100 tries, 100 ms apart, it stops
            // waiting without throwing.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        /// <summary>
        /// cookies may be null, as some tests pass. The timeout is 120000 ms, two minutes.
        /// </summary>
        public HttpStatusCode Get(string url, CookieContainer cookies, out string body, string forwardedFor = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Port + url);
            request.CookieContainer = cookies;
            if (forwardedFor != null)
                request.Headers["X-Forwarded-For"] = forwardedFor;
            request.Timeout = 120000;
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                body = reader.ReadToEnd();
                return response.StatusCode;
            }
        }

        public void Dispose()
        {
            // SIGTERM, so lighttpd also stops the fastcgi host it started.
            Process.Start("kill", server.Id.ToString()).WaitForExit();
            server.WaitForExit(10000);
        }
    }

    public class WebTests : IClassFixture<WebSite>
    {
        readonly WebSite site;

        public WebTests(WebSite site)
        {
            this.site = site;
        }

        [Fact]
        public void Rewritten_url_serves_page_with_cookie_session_and_cache_of_previous_request()
        {
            CookieContainer cookies = new CookieContainer();
            string body;
            // The shared container carries the cookie from the /product/7 request into the second
            // one, so the page shows 12 as the id and 7 from the previous request.
            Assert.Equal(HttpStatusCode.OK, site.Get("/product/7", cookies, out body));
            Assert.Equal(HttpStatusCode.OK, site.Get("/product/12", cookies, out body));
            Assert.Contains("<span id=\"id\">12</span>", body);
            Assert.Contains("<span id=\"cookie\">7</span>", body);
            Assert.Contains("<span id=\"session\">7</span>", body);
            Assert.Contains("<span id=\"cache\">7</span>", body);
            Assert.Contains("<span id=\"ip\">127.0.0.1</span>", body);
            Assert.Contains("<span id=\"root\">http://127.0.0.1:" + site.Port + "</span>", body);
            Assert.Contains("<span id=\"page\">default.aspx</span>", body);
        }

        [Fact]
        public void ClientIp_is_the_connections_address_whatever_the_forwarded_for_header_says()
        {
            string body;
            Assert.Equal(HttpStatusCode.OK, site.Get("/product/12", null, out body, "10.1.2.3"));
            Assert.Contains("<span id=\"ip\">127.0.0.1</span>", body);
        }

        [Fact]
        public void Only_allowed_types_matching_a_rule_are_rewritten()
        {
            string body;
            Assert.Equal(HttpStatusCode.OK, site.Get("/product/12.html", null, out body));
            Assert.Contains("<span id=\"id\">12</span>", body);
            // txt is not in the Allow filter (it is in Deny): the url passes unrewritten.
            Assert.Equal(HttpStatusCode.NotFound, site.Get("/product/12.txt", null, out body));
            // The 404 body shows the url unchanged.
            Assert.Contains("/product/12.txt", body);
            // An allowed type that no rule matches also stays as it is.
            Assert.Equal(HttpStatusCode.NotFound, site.Get("/product/abc", null, out body));
        }
    }
}
