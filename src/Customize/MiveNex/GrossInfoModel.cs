namespace Customize.MiveNex
{
    /// <summary>
    /// Gross record sent to the energy bureau's IoT platform (EEDS), filled by ToGrossEntity.
    /// Every value is carried as text, like TareInfoModel.
    /// </summary>
    public class GrossInfoModel
    {
        //准入编码
        public string AccessCode { get; set; }
        //车牌号
        public string VehiclePlate { get; set; }
        //皮重记录ID
        public string VehicleTareID { get; set; }
        //毛重
        public string GrossWeight { get; set; }
        //单价
        public string SinglePrice { get; set; }
        //客户名称
        public string CustomerName { get; set; }
        //合同编码
        public string ContractCode { get; set; }
        //商品ID
        public string ProductID { get; set; }
        //热值
        public string HeatValue { get; set; }
        //经办人
        public string HandlerID { get; set; }
        //单位ID
        public string DivisionID { get; set; }
        //单位名称
        public string DivisionName { get; set; }
        //轴数
        public string Axle { get; set; }
        public string Gps { get; set; }
        public string Ukey { get; set; }
        //销售类型
        public string SaleType { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        //二维码内容
        public string QrCodeText { get; set; }
        //毛重图片
        public string GrossPic { get; set; }
    }

    /// <summary>
    /// Coal bill (成交单) of a car plan sent to EEDS, filled by ToCoalBillEntity.
    /// </summary>
    public class CoalBillModel
    {
        //准入编码
        public string AccessCode { get; set; }
        //凭证号
        public string VoucherNo { get; set; }
        //车牌号
        public string VehiclePlate { get; set; }
        //订单号
        public string orderNo { get; set; }
        //客户名称
        public string CustomerName { get; set; }
        //商品名称
        public string ProductName { get; set; }
        //密文
        public string CipcherText { get; set; }
        //合同编码
        public string ContractCode { get; set; }
        //商品ID
        public string ProductID { get; set; }
        public string DriverName { get; set; }
        public string DriverPhone { get; set; }
    }
}
