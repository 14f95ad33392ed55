/*
 * Turns an HttpItem into one HttpRequestMessage and sends it synchronously. It then copies the
 * status code, request URI, Set-Cookie pairs and body text into an HttpResult. The returned Cookie
 * has the same form HttpItem.Cookie sends, so it can be passed into the next request.
 */
using System.Linq;
using System.Net.Http;
using System.Text;

namespace DoNetCommon.Http
{
    public class HttpHelper
    {
        public HttpResult GetHtml(HttpItem item)
        {
            // A client per call: no connection is reused, so a server that closes it after each answer works too.
            using HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false });
            HttpRequestMessage request = new HttpRequestMessage(item.Method == EnumMethod.POST ? HttpMethod.Post : HttpMethod.Get, item.URL);
            request.Headers.TryAddWithoutValidation("Accept", item.Accept ?? HttpConstant.DEFAULT_ACCEPT);
            if (item.UserAgent != null) request.Headers.TryAddWithoutValidation("User-Agent", item.UserAgent);
            if (item.Referer != null) request.Headers.TryAddWithoutValidation("Referer", item.Referer);
            if (item.Cookie != null) request.Headers.TryAddWithoutValidation("Cookie", item.Cookie);
            if (item.Method == EnumMethod.POST)
            {
                // A null PostData becomes an empty body, and a null encoding falls back to
                // Encoding.Default.
                request.Content = new ByteArrayContent((item.PostEncoding ?? Encoding.Default).GetBytes(item.PostData ?? ""));
                if (item.ContentType != null) request.Content.Headers.TryAddWithoutValidation("Content-Type", item.ContentType);
            }
            using HttpResponseMessage response = client.Send(request);
            HttpResult result = new HttpResult();
            result.StatusCode = response.StatusCode;
            result.ResponseUri = response.RequestMessage.RequestUri.AbsoluteUri;
            if (response.Headers.TryGetValues("Set-Cookie", out var cookies))
                result.Cookie = string.Join("; ", cookies.Select(cookie => cookie.Split(';')[0]));
            // Blocks until the body is read, matching the synchronous Send above.
            result.Html = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            return result;
        }
    }
}
