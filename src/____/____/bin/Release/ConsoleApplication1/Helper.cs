/*
 * Static text helpers: GBK URL encoding, plus regex extraction of the text between two literal
 * markers.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace GetName
{
    class Helper
    {
        /// <summary>
        /// 按GBK编码网址参数
        /// </summary>
        public static string UrlEncode(string str)
        {
            return HttpUtility.UrlEncode(str, Encoding.GetEncoding("GBK"));
        }
        /// <summary>
        /// 取第一段中间文本
        /// </summary>
        public static string QuMiddle(string str, string start, string end)
        {
            // Returns an empty string instead of null when no match exists.
            return BetweenArr(str, start, end).FirstOrDefault() ?? "";
        }
        /// <summary>
        /// 取所有中间文本
        /// </summary>
        public static string[] BetweenArr(string str, string start, string end)
        {
            // Escape makes both markers literal, and the lazy group stops at the first end marker,
            // so "sid=1\" sid=2\"" yields ["1", "2"].
            return Regex.Matches(str, Regex.Escape(start) + "(.*?)" + Regex.Escape(end)).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }
    }
}
