/*
 * Holds two delegate slots shared by a plugin and its host. SendMessage forwards its argument to
 * Receive and does nothing while Receive is null; Send is left for callers to subscribe to.
 */
using Sunny.UI;
using Weighing;
using Weighing.Comm;

namespace SydaDor.Plugin
{
    /// <summary>
    /// 插件消息
    /// </summary>
    public class PluginMessage
    {
        public PluginMessage()
        {
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        public TransferMessage Send { get; set; }

        /// <summary>
        /// 接收数据
        /// </summary>
        public TransferMessage Receive { get; set; }

        public void SendMessage(MessageArgs args)
        {
            Receive?.Invoke(args);
        }
    }
}
