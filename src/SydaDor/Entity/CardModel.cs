namespace SydaDor.Entity
{
    /// <summary>
    /// Fields read from an ID card; all are plain strings, dates included.
    /// </summary>
    public class CardModel
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }
        /// <summary>
        /// 民族
        /// </summary>
        public string Nation { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string BirthDate { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 签发机关
        /// </summary>
        public string Issue { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        public string ExpiryDate { get; set; }
    }
}
