/*
 * These tests run HttpHelper.GetHtml against a local HttpListener and check what it sends and
 * returns. TestServer serves each request on a background task, answering with text built by a
 * per-test handler, so the tests can assert on the echoed method, headers, body bytes and cookies,
 * and on redirects and status codes. GetParams is tested on its own against a query-style string.
 * Each test disposes its server through using, which closes the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DoNetCommon.Http;
using Xunit;

namespace DoNetCommon.Http.Tests
{
    /// <summary>
    /// An HttpListener on 127.0.0.1 at a free port; each request is answered with the text the handler returns.
    /// </summary>
    sealed class TestServer : IDisposable
    {
        readonly HttpListener _Listener = new HttpListener();
        public readonly string URL;

        public TestServer(Func<HttpListenerRequest, HttpListenerResponse, string> handle)
        {
            // Port 0 asks the operating system for an unused port. It is read back from
            // LocalEndpoint and released so the HttpListener can bind to it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            URL = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            // The prefix ends in "/" and covers the whole port, so paths such as /old, /new and
            // /gone all reach this listener.
            _Listener.Prefixes.Add(URL);
            _Listener.Start();
            Task.Run(() =>
            {
                while (_Listener.IsListening)
                {
                    HttpListenerContext context = _Listener.GetContext();
                    // The handler runs before anything is written, so it can still set the status,
                    // headers or a redirect on the response; its returned text becomes the UTF-8
                    // body.
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(handle(context.Request, context.Response)));
                    context.Response.Close();
                }
            });
        }

        public void Dispose() => _Listener.Close();
    }

    public class HttpTests
    {
        [Fact]
        public void GetParamsReadsNamedValue()
        {
            // The value of c contains '=' itself and is expected back whole, as "x=y"; a name that
            // is absent, like z, gives null.
            string paramsStr = "a=1&b=two&c=x=y";
            Assert.Equal("two", paramsStr.GetParams("b"));
            Assert.Equal("x=y", paramsStr.GetParams("c"));
            Assert.Null(paramsStr.GetParams("z"));
        }

        [Fact]
        public void GetSendsHeadersAndReturnsPage()
        {
            using TestServer server = new TestServer((request, response) =>
                string.Join("|", request.HttpMethod, request.Headers["Accept"], request.UserAgent, request.Headers["Referer"], request.Headers["Cookie"]));
            HttpItem item = new HttpItem { URL = server.URL, UserAgent = "agent/1", Referer = "http://from/", Cookie = "s=1" };
            Assert.Equal(EnumMethod.GET, item.Method);
            HttpResult result = new HttpHelper().GetHtml(item);
            Assert.Equal(HttpStatusCode.OK, result.StatusCode);
            // The item never sets Accept, so the expected Accept value is the one HttpHelper sends
            // by default.
            Assert.Equal("GET|text/html, application/xhtml+xml, */*|agent/1|http://from/|s=1", result.Html);
        }

        [Fact]
        public void PostSendsBodyInGivenEncoding()
        {
            using TestServer server = new TestServer((request, response) =>
            {
                MemoryStream body = new MemoryStream();
                request.InputStream.CopyTo(body);
                return string.Join("|", request.HttpMethod, request.Headers["Content-Type"], Convert.ToHexString(body.ToArray()));
            });
            // Latin1 encodes "é=1" as the bytes E9 3D 31, whereas UTF-8 would start with C3 A9, so
            // the hex body shows that PostEncoding was applied.
            HttpResult result = new HttpHelper().GetHtml(new HttpItem { URL = server.URL, Method = EnumMethod.POST, PostData = "é=1", PostEncoding = Encoding.Latin1, ContentType = HttpContentType.CONTENT_TYPE_FORM });
            Assert.Equal("POST|" + HttpContentType.CONTENT_TYPE_FORM + "|E93D31", result.Html);
        }

        [Fact]
        public void CookiesSetAreSentBack()
        {
            using TestServer server = new TestServer((request, response) =>
            {
                response.Headers.Add("Set-Cookie", "a=1; Path=/");
                response.Headers.Add("Set-Cookie", "b=2; HttpOnly");
                return request.Headers["Cookie"] ?? "";
            });
            HttpHelper helper = new HttpHelper();
            HttpResult first = helper.GetHtml(new HttpItem { URL = server.URL });
            // The two Set-Cookie headers come back as "a=1; b=2", without their Path and HttpOnly
            // attributes, and the next test line sends that string unchanged as the request's
            // Cookie.
            Assert.Equal("a=1; b=2", first.Cookie);
            Assert.Equal("a=1; b=2", helper.GetHtml(new HttpItem { URL = server.URL, Cookie = first.Cookie }).Html);
        }

        [Fact]
        public void RedirectIsFollowedAndErrorStatusIsReturned()
        {
            using TestServer server = new TestServer((request, response) =>
            {
                if (request.RawUrl == "/old")
                    response.Redirect("/new");
                else if (request.RawUrl != "/new")
                    response.StatusCode = 404;
                return "at " + request.RawUrl;
            });
            HttpHelper helper = new HttpHelper();
            // /old redirects to /new, so ResponseUri and Html describe the final page, which shows
            // the redirect was followed.
            HttpResult moved = helper.GetHtml(new HttpItem { URL = server.URL + "old" });
            Assert.Equal(server.URL + "new", moved.ResponseUri);
            Assert.Equal("at /new", moved.Html);
            // A 404 still yields an HttpResult that carries its status and body.
            HttpResult missing = helper.GetHtml(new HttpItem { URL = server.URL + "gone" });
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            Assert.Equal("at /gone", missing.Html);
        }
    }
}
