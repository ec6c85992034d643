/*
 * Plain data holder with four settable properties, sign, time, messageId and sentTime, plus an
 * empty constructor.
 */
using Newtonsoft.Json;

namespace Weighing.Entity
{
    /// <summary>
    /// 扫描抓拍封装
    /// </summary>
    public class Scanner
    {
        public Scanner()
        {
        }
        public string sign { get; set; }
        public string time { get; set; }
        public string messageId { get; set; }
        public long sentTime { get; set; }
    }
}
