namespace Customize.德高
{
    #region 取重量使用
    /// <summary>
    ///  承接上述  上传的 重量信息
    /// </summary>
    public class DGWeight
    {
   
        #region Model
        private string _facilityId;
        public string FacilityId
        {
            set { _facilityId = value; }
            get { return _facilityId; }
        }

        /// <summary>
        /// 磅房编号
        /// </summary>
        private string _facilityNumber;
        /// <summary>
        /// The facility number is stored separately from FacilityId, and neither is derived from
        /// the other.
        /// </summary>
        public string FacilityNumber
        {
            set { _facilityNumber = value; }
            get { return _facilityNumber; }
        }

        /// <summary>
        /// 资源单号
        /// </summary>
        private string _resNumber;
        public string ResNumber
        {
            set { _resNumber = value; }
            get { return _resNumber; }
        }

        /// <summary>
        /// 业务类型
        /// </summary>
        private string _bizType;
        public string BizType
        {
            set { _bizType = value; }
            get { return _bizType; }
        }

        /// <summary>
        /// 称重类型
        /// </summary>
        private string _datType;
        /// <summary>
        /// The weighing type is a separate field from BizType, and both are free strings.
        /// </summary>
        public string DatType
        {
            set { _datType = value; }
            get { return _datType; }
        }

        /// <summary>
        /// 车号
        /// </summary>
        private string _truckNumber;
        public string TruckNumber
        {
            set { _truckNumber = value; }
            get { return _truckNumber; }
        }

        /// <summary>
        /// 过磅器编号
        /// </summary>
        private string _loadometerNumber;
        /// <summary>
        /// This property name starts with a lower-case letter, unlike its neighbours. Any
        /// name-based mapping sees it exactly as written.
        /// </summary>
        public string loadometerNumber
        {
            set { _loadometerNumber = value; }
            get { return _loadometerNumber; }
        }

        /// <summary>
        /// 称重单号
        /// </summary>

        private string _weighedNumber;
        public string WeighedNumber
        {
            set { _weighedNumber = value; }
            get { return _weighedNumber; }
        }

        /// <summary>
        /// 毛重
        /// </summary>
        private decimal _grossWeight;
        public decimal GrossWeight
        {
            set { _grossWeight = value; }
            get { return _grossWeight; }
        }

        /// <summary>
        /// 皮重
        /// </summary>
        private decimal _tareWeight;
        public decimal TareWeight
        {
            set { _tareWeight = value; }
            get { return _tareWeight; }
        }

        /// <summary>
        /// 净重
        /// </summary>
        private decimal _netWeight;
        /// <summary>
        /// The net weight is stored on its own and is never computed from gross minus tare here.
        /// Example: gross 30 and tare 12 may still arrive with any net value.
        /// </summary>
        public decimal NetWeight
        {
            set { _netWeight = value; }
            get { return _netWeight; }
        }

        /// <summary>
        /// 称重状态
        /// </summary>
        private string _weighedType;
        /// <summary>
        /// The weighing status is free text with no fixed set of values here.
        /// </summary>
        public string WeighedType
        {
            set { _weighedType = value; }
            get { return _weighedType; }
        }
        private string _weighedGrossWeightTime;
        /// <summary>
        /// 称毛重时间
        /// </summary>
        public string WeighedGrossWeightTime
        {
            // Weighing times are kept as strings and never parsed, so a bad format passes through
            // unchecked.
            set { _weighedGrossWeightTime = value; }
            get { return _weighedGrossWeightTime; }
        }
        private string _weighedTareWeightTime;
        /// <summary>
        /// 称皮重时间
        /// </summary>
        public string WeighedTareWeightTime
        {
            set { _weighedTareWeightTime = value; }
            get { return _weighedTareWeightTime; }
        }
        #endregion Model
    }

    #endregion
}
