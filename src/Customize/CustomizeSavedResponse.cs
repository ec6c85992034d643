namespace Customize
{
    /// <summary>
    /// Both flags stay false unless set: no receipt and no success signal.
    /// </summary>
    public class CustomizeSavedResponse : CustomizeResponse
    {

        /// <summary>
        /// 是否打印小票
        /// </summary>
        public bool PrintReport { get; set; }

        /// <summary>
        /// 提示预约成功
        /// </summary>
        public bool TurnGreenLight { get; set; }

        /// <summary>
        /// 定制规则给出的结果代码（如平台返回的合规状态）
        /// </summary>
        public int Code { get; set; }
    }
}
