/*
 * Inner heartbeat body; hearTime holds the time the object was created, formatted as text.
 */
using System;

namespace Customize.norrenia
{
    public class HeartBeatData
    {
        /// <summary>
        /// 道口编码
        /// </summary>
        public string gateCode { get; set; }

        /// <summary>
        /// 数据上传时间
        /// </summary>
        public string hearTime { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
