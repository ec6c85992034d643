namespace Weighing.Entity
{
    /// <summary>
    /// sn:设备序列码.
    /// act: 操作事件;DEVICE_ONLINE:设备上线，
    /// CONTROL_ACK:开闸响应，CLOSE_RESP:关闸响应， DEVICE_OFFLINE:设备掉线
    /// messageId: 消息Id.              
    /// sentTime: 消息生产时间.        
    /// </summary>
    public class Gate
    {
        /// <summary>
        /// The property names are lowercase so they match the keys in the gate device message as
        /// written; renaming them breaks binding by name.
        /// </summary>
        public string sn { set; get; }
        public string act { set; get; }
        public string messageId { set; get; }
        /// <summary>
        /// Whole number for the message production time, its unit as the device sends it.
        /// </summary>
        public long sentTime { set; get; }
    }   
}
