using System;
using DoNetCommon.Http;

// dotnet run --project example -- URL [postData]: a GET of URL, or a POST of postData as a form.
HttpItem item = new HttpItem { URL = args[0] };
if (args.Length > 1)
{
    item.Method = EnumMethod.POST;
    item.PostData = args[1];
    item.ContentType = HttpContentType.CONTENT_TYPE_FORM;
}
HttpResult result = new HttpHelper().GetHtml(item);
Console.WriteLine("StatusCode: " + result.StatusCode);
Console.WriteLine("ResponseUri: " + result.ResponseUri);
Console.WriteLine("Cookie: " + result.Cookie);
Console.WriteLine(result.Html);
