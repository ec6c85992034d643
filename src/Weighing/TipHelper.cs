using Sunny.UI;
using System.Windows.Forms;

namespace Weighing
{
   /// <summary>
   /// Keeps tip durations in one place: 1000 ms for success and warnings, 3000 ms for errors.
   /// </summary>
   public static class TipHelper
    {
        /// <summary>
        /// 成功消息提示
        /// </summary>
        /// <param name="message"></param>
        public static void ShowOk(string message)
        {
            UIMessageTip.ShowOk(message, 1000, true);
        }

        /// <summary>
        /// 失败消息提示
        /// </summary>
        /// <param name="message"></param>
        public static void ShowError(string message)
        {
            // Errors stay three times longer than the other tips.
            UIMessageTip.ShowError(message, 3000, true);
        }

        /// <summary>
        /// 警告消息提示
        /// </summary>
        /// <param name="message"></param>
        public static void ShowWarning(string message)
        {
            UIMessageTip.ShowWarning(message, 1000, true);
        }

    }
}
