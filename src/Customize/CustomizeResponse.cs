
/*
 * Holds the common response fields that the derived response types inherit and that ITipMessage
 * requires: LED, small-screen, voice and notify texts, Cancel and OpenGate flags, and an LED loop
 * duration. Unset flags read false and the duration reads zero.
 */
namespace Customize
{
    public class CustomizeResponse : ITipMessage
    {
        public string LEDMessage { get; set; }

        public string VoiceMessage { get; set; }

        public string NotifyMessage { get; set; }

        /// <summary>
        /// 用来取消当前的操作流程
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// 小屏的提示信息
        /// </summary>
        public string SmallLedMessage { get; set; }

        /// <summary>
        /// 提示是否要进行开门
        /// </summary>
        public bool OpenGate { get; set; }

        /// <summary>
        /// 大屏幕的循环显示时长
        /// </summary>
        public int LedDelaySeconds { get; set; }
    }
}
