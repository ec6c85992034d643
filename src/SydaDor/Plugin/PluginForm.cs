/*
 * Base class for borderless, titleless embedded forms sized 1050×860, whose constructor ends by
 * calling the virtual InitTable. InitPlugin stores the shared PluginMessage and hooks this form
 * into it, and LoginInfo stores the operator; both are virtual.
 */
using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;

namespace SydaDor.Plugin
{
    /// <summary>
    /// 内嵌窗体基类
    /// </summary>
    public class PluginForm : UIForm , IPluginForm , IDatabaseVer
    {
        public PluginForm()
        {
            Initialize();
            InitTable();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            SuspendLayout();
            ShowRect = false;
            ShowRadius = false;
            AllowShowTitle = false;
            ShowTitle = false;
            ClientSize = new Size(1050, 860);
            Name = "PluginForm";
            Padding = new Padding(0);
            Text = "PluginForm";
            ZoomScaleRect = new Rectangle(15, 15, 1050, 860);
            ResumeLayout(false);
        }
        /// <summary>
        /// 数据传递对象
        /// </summary>
        public PluginMessage TransferData { get; set; }

        public OperatorModel Operator { get; set; }

        public virtual void InitPlugin(PluginMessage message)
        {
            TransferData = message;
            // After this subscription, anyone invoking message.Send reaches SendMessage, which
            // forwards to message.Receive. A null message throws here.
            message.Send += SendMessage;
        }

        /// <summary>
        /// 初始化数据表
        /// </summary>
        public virtual void InitTable()
        {
        }

        public virtual void LoginInfo(OperatorModel userInfo)
        {
            Operator = userInfo;
        }

        /// <summary>
        /// TransferData is null until InitPlugin runs, so calling this earlier throws
        /// NullReferenceException.
        /// </summary>
        public virtual void SendMessage(MessageArgs args)
        {
            TransferData.SendMessage(args);
        }
    }
}
