/*
 * Adds a plate, a card number and an AcceptPlate flag to the common response; the flag is false
 * unless set.
 */
namespace Customize
{
    public class CustomizePlateResponse : CustomizeResponse
    {
        public string CarPlate { get; set; }

        public string CardNumber { get; set; }

        /// <summary>
        /// 是否接受该车牌（主窗口按此决定车辆能否进入流程，未设置即不接受）
        /// </summary>
        public bool AcceptPlate { get; set; }
    }
}
