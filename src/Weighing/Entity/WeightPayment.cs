/*
 * Defines the stored payment record for a weighing and a flat request model for a business-fee
 * charge. WeightPaymentEntity is marked ExplicitColumns, and transactionId, parkingId,
 * PaymentOrder and Remarks carry no Column attribute, so unlike the other members they are not
 * tied to a column name. Create gives a new record its GUID key and payment time, while Modify
 * sets the key from the value passed in.
 */
using System;
using Weighing.Comm;
using Newtonsoft.Json;

namespace Weighing.Entity
{
    [Table("WeightPayment")]
    [PrimaryKey("Id", AutoIncrement = false)]
    [ExplicitColumns]
    public class WeightPaymentEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string id;
        [Column("Id")]
        public string Id { get => id; set => id = value; }
        
        private string serial_Number;
        [Column("Serial_Number")]
        public string Serial_Number { get => serial_Number; set => serial_Number = value; }
        
        private string carNo;
        [Column("CarNo")]
        public string CarNo { get => carNo; set => carNo = value; }

        /// <summary>
        /// 收费标准价格
        /// </summary>
        private decimal? payBusinessPrice;
        /// <summary>
        /// Prices, weights, hours and amounts are decimal?, so a column can stay null, which is a
        /// separate state from zero.
        /// </summary>
        [Column("PayBusinessPrice")]
        public decimal? PayBusinessPrice { get => payBusinessPrice; set => payBusinessPrice = value; }
        
        /// <summary>
        /// 计费依据重量
        /// </summary>
        private decimal? weight;
        [Column("Weight")]
        public decimal? Weight { get => weight; set => weight = value; }
        
        /// <summary>
        /// 经营费用（合计金额）
        /// </summary>
        private decimal? payBusinessAmount;
        [Column("PayBusinessAmount")]
        public decimal? PayBusinessAmount { get => payBusinessAmount; set => payBusinessAmount = value; }
        
        /// <summary>
        /// 实缴经营费用
        /// </summary>
        private decimal? payBusinessPaid;
        [Column("PayBusinessPaid")]
        public decimal? PayBusinessPaid { get => payBusinessPaid; set => payBusinessPaid = value; }

        /// <summary>
        /// 停车收费标准
        /// </summary>
        private decimal? payParkingPrice;
        [Column("PayParkingPrice")]
        public decimal? PayParkingPrice { get => payParkingPrice; set => payParkingPrice = value; }
        
        /// <summary>
        /// 停车计费小时
        /// </summary>
        private decimal? parkingPriceHours;
        [Column("ParkingPriceHours")]
        public decimal? ParkingPriceHours { get => parkingPriceHours; set => parkingPriceHours = value; }
        
        /// <summary>
        /// 停车时长
        /// </summary>
        private decimal? hours;
        [Column("Hours")]
        public decimal? Hours { get => hours; set => hours = value; }
        
        /// <summary>
        /// 停车费用
        /// </summary>
        private decimal? payParkingAmount;
        [Column("PayParkingAmount")]
        public decimal? PayParkingAmount { get => payParkingAmount; set => payParkingAmount = value; }
        
        /// <summary>
        /// 实缴停车费用
        /// </summary>
        private decimal? payParkingPaid;
        [Column("PayParkingPaid")]
        public decimal? PayParkingPaid { get => payParkingPaid; set => payParkingPaid = value; }
        
        /// <summary>
        /// 减免费用小计
        /// </summary>
        private decimal? payReductionAmount;
        [Column("PayReductionAmount")]
        public decimal? PayReductionAmount { get => payReductionAmount; set => payReductionAmount = value; }
        
        /// <summary>
        /// 实缴合计费用
        /// </summary>
        private decimal? payAmount;
        [Column("PayAmount")]
        public decimal? PayAmount { get => payAmount; set => payAmount = value; }
        
        /// <summary>
        /// 收款时间
        /// </summary>
        private DateTime? operateDate;
        [Column("OperateDate")]
        public DateTime? OperateDate { get => operateDate; set => operateDate = value; }
        
        /// <summary>
        /// 停车正常优惠次数
        /// </summary>
        private string parkingCrId;
        [Column("ParkingCrId")]
        public string ParkingCrId { get => parkingCrId; set => parkingCrId = value; }
        
        /// <summary>
        /// 经营正常优惠次数
        /// </summary>
        private string businessCrId;
        [Column("BusinessCrId")]
        public string BusinessCrId { get => businessCrId; set => businessCrId = value; }

        private string _paySerialNumber;
        [Column("paySerialNumber")]
        public string paySerialNumber { get => _paySerialNumber; set => _paySerialNumber = value; }
        
        /// <summary>
        /// 上传状态（1已上传，0未上传，上传失败）
        /// </summary>
        private int? _uploadStatus;
        /// <summary>
        /// Being nullable, uploadStatus can also be null, a state beyond the 1 and 0 listed above.
        /// </summary>
        [Column("uploadStatus")]
        public int? uploadStatus { get => _uploadStatus; set => _uploadStatus = value; }

        private string paymentType;
        [Column("PaymentType")]
        public string PaymentType { get => paymentType; set => paymentType = value; }
        
        /// <summary>
        /// 车辆上传时间
        /// </summary>
        private string _uploadTime;
        /// <summary>
        /// uploadTime is text, while OperateDate is a DateTime?, so the two cannot be compared
        /// without a conversion.
        /// </summary>
        [Column("uploadTime")]
        public string uploadTime { get => _uploadTime; set => _uploadTime = value; }
        
        /// <summary>
        /// 缴费连接状态(0未缴费1已缴费2已退款）
        /// </summary>
        private int? paidStatus;
        /// <summary>
        /// PaidStatus can also be null, in addition to the listed 0, 1 and 2.
        /// </summary>
        [Column("PaidStatus")]
        public int? PaidStatus { get => paidStatus; set => paidStatus = value; }

        /// <summary>
        /// 缴费交易流水号
        /// </summary>
        public string transactionId { get; set; }
        
        /// <summary>
        /// 支付宝停车场ID
        /// </summary>
        public string parkingId { get; set; }

        /// <summary>
        /// 支付宝支付订单
        /// </summary>
        public string PaymentOrder { get; set; }
        
        public string Remarks { get; set; }

        /// <summary>
        /// Create replaces any existing Id with a new GUID string and sets OperateDate to local
        /// time as a DateTime value rather than as text.
        /// </summary>
        public override void Create()
        {
            this.Id = Guid.NewGuid().ToString();
            this.OperateDate = DateTime.Now;
        }

        /// <summary>
        /// keyValue is dynamic, so the assignment to the string Id is bound at run time. A string
        /// key is stored as given, and null clears Id. A key such as an int has no implicit
        /// conversion to string, so it throws a runtime binder exception instead of failing at
        /// compile time. This method does not touch OperateDate.
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            this.Id = keyValue;
        }
    }

    /// <summary>
    /// All of its decimal and long members are non-nullable, so any field left unset reads as 0 and
    /// cannot be told apart from a real zero.
    /// </summary>
    public class WeightPaymentModel
    {
        public string serial_number { get; set; }           // 出厂序号
        public string car_number { get; set; }                  // 车牌号
        public decimal price { get; set; }                  // 经营费标准
        public decimal weight { get; set; }                 // 经营费计费重量
        public decimal amount { get; set; }                 // 经营费金额
        /// <summary>
        /// The paymentCode property stays null when it is not set, which the comment beside it
        /// allows for a zero amount.
        /// </summary>
        public string paymentCode { get; set; }             // 用户付款码，支付金额为零时可不传
        public string stationId { get; set; }                // 无人干预设备号
        public string laneNum { get; set; }                 // 过磅室设备号
        public long timestamp { get; set; }                 // 签名时间戳
    }
}
