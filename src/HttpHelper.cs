namespace DoNetCommon.Http
{
    public class HttpHelper
    {
        /// <summary>
        /// Takes a request description and returns the page description for it.
        /// </summary>
        public HttpResult GetHtml(HttpItem item)
        {
            return default;
        }
    }
}
