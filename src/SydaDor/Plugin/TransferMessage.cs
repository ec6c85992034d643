using System.Windows.Forms;
using Weighing;
using Weighing.Comm;

namespace SydaDor.Plugin
{
    /// <summary>
    /// 数据传递事件
    /// </summary>
    /// <param name="args"></param>
    public delegate void TransferMessage(MessageArgs args);
}
