/*
 * Scrapes Taobao search over HTTP. returnpage reads a result count from the first search page,
 * Page turns it into a page total, and returnName fetches each page 44 results at a time and joins
 * the decoded HTML. returnInfo fetches one shop card into a Userinfo.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace GetName
{
    class Get_name
    {
        /// <summary>
        /// Shared by every method and reassigned on each request, so result only ever holds the
        /// latest response.
        /// </summary>
        private static HttpHelper http = null;
        private static HttpItem item = null;
        private static HttpResult result = new HttpResult();
        /// <summary>
        /// 前台显示有几页，这个和页面上显示的页数一样
        /// </summary>
        public static int Page(int count, int pagesize)
        {
            // Rounds up: count 100 with pagesize 44 gives 100 % 44 = 12, so 100 / 44 + 1 = 3
            // pages, while 88 gives exactly 2.
            if (count % pagesize == 0)
            {
                return count / pagesize;
            }
            return count / pagesize + 1;
        }
        /// <summary>
        /// 获取总页数来算页数
        /// </summary>
        public static int returnpage(string Keywords)
        {
            http = new HttpHelper();
            item = new HttpItem()
            {
                URL = "http://s.taobao.com/search?q=" + Helper.UrlEncode(Keywords) + "&s=0"
            };
            item.Method = "get";
            result = http.GetHtml(item);
            // If the text between these markers is not a number, TryParse leaves count at 0, so
            // returnName then fetches no pages.
            int.TryParse(Helper.QuMiddle(result.Html, "count:'", "',"), out int count);
            return count;
        }
        /// <summary>
        /// 获取源代码然后进行转码
        /// </summary>
        /// <param name="Keywords">商品名称</param>
        /// <param name="s">状态控件</param>
        public static string returnName(string Keywords,ToolStripStatusLabel s)
        {
            StringBuilder sb = new StringBuilder();
            int pagesize = 44;
            // This costs one extra request for the first page, which the loop then fetches again
            // at k = 0.
            int page = Get_name.Page(Get_name.returnpage(Keywords), pagesize);
            for (int k = 0; k < page; k++)
            {
                http = new HttpHelper();
                // The s parameter is a result offset, so k = 2 requests s = 88, the third page.
                item = new HttpItem()
                {
                    URL = "http://s.taobao.com/search?q=" + Helper.UrlEncode(Keywords) + "&s=" + (k * pagesize)
                };
                item.Method = "get";
                result = http.GetHtml(item);
                sb.Append(result.Html);
                s.Text = "已采集" + (k + 1) + "页/共" + page + "页";
            }
            s.Text = "完成";
            // All fetched pages are URL-decoded together, reading percent-encoded bytes as GBK.
            return HttpUtility.UrlDecode(sb.ToString(), Encoding.GetEncoding("GBK"));
        }
        /// <summary>
        /// 获取店铺详细信息
        /// </summary>
        public static Userinfo returnInfo(string sid)
        {
            http = new HttpHelper();
            item = new HttpItem()
            {
                URL = "http://s.taobao.com/search?app=api&m=get_shop_card&sid=" + sid
            };
            item.Method = "get";
            result = http.GetHtml(item);
            string value = Regex.Unescape(HttpUtility.UrlDecode(result.Html, Encoding.GetEncoding("GBK")));

            Userinfo user = new Userinfo();
            user.IsTmall = Helper.QuMiddle(value, "isTmall\":", ",");
            user.Ratesum = Helper.QuMiddle(value, "ratesum\":\"", "\",");
            user.MatchDescription = Helper.QuMiddle(value, "matchDescription\":\"", "\",");
            user.ServiceAttitude = Helper.QuMiddle(value, "serviceAttitude\":\"", "\",");
            user.DeliverySpeed = Helper.QuMiddle(value, "deliverySpeed\":\"", "\",");
            user.Text = Helper.BetweenArr(value, "text\":\"", "\",");
            user.Rate = Helper.BetweenArr(value, "rate\":\"", "\",");
            user.FavorableRate = Helper.QuMiddle(value, "favorableRate\":\"", "\",");
            
            return user;
        }
    }
}
