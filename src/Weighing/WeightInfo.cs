using System;
using System.Collections.Generic;

namespace Weighing
{
    /// <summary>
    /// Weighing bill as shown and uploaded. Nothing here keeps NetWeight equal to GrossWeight minus
    /// Tare, so whoever sets the weights must keep them consistent; for example 30.5 gross and 12.0
    /// tare should give 18.5 net.
    /// </summary>
    public class WeightInfo
    {
        /// <summary>
        /// 项目名称
        /// </summary>
        private string _ProjectName;
        /// <summary>
        /// 项目编码
        /// </summary>
        private string _ProjectCode;
        /// <summary>
        /// 设备ID
        /// </summary>
        private string _DeviceID;
        /// <summary>
        /// 流水号
        /// </summary>
        private string _SerialNumber;
        /// <summary>
        /// 车牌号
        /// </summary>
        private string _CarNumber;
        /// <summary>
        /// 供应商名称
        /// </summary>
        private string _SupplierName;
        /// <summary>
        /// 物料名称
        /// </summary>
        private string _MaterialName;
        /// <summary>
        /// 品牌
        /// </summary>
        private string _Brand;
        /// <summary>
        /// 规格型号
        /// </summary>
        private string _Specifications;
        /// <summary>
        /// 毛重
        /// </summary>
        private decimal _GrossWeight;
        /// <summary>
        /// 皮重
        /// </summary>
        private decimal _Tare;
        /// <summary>
        /// 净重
        /// </summary>
        private decimal _NetWeight;
        /// <summary>
        /// 度量单位
        /// </summary>
        private string _Unit;
        /// <summary>
        /// 毛重时间
        /// </summary>
        private DateTime _GrossWeightTime;
        /// <summary>
        /// 皮重时间
        /// </summary>
        private DateTime _TareTime;
        /// <summary>
        /// 图片集合
        /// </summary>
        private List<ImgList> _ImgList;
        /// <summary>
        /// 备注
        /// </summary>
        private string _Remarks;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; }
        }
        /// <summary>
        /// 项目编码
        /// </summary>
        public string ProjectCode
        {
            get { return _ProjectCode; }
            set { _ProjectCode = value; }
        }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }
        /// <summary>
        /// 流水号
        /// </summary>
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string CarNumber
        {
            get { return _CarNumber; }
            set { _CarNumber = value; }
        }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName
        {
            get { return _SupplierName; }
            set { _SupplierName = value; }
        }
        /// <summary>
        /// 物料名称
        /// </summary>
        public string MaterialName
        {
            get { return _MaterialName; }
            set { _MaterialName = value; }
        }
        /// <summary>
        /// 品牌
        /// </summary>
        public string Brand
        {
            get { return _Brand; }
            set { _Brand = value; }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specifications
        {
            get { return _Specifications; }
            set { _Specifications = value; }
        }
        /// <summary>
        /// 毛重
        /// </summary>
        public decimal GrossWeight
        {
            // Decimal, not double, so weights keep their exact decimal digits through subtraction
            // and serialization.
            get { return _GrossWeight; }
            set { _GrossWeight = value; }
        }
        /// <summary>
        /// 皮重
        /// </summary>
        public decimal Tare
        {
            get { return _Tare; }
            set { _Tare = value; }
        }
        /// <summary>
        /// 净重
        /// </summary>
        public decimal NetWeight
        {
            get { return _NetWeight; }
            set { _NetWeight = value; }
        }
        /// <summary>
        /// 度量单位
        /// </summary>
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        /// <summary>
        /// 毛重时间
        /// </summary>
        public DateTime GrossWeightTime
        {
            // An unset time stays DateTime.MinValue rather than null, so a missing weighing time
            // cannot be told apart by null checks.
            get { return _GrossWeightTime; }
            set { _GrossWeightTime = value; }
        }
        /// <summary>
        /// 皮重时间
        /// </summary>
        public DateTime TareTime
        {
            get { return _TareTime; }
            set { _TareTime = value; }
        }
        /// <summary>
        /// 图片集合
        /// </summary>
        public List<ImgList> ImgList
        {
            // Starts as null, not an empty list; callers must create the list before adding
            // pictures.
            get { return _ImgList; }
            set { _ImgList = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
    }
    /// <summary>
    /// 称重完成后上传的数据实体类
    /// </summary>
    public class WeightInfoPicModel
    {
        /// <summary>
        /// 表名
        /// </summary>
        private string _PicTable;
        /// <summary>
        /// ID
        /// </summary>
        private string _Guid;
        /// <summary>
        /// 图片，格式为 base64
        /// </summary>
        private List<string> _Base64String;
        /// <summary>
        /// 图片名称
        /// </summary>
        private List<string> _PicName;
        public string PicTable { get => _PicTable; set => _PicTable = value; }
        /// <summary>
        /// Guid here is a string property and hides the System.Guid type inside this class, so code
        /// in this class must write System.Guid to reach that type.
        /// </summary>
        public string Guid { get => _Guid; set => _Guid = value; }
        public List<string> Base64String { get => _Base64String; set => _Base64String = value; }
        public List<string> PicName { get => _PicName; set => _PicName = value; }
    }
}
