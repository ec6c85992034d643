using System.Collections.Generic;

namespace Weighing.BLL.Process
{
    /// <summary>
    /// 过程消息显示接口
    /// </summary>
    public interface IProcessMessage
    {
        /// <summary>
        /// 显示过程消息
        /// </summary>
        void ShowProcessMsg(string msg, bool isModal);
        /// <summary>
        /// 隐藏过程消息
        /// </summary>
        void HideProcessMsg();
        /// <summary>
        /// 显示四行LED
        /// </summary>
        bool LedDisplay(string text1, string text2 = "", string text3 = "", string text4 = "");
        /// <summary>
        /// LED单行显示
        /// </summary>
        void LedDisplay(IEnumerable<string> list);
        void ShowMsg(string msg);
        void LedSpeak(string msg);
        void Speak(string msg);
        /// <summary>
        /// 切换红绿灯
        /// </summary>
        void TurnGreenLight(bool turnLight1Green, bool turnLigth2Green);
        /// <summary>
        /// 打开道闸
        /// </summary>
        void OpenGate(bool openGate1, bool openGate2);
    }
}
