/*
 * Upload payload that Post serializes to JSON for the weighing upload API. ToWbData fills every
 * field from a weighing record except keyId and secret, which UploadWeightData sets from the
 * configured options. The three weights are floats: in tonnes when the record's unit is KG,
 * otherwise in the record's own unit.
 */
namespace Customize.seltelio
{
    public class WbData
    {
        // 密钥id

        private string _keyId;

        // 秘钥

        private string _secret;

        // 日期

        private string _recordDate;

        // 时间

        private string _recordTime;

        // 车牌号

        private string _vehicleNo;

        // IC卡号

        private string _icNo;

        // 来源区代码

        private string _sourceDistrictCode;

        // 来源区名称

        private string _sourceDistrict;

        // 来料街道代码

        private string _sourceStreetCode;

        // 来料街道名称

        private string _sourceStreet;

        // 物流公司代码

        private string _transportCompanyCode;

        // 物流公司名称

        private string _transportCompany;

        // 入厂时间

        private string _inplantTime;

        // 入厂重量

        private float _inplantWeight;

        // 出厂时间

        private string _outplantTime;

        // 出厂重量

        private float _outplantWeight;

        // 垃圾净重

        private float _garbageNetWeight;

        // 称重工厂号码

        private string _plantCode;

        // 称重工厂名称

        private string _plantName;

        // 单据号

        private string _recordID;

        // 垃圾类别
        private string _garbageType;

        /// <summary>
        /// Set from ElleBex.ApiKeyId just before posting.
        /// </summary>
        public string keyId
        {
            get => _keyId;
            set => _keyId = value;
        }

        /// <summary>
        /// Sent unmasked; Post replaces its text with *** only in the trace log.
        /// </summary>
        public string secret
        {
            get => _secret;
            set => _secret = value;
        }

        /// <summary>
        /// 正式日期
        /// </summary>
        public string recordDate
        {
            // Copied from weighing_time, the same value that recordTime receives.
            get => _recordDate;
            set => _recordDate = value;
        }

        /// <summary>
        /// 正式时间
        /// </summary>
        public string recordTime
        {
            // Also copied from weighing_time; it is not split into separate date and time parts.
            get => _recordTime;
            set => _recordTime = value;
        }

        /// <summary>
        /// 正式抄写车牌号
        /// </summary>
        public string vehicleNo
        {
            // From car_number.
            get => _vehicleNo;
            set => _vehicleNo = value;
        }

        /// <summary>
        /// 卡号
        /// </summary>
        public string icNo
        {
            // From card_id.
            get => _icNo;
            set => _icNo = value;
        }

        /// <summary>
        /// From memo10; the district, street, transport company and plant fields map to memo10
        /// through memo17 in declaration order.
        /// </summary>
        public string sourceDistrictCode
        {
            get => _sourceDistrictCode;
            set => _sourceDistrictCode = value;
        }

        public string sourceDistrict
        {
            get => _sourceDistrict;
            set => _sourceDistrict = value;
        }

        public string sourceStreetCode
        {
            get => _sourceStreetCode;
            set => _sourceStreetCode = value;
        }

        public string sourceStreet
        {
            get => _sourceStreet;
            set => _sourceStreet = value;
        }

        public string transportCompanyCode
        {
            get => _transportCompanyCode;
            set => _transportCompanyCode = value;
        }

        public string transportCompany
        {
            get => _transportCompany;
            set => _transportCompany = value;
        }

        /// <summary>
        /// 入厂时间
        /// </summary>
        public string inplantTime
        {
            // From first_weighing_time.
            get => _inplantTime;
            set => _inplantTime = value;
        }

        /// <summary>
        /// 入厂重量
        /// </summary>
        public float inplantWeight
        {
            // From first_weight_value, or gross_weight when that is null; for example 18000 with
            // unit KG becomes 18.
            get => _inplantWeight;
            set => _inplantWeight = value;
        }

        /// <summary>
        /// 出厂时间
        /// </summary>
        public string outplantTime
        {
            // From second_weighing_time.
            get => _outplantTime;
            set => _outplantTime = value;
        }

        /// <summary>
        /// 出厂重量
        /// </summary>
        public float outplantWeight
        {
            // From second_weight_value, falling back to tare_weight, and scaled the same way.
            get => _outplantWeight;
            set => _outplantWeight = value;
        }

        /// <summary>
        /// 垃圾净重
        /// </summary>
        public float garbageNetWeight
        {
            // From net_weight; UploadWeightData only sends records whose net weight is above zero.
            get => _garbageNetWeight;
            set => _garbageNetWeight = value;
        }

        /// <summary>
        /// 工厂号码
        /// </summary>

        public string plantCode
        {
            // From memo16; plantName comes from memo17.
            get => _plantCode;
            set => _plantCode = value;
        }

        /// <summary>
        /// 工厂名
        /// </summary>

        public string plantName
        {
            get => _plantName;
            set => _plantName = value;
        }

        /// <summary>
        /// 单据号
        /// </summary>
        public string recordID
        {
            // From serial_number, the same key UploadWeightData loaded the record by.
            get => _recordID;
            set => _recordID = value;
        }

        /// <summary>
        /// From memo9.
        /// </summary>
        public string garbageType
        {
            get => _garbageType;
            set => _garbageType = value;
        }
    }
}
