namespace Weighing.Entity
{
    /// <summary>
    /// 二维码实体
    /// </summary>
    public class QRCodeModel
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public string data { get; set; }
    }
}
