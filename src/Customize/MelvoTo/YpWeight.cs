using Weighing;

namespace Customize.MelvoTo
{
    /// <summary>
    /// Flat weighing record for the MelvoTo customer. Property names are lower camel case, matching
    /// the field names of the serialized payload, so renaming one changes the output. Weights are
    /// nullable so a missing value stays null instead of becoming zero.
    /// </summary>
    public  class YpWeight
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string carNumber { get; set; }

        /// <summary>
        /// 磅单类型
        /// </summary>
        public string poundType { get; set; }
       
        /// <summary>
        ///磅单编号
        /// </summary>
        public string serialNumber { get; set; }

        /// <summary>
        ///司机姓名
        /// </summary>
        public string customerName { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string productName { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string specification { get; set; }

        /// <summary>
        ///总量
        /// </summary>
        public decimal? totalWeight { get; set; }

        /// <summary>
        ///皮重
        /// </summary>
        public decimal? tareWeight { get; set; }

        /// <summary>
        ///净重
        /// </summary>
        public decimal? netWeight { get; set; }

        /// <summary>
        ///第一次称重
        /// </summary>
        public decimal? firstTimeWeight { get; set; }

        /// <summary>
        ///第二次称重
        /// </summary>
        public decimal? secondTimeWeight { get; set; }

        /// <summary>
        ///订单号
        /// </summary>
        public string orderNumber { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public string OrderType { get; set; }

        /// <summary>
        /// 预留字段1
        /// </summary>
        public string textField1 { get; set; }

        /// <summary>
        /// 预留字段2
        /// </summary>
        public string textField2 { get; set; }

        /// <summary>
        /// 预留字段3
        /// </summary>
        public string textField3 { get; set; }   

        /// <summary>
        /// base64卡板照片
        /// </summary>
        public object carImage { get; set; }
    }
}
