namespace DoNetCommon.Http
{
    /// <summary>
    /// These are const, so their values are copied into calling assemblies at build time. Changing
    /// one needs those callers rebuilt.
    /// </summary>
    public static class HttpContentType
    {

        //
        // 摘要:
        //     encoding:application/x-www-form-urlencoded
        public const string CONTENT_TYPE_FORM = "application/x-www-form-urlencoded; charset=utf-8";
        //
        // 摘要:
        //     encoding:application/octet-stream
        public const string CONTENT_TYPE_STREAM = "application/octet-stream; charset=utf-8";
        //
        // 摘要:
        //     encoding:application/json
        public const string CONTENT_TYPE_JSON = "application/json; charset=utf-8";
        //
        // 摘要:
        //     encoding:application/xml
        public const string CONTENT_TYPE_XML = "application/xml; charset=utf-8";
        //
        // 摘要:
        //     encoding:application/text
        public const string CONTENT_TYPE_TEXT = "application/text; charset=utf-8";
    }

    public class HttpConstant
    {
        // Accept header sent when HttpItem.Accept is left at its default or set to null.
        internal const string DEFAULT_ACCEPT = "text/html, application/xhtml+xml, */*";
    }
}
