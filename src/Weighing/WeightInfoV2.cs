using System;

namespace Weighing
{
    /// <summary>
    /// 称重表
    /// </summary>
    public class WeightInfoV2
    {
        /// <summary>
        /// 称重表GUID
        /// </summary>
        private string _BillGuid;
        /// <summary>
        /// 业务ID
        /// </summary>
        private long _PhId;
        /// <summary>
        /// 业务流水号
        /// </summary>
        private string _Billno;
        /// <summary>
        /// 车牌号
        /// </summary>
        private string _PlateNumber;
        /// <summary>
        /// 入磅过磅点
        /// </summary>
        private long _PhidPc;
        /// <summary>
        /// 入磅时间
        /// </summary>
        private DateTime _EnterWeightTime;
        /// <summary>
        /// 入磅人
        /// </summary>
        private long _PhidEnterWeighter;
        /// <summary>
        /// 出磅时间
        /// </summary>
        private DateTime _ExitWeightTime;
        /// <summary>
        /// 出磅人
        /// </summary>
        private long _PhidExitWeighter;
        /// <summary>
        /// 入磅值
        /// </summary>
        private Nullable<decimal> _EnterWeightValue;
        /// <summary>
        /// 出磅值
        /// </summary>
        private Nullable<decimal> _ExitWeightValue;
        /// <summary>
        /// 运单类型
        /// </summary>
        private string _BillType;
        /// <summary>
        /// 车辆类型
        /// </summary>
        private long _PhidVehicleType;
        /// <summary>
        /// 驾驶员
        /// </summary>
        private string _Driver;
        /// <summary>
        /// 打印编号
        /// </summary>
        private string _PrintNo;
        /// <summary>
        /// 打印次数
        /// </summary>
        private int _PrintCount;
        /// <summary>
        /// 供应商ID
        /// </summary>
        private long _PhidSupplier;
        /// <summary>
        /// 企业
        /// </summary>
        private long _PhidEnterprise;
        /// <summary>
        /// 项目
        /// </summary>
        private long _PhidWbs;
        /// <summary>
        /// 运单数量
        /// </summary>
        private decimal _WaybillQty;
        /// <summary>
        /// 运单重量
        /// </summary>
        private decimal _WaybillWeight;
        /// <summary>
        /// 实际计量重量
        /// </summary>
        private decimal _ActualWeight;
        /// <summary>
        /// 抹零数量
        /// </summary>
        private Nullable<decimal> _OffsetQty;
        /// <summary>
        /// 状态
        /// </summary>
        private int _State;
        /// <summary>
        /// 备注
        /// </summary>
        private string _Remark;
        /// <summary>
        /// 装卸距离
        /// </summary>
        private string _LoadDistance;
        /// <summary>
        /// 其他信息
        /// </summary>
        private string _OtherInfo;
        /// <summary>
        /// 录入方式
        /// </summary>
        private string _InputType;
        /// <summary>
        /// 关联入磅单
        /// </summary>
        private long _PhidRelid;
        /// <summary>
        /// 关联入磅单Item
        /// </summary>
        private long _PhidReldid;
        /// <summary>
        /// 磅房
        /// </summary>
        private int _IsStorage;
        /// <summary>
        /// 生产地
        /// </summary>
        private long _PhidWeighbridge;
        /// <summary>
        /// 目的送货企业
        /// </summary>
        private long _PhidDestinationEnterprise;
        /// <summary>
        /// 外部承运商
        /// </summary>
        private long _PhidTransporter;
        /// <summary>
        /// 业务类型
        /// </summary>
        private string _BusiType;
        /// <summary>
        /// 收货地址
        /// </summary>
        private string _ReveiveAddress;
        /// <summary>
        /// 发货地址
        /// </summary>
        private string _SendAddress;
        /// <summary>
        /// 目的地址
        /// </summary>
        private string _GoalAddress;
        /// <summary>
        /// 反结算WBS
        /// </summary>
        private long _PhidResbs;
        /// <summary>
        /// 物料
        /// </summary>
        private long _PhidItemData;
        /// <summary>
        /// 物料单价
        /// </summary>
        private decimal _ItemUnitPrice;
        /// <summary>
        /// 运单价 
        /// </summary>
        private decimal _WaybillUnitPrice;
        /// <summary>
        /// 温度
        /// </summary>
        private decimal _ItemTemperature;
        /// <summary>
        /// 使用部位
        /// </summary>
        private string _UsePosition;
        /// <summary>
        /// 开单小组
        /// </summary>
        private long _PhidTeamGr;
        /// <summary>
        /// 催办单
        /// </summary>
        private long _PhidPoUrgeD;
        /// <summary>
        /// 混凝土砂浆的含水率
        /// </summary>
        private decimal _Ratio;
        /// <summary>
        /// 称重表GUID
        /// </summary>
        public string BillGuid
        {
            get { return _BillGuid; }
            set { _BillGuid = value; }
        }
        /// <summary>
        /// 业务ID
        /// </summary>
        public long PhId
        {
            get { return _PhId; }
            set { _PhId = value; }
        }
        /// <summary>
        /// 业务流水号
        /// </summary>
        public string Billno
        {
            get { return _Billno; }
            set { _Billno = value; }
        }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber
        {
            get { return _PlateNumber; }
            set { _PlateNumber = value; }
        }
        /// <summary>
        /// 入磅过磅点
        /// </summary>
        public long PhidPc
        {
            get { return _PhidPc; }
            set { _PhidPc = value; }
        }
        /// <summary>
        /// 入磅时间
        /// </summary>
        public DateTime EnterWeightTime
        {
            get { return _EnterWeightTime; }
            set { _EnterWeightTime = value; }
        }
        /// <summary>
        /// 入磅人
        /// </summary>
        public long PhidEnterWeighter
        {
            get { return _PhidEnterWeighter; }
            set { _PhidEnterWeighter = value; }
        }
        /// <summary>
        /// 出磅时间
        /// </summary>
        public DateTime ExitWeightTime
        {
            get { return _ExitWeightTime; }
            set { _ExitWeightTime = value; }
        }
        /// <summary>
        /// 出磅人
        /// </summary>
        public long PhidExitWeighter
        {
            get { return _PhidExitWeighter; }
            set { _PhidExitWeighter = value; }
        }
        /// <summary>
        /// 入磅值
        /// </summary>
        public Nullable<decimal> EnterWeightValue
        {
            // Nullable so a bill weighed only on entry can hold no exit value yet, instead of a
            // misleading zero.
            get { return _EnterWeightValue; }
            set { _EnterWeightValue = value; }
        }
        /// <summary>
        /// 出磅值
        /// </summary>
        public Nullable<decimal> ExitWeightValue
        {
            // Stays null until the truck is weighed on exit; code that reads it must handle null
            // before any subtraction.
            get { return _ExitWeightValue; }
            set { _ExitWeightValue = value; }
        }
        /// <summary>
        /// 运单类型
        /// </summary>
        public string BillType
        {
            get { return _BillType; }
            set { _BillType = value; }
        }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public long PhidVehicleType
        {
            get { return _PhidVehicleType; }
            set { _PhidVehicleType = value; }
        }
        /// <summary>
        /// 驾驶员
        /// </summary>
        public string Driver
        {
            get { return _Driver; }
            set { _Driver = value; }
        }
        /// <summary>
        /// 打印编号
        /// </summary>
        public string PrintNo
        {
            get { return _PrintNo; }
            set { _PrintNo = value; }
        }
        /// <summary>
        /// 打印次数
        /// </summary>
        public int PrintCount
        {
            // A plain int with no guard, so incrementing it is left to the caller.
            get { return _PrintCount; }
            set { _PrintCount = value; }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public long PhidSupplier
        {
            get { return _PhidSupplier; }
            set { _PhidSupplier = value; }
        }
        /// <summary>
        /// 企业
        /// </summary>
        public long PhidEnterprise
        {
            get { return _PhidEnterprise; }
            set { _PhidEnterprise = value; }
        }
        /// <summary>
        /// 项目
        /// </summary>
        public long PhidWbs
        {
            get { return _PhidWbs; }
            set { _PhidWbs = value; }
        }
        /// <summary>
        /// 运单数量
        /// </summary>
        public decimal WaybillQty
        {
            get { return _WaybillQty; }
            set { _WaybillQty = value; }
        }
        /// <summary>
        /// 运单重量
        /// </summary>
        public decimal WaybillWeight
        {
            get { return _WaybillWeight; }
            set { _WaybillWeight = value; }
        }
        /// <summary>
        /// 实际计量重量
        /// </summary>
        public decimal ActualWeight
        {
            get { return _ActualWeight; }
            set { _ActualWeight = value; }
        }
        /// <summary>
        /// 抹零数量
        /// </summary>
        public Nullable<decimal> OffsetQty
        {
            // Nullable, unlike the other quantities, so "no offset applied" stays distinct from an
            // offset of zero.
            get { return _OffsetQty; }
            set { _OffsetQty = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int State
        {
            // Stored as a bare int; its meanings are not defined in this class.
            get { return _State; }
            set { _State = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
        /// <summary>
        /// 装卸距离
        /// </summary>
        public string LoadDistance
        {
            get { return _LoadDistance; }
            set { _LoadDistance = value; }
        }
        /// <summary>
        /// 其他信息
        /// </summary>
        public string OtherInfo
        {
            get { return _OtherInfo; }
            set { _OtherInfo = value; }
        }
        /// <summary>
        /// 录入方式
        /// </summary>
        public string InputType
        {
            get { return _InputType; }
            set { _InputType = value; }
        }
        /// <summary>
        /// 关联入磅单
        /// </summary>
        public long PhidRelid
        {
            // Zero when the bill has no linked entry bill, since long defaults to zero.
            get { return _PhidRelid; }
            set { _PhidRelid = value; }
        }
        /// <summary>
        /// 关联入磅单Item
        /// </summary>
        public long PhidReldid
        {
            get { return _PhidReldid; }
            set { _PhidReldid = value; }
        }
        /// <summary>
        /// 磅房
        /// </summary>
        public int IsStorage
        {
            // Despite the Is prefix this is an int, not a bool, so values other than 0 and 1 are
            // possible.
            get { return _IsStorage; }
            set { _IsStorage = value; }
        }
        /// <summary>
        /// 生产地
        /// </summary>
        public long PhidWeighbridge
        {
            get { return _PhidWeighbridge; }
            set { _PhidWeighbridge = value; }
        }
        /// <summary>
        /// 目的送货企业
        /// </summary>
        public long PhidDestinationEnterprise
        {
            get { return _PhidDestinationEnterprise; }
            set { _PhidDestinationEnterprise = value; }
        }
        /// <summary>
        /// 外部承运商
        /// </summary>
        public long PhidTransporter
        {
            get { return _PhidTransporter; }
            set { _PhidTransporter = value; }
        }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusiType
        {
            get { return _BusiType; }
            set { _BusiType = value; }
        }
        /// <summary>
        /// 收货地址
        /// </summary>
        public string ReveiveAddress
        {
            get { return _ReveiveAddress; }
            set { _ReveiveAddress = value; }
        }
        /// <summary>
        /// 发货地址
        /// </summary>
        public string SendAddress
        {
            get { return _SendAddress; }
            set { _SendAddress = value; }
        }
        /// <summary>
        /// 目的地址
        /// </summary>
        public string GoalAddress
        {
            get { return _GoalAddress; }
            set { _GoalAddress = value; }
        }
        /// <summary>
        /// 反结算WBS
        /// </summary>
        public long PhidResbs
        {
            get { return _PhidResbs; }
            set { _PhidResbs = value; }
        }
        /// <summary>
        /// 物料
        /// </summary>
        public long PhidItemData
        {
            get { return _PhidItemData; }
            set { _PhidItemData = value; }
        }
        /// <summary>
        /// 物料单价
        /// </summary>
        public decimal ItemUnitPrice
        {
            get { return _ItemUnitPrice; }
            set { _ItemUnitPrice = value; }
        }
        /// <summary>
        /// 运单价 
        /// </summary>
        public decimal WaybillUnitPrice
        {
            get { return _WaybillUnitPrice; }
            set { _WaybillUnitPrice = value; }
        }
        /// <summary>
        /// 温度
        /// </summary>
        public decimal ItemTemperature
        {
            get { return _ItemTemperature; }
            set { _ItemTemperature = value; }
        }
        /// <summary>
        /// 使用部位
        /// </summary>
        public string UsePosition
        {
            get { return _UsePosition; }
            set { _UsePosition = value; }
        }
        /// <summary>
        /// 开单小组
        /// </summary>
        public long PhidTeamGr
        {
            get { return _PhidTeamGr; }
            set { _PhidTeamGr = value; }
        }
        /// <summary>
        /// 催办单
        /// </summary>
        public long PhidPoUrgeD
        {
            get { return _PhidPoUrgeD; }
            set { _PhidPoUrgeD = value; }
        }
        /// <summary>
        /// 混凝土砂浆的含水率
        /// </summary>
        public decimal Ratio
        {
            // Decimal with no range check; the scale it uses, fraction or percent, is not fixed
            // here.
            get { return _Ratio; }
            set { _Ratio = value; }
        }
    }
}
