/*
 * Holds scraped results: a Name string array and a Sid string list, exposed through plain get/set
 * properties with no checks.
 */
using System.Collections.Generic;

namespace GetName
{
    /// <summary>
    /// 保存获取到的数据的类
    /// </summary>
    class info
    {
        private string[] name;

        public string[] Name
        {
            get { return name; }
            set { name = value; }
        }
        private List<string> sid;

        public List<string> Sid
        {
            get { return sid; }
            set { sid = value; }
        }
        
    }
}
