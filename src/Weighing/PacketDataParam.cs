/*
 * Holds framing settings for a data packet: an expected length plus start and end marker strings.
 * They are plain get/set properties with no checks, defaulting to 0 and null.
 */
namespace Weighing
{
    /// <summary>
    /// 数据帧参数对象类
    /// </summary>
    public class PacketDataParam
    {
        public PacketDataParam()
        {
        }
        /// <summary>
        /// 数据包长度
        /// </summary>
        private int packetLength;
        public int PacketLength
        {
            get => packetLength;
            set => packetLength = value;
        }
        /// <summary>
        /// 起始字符
        /// </summary>
        private string startChars;
        public string StartChars
        {
            get => startChars;
            set => startChars = value;
        }
        /// <summary>
        /// 结束字符
        /// </summary>
        private string endChars;
        public string EndChars
        {
            get => endChars;
            set => endChars = value;
        }
    }
}
