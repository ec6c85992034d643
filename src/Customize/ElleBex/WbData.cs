namespace Customize.ElleBex
{
    /// <summary>
    /// 称重数据
    /// </summary>
    public class WbData
    {
        /// <summary>
        /// 通讯密钥id，此处并不是公司的域名，需要在环境界面自行设置跟平台对应的id
        /// </summary>
        public string keyId { get; set; }

        /// <summary>
        /// 通讯密钥
        /// </summary>
        public string secret { get; set; }

        /// <summary>
        /// 进场日期(軋磅日期)
        /// </summary>
        public string recordDate { get; set; }

        /// <summary>
        /// 进场时间(皮重时间)
        /// </summary>
        public string recordTime { get; set; }

        /// <summary>
        /// 车牌号码
        /// </summary>
        public string vehicleNo { get; set; }

        /// <summary>
        /// 身份证号码
        /// </summary>
        public string icNo { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string sourceDistrictCode { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string sourceDistrict { get; set; }

        /// <summary>
        /// 街道编码
        /// </summary>
        public string sourceStreetCode { get; set; }

        /// <summary>
        /// 街道名称
        /// </summary>
        public string sourceStreet { get; set; }

        /// <summary>
        /// 转运公司(收运公司)编码
        /// </summary>
        public string transportCompanyCode { get; set; }

        /// <summary>
        /// 转运公司(收运公司)
        /// <b> 必填*</b>
        /// </summary>
        public string transportCompany { get; set; }

        /// <summary>
        /// 进场时间(皮重时间)
        /// <b> 必填*</b>
        /// </summary>
        public string inplantTime { get; set; }

        /// <summary>
        /// 进场质量(皮重重量)
        /// <b> 必填*</b>
        /// </summary>
        public float  inplantWeight { get; set; }

        /// <summary>
        /// 出场时间(过磅时间)
        /// </summary>
        public string outplantTime { get; set; }

        /// <summary>
        /// 出场质量(过磅重量)
        /// </summary>
        public float outplantWeight { get; set; }

        /// <summary>
        /// 垃圾搬动净重(过磅净重)
        /// </summary>
        public float garbageNetWeight { get; set; }

        /// <summary>
        /// 设施编码
        /// </summary>
        public string plantCode { get; set; }

        /// <summary>
        /// 设施名称
        /// <b> 必填*</b>
        /// </summary>
        public string plantName { get; set; }

        /// <summary>
        /// 称重记录编号(票据编号)
        /// <b> 必填*</b>
        /// </summary>
        public string recordID { get; set; }

        /// <summary>
        /// 垃圾种类(客户/货名名称)
        /// <b> 必填*</b>
        /// </summary>
        public string garbageType { get; set; }
    }
}
