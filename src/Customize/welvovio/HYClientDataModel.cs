namespace Customize.welvovio
{
    /// <summary>
    /// 返回模型
    /// </summary>
    public class HYClientDataModel
    {
        /// <summary>
        /// Path starts empty rather than null, and Code starts at -1, so a model that was never
        /// filled reads as not successful.
        /// </summary>
        private string path = "";
        private int code = -1;
        private string message;
        private string serialNumber;
        private string beginTime;
        private string endTime;
        /// <summary>
        /// 当前请求路径
        /// </summary>
        public string Path { get => path; set => path = value; }
        /// <summary>
        /// 返回码
        /// </summary>
        public int Code { get => code; set => code = value; }
        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message { get => message; set => message = value; }
        /// <summary>
        /// 订单编码
        /// </summary>
        public string SerialNumber { get => serialNumber; set => serialNumber = value; }
        /// <summary>
        /// 订单开始时间
        /// </summary>
        public string BeginTime { get => beginTime; set => beginTime = value; }
        /// <summary>
        /// 订单结束时间
        /// </summary>
        public string EndTime { get => endTime; set => endTime = value; }
    }
}
