namespace DoNetCommon.Http
{
    /// <summary>
    /// Extension method on string, so callers write paramsStr.GetParams(name) instead of a static
    /// call.
    /// </summary>
    public static class HttpExtend
    {
        public static string GetParams(this string paramsStr, string paramName)
        {
            return default;
        }
    }
}
