/*
 * Carries what HttpHelper.GetHtml read from one response. Nothing checks the status, so error
 * responses fill it too, with their body in Html.
 */
using System.Net;

namespace DoNetCommon.Http
{
    /// <summary>
    /// Http返回参数类
    /// </summary>
    public class HttpResult
    {
        /// <summary>
        /// Null when the response had no Set-Cookie header. Otherwise it holds name=value pairs
        /// joined by "; ".
        /// </summary>
        string _Cookie;
        /// <summary>
        /// Http请求返回的Cookie
        /// </summary>
        public string Cookie
        {
            get => _Cookie;
            set
            {
                _Cookie = value;
            }
        }

        HttpStatusCode _StatusCode;
        /// <summary>
        /// Http请求返回的状态码
        /// </summary>
        public HttpStatusCode StatusCode
        {
            get => _StatusCode;
            set
            {
                _StatusCode = value;
            }
        }

        /// <summary>
        /// Set from the absolute form of the request message's URI.
        /// </summary>
        string _ResponseUri;
        /// <summary>
        /// 获取请求的最后一个地址，如果有跳转此处将有用，如果域名会自带http://
        /// </summary>
        public string ResponseUri
        {
            get => _ResponseUri;
            set
            {
                _ResponseUri = value;
            }
        }

        string _Html;
        /// <summary>
        /// 返回的Html数据
        /// </summary>
        public string Html
        {
            get => _Html;
            set
            {
                _Html = value;
            }
        }
    }
}
