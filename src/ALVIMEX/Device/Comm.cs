using System.Collections.Generic;

namespace ALVIMEX.Device
{
    /// <summary>
    /// 通信
    /// </summary>
    public class Comm
    {
        /// <summary>
        /// 语音播报队列
        /// </summary>
        public static Queue<string> VoiceQueue = new Queue<string>();
    }
}
