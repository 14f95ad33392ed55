/*
 * Holds the settings HttpHelper.GetHtml reads to build a request. Each property stores and returns
 * its value with no checks. A null optional header property means GetHtml leaves that header out.
 * The defaults are GET, the standard Accept value and Encoding.Default.
 */
using System.Text;

namespace DoNetCommon.Http
{
    /// <summary>
    /// Http请求参数类
    /// </summary>
    public class HttpItem
    {
        /// <summary>
        /// GetHtml sends POST only for EnumMethod.POST, and GET for every other value.
        /// </summary>
        EnumMethod _Method = EnumMethod.GET;
        /// <summary>
        /// 请求的方式：默认为Get方式
        /// </summary>
        public EnumMethod Method
        {
            get => _Method;
            set
            {
                _Method = value;
            }
        }
        /// <summary>
        /// Reference-type backing fields without an initializer read null until assigned.
        /// </summary>
        string _ContentType;
        /// <summary>
        /// 请求对象的ContentType属性
        /// </summary>
        public string ContentType
        {
            // Applied only to POST requests, as a header on the body, and added without
            // validation.
            get => _ContentType;
            set
            {
                _ContentType = value;
            }
        }

        string _UserAgent;
        /// <summary>
        /// 请求对象的USerAgent属性
        /// </summary>
        public string UserAgent
        {
            get => _UserAgent;
            set
            {
                _UserAgent = value;
            }
        }

        string _Accept = HttpConstant.DEFAULT_ACCEPT;
        /// <summary>
        /// 请求标头值 默认为text/html, application/xhtml+xml, */*
        /// </summary>
        public string Accept
        {
            get => _Accept;
            set
            {
                _Accept = value;
            }
        }

        /// <summary>
        /// Used only to turn PostData into bytes. The charset named in ContentType is set
        /// separately, not derived from this. Encoding.Default is the system code page on .NET
        /// Framework and UTF-8 on .NET Core.
        /// </summary>
        Encoding _PostEncoding = Encoding.Default;
        /// <summary>
        /// 请求Post时的数据编码方式 默认为 Default
        /// </summary>
        public Encoding PostEncoding
        {
            get => _PostEncoding;
            set
            {
                _PostEncoding = value;
            }
        }

        string _Referer;
        /// <summary>
        /// 来源地址，上次访问地址
        /// </summary>
        public string Referer
        {
            get => _Referer;
            set
            {
                _Referer = value;
            }
        }

        string _URL;
        /// <summary>
        /// 请求URL必须填写
        /// </summary>
        public string URL
        {
            get => _URL;
            set
            {
                _URL = value;
            }
        }

        /// <summary>
        /// Ignored for GET. For POST, a null value sends an empty body.
        /// </summary>
        string _PostData;

        /// <summary>
        /// Post请求时要发送的字符串Post数据
        /// </summary>
        public string PostData
        {
            get => _PostData;
            set
            {
                _PostData = value;
            }
        }

        /// <summary>
        /// Sent as the raw Cookie header, and an HttpResult.Cookie string can be assigned here
        /// unchanged.
        /// </summary>
        string _Cookie;
        /// <summary>
        /// cookie值，不设置Cookie的话将不会使用Cookie，如果获取到了Cookie建议存储下来
        /// </summary>
        public string Cookie
        {
            get => _Cookie;
            set
            {
                _Cookie = value;
            }
        }
    }
}
