/*
 * Returns the value of the first exactly matching name in an &-joined name=value string, "" if
 * that pair lacks '=', and null if no name matches.
 */
namespace DoNetCommon.Http
{
    public static class HttpExtend
    {
        public static string GetParams(this string paramsStr, string paramName)
        {
            foreach (string pair in paramsStr.Split('&'))
            {
                string[] parts = pair.Split('=', 2);
                if (parts[0] == paramName)
                    return parts.Length > 1 ? parts[1] : "";
            }
            return default;
        }
    }
}
