/*
 * Records one payment tied to a weighing as a FreeSql entity in the WeightPayment table, derived
 * from BaseEntity. It keeps the business amounts, the parking amounts, a reduction and a total as
 * separate decimals and does no arithmetic on them, so they agree only if the writer computes them
 * consistently.
 */
using FreeSql.DataAnnotations;
using SydaDor.Common;
using System;

namespace SydaDor.Entity
{
    [Table(Name = "WeightPayment")]
    public class WeightPayment : BaseEntity
    {
        private Guid _id;
        private string _serial_Number;
        private decimal _payBusinessPrice;
        private decimal _weight;
        private decimal _payBusinessPaid;
        private decimal _payBusinessAmount;
        /// <summary>
        /// Nothing here derives PayParkingAmount from the price, ParkingPriceHours and Hours
        /// fields, or PayAmount from the other amounts; each holds whatever was stored.
        /// </summary>
        private decimal _payParkingPrice;
        private decimal _parkingPriceHours;
        private decimal _hours;
        private decimal _payParkingPaid;
        private decimal _payParkingAmount;
        private decimal _payReductionAmount;
        private decimal _payAmount;
        /// <summary>
        /// OperateDate is a non-nullable DateTime, so an unset value is DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _operateDate;
        private string _businessCrId;
        private string _parkingCrId;
        private string _paySerialNumber;
        private string _paymentType;
        /// <summary>
        /// The two status fields are plain ints with no meanings defined in this class, and both
        /// start at 0.
        /// </summary>
        private int _uploadStatus;
        private int _paidStatus;
        private string _car_serial;

        public WeightPayment() { }

        /// <summary>
        /// IsIdentity is false, so neither FreeSql nor the database generates this key. The
        /// constructor assigns none, so the caller must set a unique Guid before inserting, or rows
        /// collide on the primary key.
        /// </summary>
        [Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public Guid Id { get => _id; set => _id = value; }
        public string Serial_Number { get => _serial_Number; set => _serial_Number = value; }
        public decimal PayBusinessPrice { get => _payBusinessPrice; set => _payBusinessPrice = value; }
        public decimal Weight { get => _weight; set => _weight = value; }
        public decimal PayBusinessPaid { get => _payBusinessPaid; set => _payBusinessPaid = value; }
        public decimal PayBusinessAmount { get => _payBusinessAmount; set => _payBusinessAmount = value; }
        public decimal PayParkingPrice { get => _payParkingPrice; set => _payParkingPrice = value; }
        public decimal ParkingPriceHours { get => _parkingPriceHours; set => _parkingPriceHours = value; }
        public decimal Hours { get => _hours; set => _hours = value; }
        public decimal PayParkingPaid { get => _payParkingPaid; set => _payParkingPaid = value; }
        public decimal PayParkingAmount { get => _payParkingAmount; set => _payParkingAmount = value; }
        public decimal PayReductionAmount { get => _payReductionAmount; set => _payReductionAmount = value; }
        public decimal PayAmount { get => _payAmount; set => _payAmount = value; }
        public DateTime OperateDate { get => _operateDate; set => _operateDate = value; }
        public string BusinessCrId { get => _businessCrId; set => _businessCrId = value; }
        public string ParkingCrId { get => _parkingCrId; set => _parkingCrId = value; }
        /// <summary>
        /// paySerialNumber, uploadStatus and car_serial keep their lower-case names as written.
        /// </summary>
        public string paySerialNumber { get => _paySerialNumber; set => _paySerialNumber = value; }
        public string PaymentType { get => _paymentType; set => _paymentType = value; }
        public int uploadStatus { get => _uploadStatus; set => _uploadStatus = value; }
        public int PaidStatus { get => _paidStatus; set => _paidStatus = value; }
        public string car_serial { get => _car_serial; set => _car_serial = value; }
    }
}
