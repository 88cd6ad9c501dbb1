// Stand-in for the HttpHelper library: a plain GET of item.URL.
using System.Net;

namespace GetName
{
    class HttpItem
    {
        public string URL { get; set; }
        public string Method { get; set; }
    }
    class HttpResult
    {
        public string Html { get; set; }
    }
    class HttpHelper
    {
        public HttpResult GetHtml(HttpItem item)
        {
            // This stub ignores Method and always sends a GET, while the library honours Method.
            return new HttpResult() { Html = new WebClient().DownloadString(item.URL) };
        }
    }
}
