namespace Weighing
{
    /// <summary>
    /// 称重数据对接
    /// </summary>
    public class ZZDataModel
    {
        /// <summary>
        /// 主键id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 全局序列号
        /// </summary>
        public string serialNumber { get; set; }
        /// <summary>
        /// 称重站id
        /// </summary>
        public string stationId { get; set; }
        /// <summary>
        /// 称重站名称
        /// </summary>
        public string stationName { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string carNumber { get; set; }
        /// <summary>
        /// VIN号
        /// </summary>
        public string vinNumber { get; set; }
        /// <summary>
        /// 过磅类型 1 洗煤  2 码头 3 场外
        /// </summary>
        public string poundType { get; set; }
        /// <summary>
        /// 发货单位
        /// </summary>
        public string consigner { get; set; }
        /// <summary>
        /// 收货单位
        /// </summary>
        public string consignee { get; set; }
        /// <summary>
        /// 品种
        /// </summary>
        public string variety { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// 毛重
        /// </summary>
        public double grossWeight { get; set; }
        /// <summary>
        /// 皮重
        /// </summary>
        public double tareWeight { get; set; }
        /// <summary>
        /// 净重
        /// </summary>
        public double netWeight { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public double price { get; set; }
        /// <summary>
        /// 吨金额
        /// </summary>
        public double money { get; set; }
        /// <summary>
        /// 毛重称重人
        /// </summary>
        public string grossWeighman { get; set; }
        /// <summary>
        /// 皮重称重人
        /// </summary>
        public string tareWeighman { get; set; }
        /// <summary>
        /// 毛重地磅编号
        /// </summary>
        public string grossPoundNumber { get; set; }
        /// <summary>
        /// 皮重地磅编号
        /// </summary>
        public string tarePoundNumber { get; set; }
        /// <summary>
        /// 毛重重量时间
        /// </summary>
        public string grossWeightTime { get; set; }
        /// <summary>
        /// 皮重重量时间
        /// </summary>
        public string tareWeightTime { get; set; }
        /// <summary>
        /// 第一次称重时间
        /// </summary>
        public string firstWeighingTime { get; set; }
        /// <summary>
        /// 第二次称重时间
        /// </summary>
        public string secondWeighingTime { get; set; }
        /// <summary>
        /// 称重时间
        /// </summary>
        public string weighingTime { get; set; }
        /// <summary>
        /// 最后修改用户名
        /// </summary>
        public string updateUser { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string updateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remarks { get; set; }
        /// <summary>
        /// 数据状态，1称重，2保存，3修改，4作废，5 删除，6 完成
        /// </summary>
        public string dataStatus { get; set; }
        /// <summary>
        /// 称重类型，1 称重，2 复称
        /// </summary>
        public string weighingType { get; set; }
        /// <summary>
        /// 上传快递状态，0已上传，1待上传，2已收到，3失败
        /// </summary>
        public int uploadKdState { get; set; }
        /// <summary>
        /// 上传快递时间
        /// </summary>
        public string uploadTime { get; set; }
        /// <summary>
        /// 磅单型号
        /// </summary>
        public string unit1 { get; set; }
        /// <summary>
        /// 指标序列号
        /// </summary>
        public string orderSerial { get; set; }
        /// <summary>
        /// 车辆序列号
        /// </summary>
        public string carSerial { get; set; }
        /// <summary>
        /// 当前可卸车数
        /// </summary>
        public string currentAmount { get; set; }
        /// <summary>
        /// 实际重量
        /// </summary>
        public double actualWeight { get; set; }
        /// <summary>
        /// 扣杂重
        /// </summary>
        public double deductionWeight { get; set; }
        /// <summary>
        /// 称重录像
        /// </summary>
        public string weightVideo { get; set; }
       
        /// <summary>
        /// 磅房后抓拍
        /// </summary>
        public string rearPic { get; set; }
        /// <summary>
        /// 磅房前抓拍
        /// </summary>
        public string frontPic { get; set; }
        /// <summary>
        /// 全景照片
        /// </summary>
        public string panoramicPic { get; set; }
        /// <summary>
        /// 整备质量照片
        /// </summary>
        public string carCodePic { get; set; }
    }

    /// <summary>
    /// Reply envelope returned by the ALNOVIK platform. data is untyped object, so callers must
    /// cast or re-deserialize it to the shape they expect for each call.
    /// </summary>
    public class ZZReturnMsg
    {
        public int code { get; set; }
        public string message { get; set; }
        public object data { get; set; }
    }

    /// <summary>
    /// Login result from the ALNOVIK platform. token is the value later requests carry, and userId
    /// and username identify the account that obtained it.
    /// </summary>
    public class tokenModel
    {
        public string token { get; set; }
        public int userId { get; set; }
        public string username { get; set; }
    }

}
