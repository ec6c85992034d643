using Weighing;
using Weighing.Comm;

namespace SydaDor.Plugin
{
    /// <summary>
    /// Embedded forms receive the message channel and the logged-in user from the host.
    /// </summary>
    public interface IPluginForm : IDatabaseVer
    {
        /// <summary>
        /// 初始化插件
        /// </summary>
        /// <param name="message">发送数据事件</param>
        void InitPlugin(PluginMessage message);

        /// <summary>
        /// 登陆用户信息
        /// </summary>
        /// <param name="userInfo">返回用户信息</param>
        void LoginInfo(OperatorModel userInfo);

        /// <summary>
        /// 用户登陆信息
        /// </summary>
        OperatorModel Operator { get; set; }

        /// <summary>
        /// 消息传递
        /// </summary>
        PluginMessage TransferData { get; set; }
    }
}
