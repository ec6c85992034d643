using System;
using System.ComponentModel.DataAnnotations;
using SydaDor.Common;
using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    /// <summary>
    /// Holds one weighing record. The string id is the key and IsIdentity is false, so the caller
    /// must supply a unique value of at most fifty characters before insert. Weights, price, money,
    /// coefficient, capacity and the fees are nullable decimals, and null means the value is not
    /// yet known, which is a different thing from zero. Nothing here derives one weight from
    /// another, so net_weight and actual_weight are stored exactly as assigned. Every weighing and
    /// update time is text, so sorting or comparing by them works on strings. The is_upload flags
    /// and the upload state codes are nullable, and null differs from false or zero. data_status is
    /// a string even though DataStatusEnum exists, so the code that writes it decides which text
    /// form is stored. replenishment_number is a plain int, so rows that never set it read zero.
    /// </summary>
    [Table(Name = "weight_information")]
    public class weight_information : BaseEntity
    {
        #region 实体成员

        /// <summary>
        /// Must be assigned by the caller. StringLength 50 limits the column when FreeSql syncs the
        /// structure.
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = false, StringLength = 50)]
        public string id { get; set; }
        /// <summary>
        /// serialNumber
        /// </summary>
        public string serial_number { get; set; }
        /// <summary>
        /// entranceGuardNo
        /// </summary>
        public string entranceGuardNo { get; set; }
        /// <summary>
        /// stationId
        /// </summary>
        public string stationid { get; set; }
        /// <summary>
        /// stationName
        /// </summary>
        public string stationname { get; set; }
        /// <summary>
        /// carNumber
        /// </summary>
        public string car_number { get; set; }
        /// <summary>
        /// vehicleIdentification
        /// </summary>
        public string vin_number { get; set; }
        /// <summary>
        /// poundType
        /// </summary>
        public string pound_type { get; set; }
        /// <summary>
        /// shipper
        /// </summary>
        public string consigner { get; set; }
        /// <summary>
        /// receiver
        /// </summary>
        public string consignee { get; set; }
        /// <summary>
        /// variety
        /// </summary>
        public string variety { get; set; }
        /// <summary>
        /// specification
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// roughWeight
        /// </summary>
        public decimal? gross_weight { get; set; }
        /// <summary>
        /// tareWeight
        /// </summary>
        public decimal? tare_weight { get; set; }
        /// <summary>
        /// netWeight
        /// </summary>
        public decimal? net_weight { get; set; }
        /// <summary>
        /// deductionWeight
        /// </summary>
        public decimal? deduction_weight { get; set; }
        /// <summary>
        /// actualWeight
        /// </summary>
        public decimal? actual_weight { get; set; }
        /// <summary>
        /// price
        /// </summary>
        public decimal? price { get; set; }
        /// <summary>
        /// money
        /// </summary>
        public decimal? money { get; set; }
        /// <summary>
        /// validCoefficient
        /// </summary>
        public decimal? coefficient { get; set; }
        /// <summary>
        /// installedCapacity
        /// </summary>
        public decimal? capacity { get; set; }
        /// <summary>
        /// serviceCost
        /// </summary>
        public decimal? weighing_charges { get; set; }
        /// <summary>
        /// roughWeighman
        /// </summary>
        public string gross_weighman { get; set; }
        /// <summary>
        /// tareWeighman
        /// </summary>
        public string tare_weighman { get; set; }
        /// <summary>
        /// roughPoundNumber
        /// </summary>
        public string gross_pound_number { get; set; }
        /// <summary>
        /// tarePoundNumber
        /// </summary>
        public string tare_pound_number { get; set; }
        /// <summary>
        /// grossWeightTime
        /// </summary>
        public string gross_weight_time { get; set; }
        /// <summary>
        /// tareWeightTime
        /// </summary>
        public string tare_weight_time { get; set; }
        /// <summary>
        /// firstWeighingTime
        /// </summary>
        public string first_weighing_time { get; set; }
        /// <summary>
        /// secondWeighingTime
        /// </summary>
        public string second_weighing_time { get; set; }
        /// <summary>
        /// weighingTime
        /// </summary>
        public string weighing_time { get; set; }
        /// <summary>
        /// updateUser
        /// </summary>
        public string update_user { get; set; }
        /// <summary>
        /// updateTime
        /// </summary>
        public string update_time { get; set; }
        /// <summary>
        /// remark
        /// </summary>
        public string remarks { get; set; }
        /// <summary>
        /// printTimes
        /// </summary>
        public Int32? times_of_prints { get; set; }
        /// <summary>
        /// isUpload
        /// </summary>
        public bool? is_upload { get; set; }
        /// <summary>
        /// isUpload2
        /// </summary>
        public bool? is_upload2 { get; set; }
        /// <summary>
        /// isUpload3
        /// </summary>
        public bool? is_upload3 { get; set; }
        /// <summary>
        /// isUploadCloud
        /// </summary>
        public bool? is_upload_cloud { get; set; }
        /// <summary>
        /// dataStatus
        /// </summary>
        public string data_status { get; set; }
        /// <summary>
        /// memo1
        /// </summary>
        public string memo1 { get; set; }
        /// <summary>
        /// memo2
        /// </summary>
        public string memo2 { get; set; }
        /// <summary>
        /// memo3
        /// </summary>
        public string memo3 { get; set; }
        /// <summary>
        /// memo4
        /// </summary>
        public string memo4 { get; set; }
        /// <summary>
        /// memo5
        /// </summary>
        public string memo5 { get; set; }
        /// <summary>
        /// memo6
        /// </summary>
        public string memo6 { get; set; }
        /// <summary>
        /// memo7
        /// </summary>
        public string memo7 { get; set; }
        /// <summary>
        /// memo8
        /// </summary>
        public string memo8 { get; set; }
        /// <summary>
        /// memo9
        /// </summary>
        public string memo9 { get; set; }
        /// <summary>
        /// memo10
        /// </summary>
        public string memo10 { get; set; }
        /// <summary>
        /// memo11
        /// </summary>
        public string memo11 { get; set; }
        /// <summary>
        /// memo12
        /// </summary>
        public string memo12 { get; set; }
        /// <summary>
        /// memo13
        /// </summary>
        public string memo13 { get; set; }
        /// <summary>
        /// memo14
        /// </summary>
        public string memo14 { get; set; }
        /// <summary>
        /// memo15
        /// </summary>
        public string memo15 { get; set; }
        /// <summary>
        /// memo16
        /// </summary>
        public string memo16 { get; set; }
        /// <summary>
        /// memo17
        /// </summary>
        public string memo17 { get; set; }
        /// <summary>
        /// memo18
        /// </summary>
        public string memo18 { get; set; }
        /// <summary>
        /// memo19
        /// </summary>
        public string memo19 { get; set; }
        /// <summary>
        /// memo20
        /// </summary>
        public string memo20 { get; set; }
        /// <summary>
        /// memo21
        /// </summary>
        public string memo21 { get; set; }
        /// <summary>
        /// weighing_type
        /// </summary>
        public string weighing_type { get; set; }
        /// <summary>
        /// uploadKdState
        /// </summary>
        public Int32? uploadKdState { get; set; }
        /// <summary>
        /// uploadKdState2
        /// </summary>
        public Int32? uploadKdState2 { get; set; }
        /// <summary>
        /// uploadKdState3
        /// </summary>
        public Int32? uploadKdState3 { get; set; }
        /// <summary>
        /// upload_time
        /// </summary>
        public string upload_time { get; set; }
        /// <summary>
        /// uploadZcState
        /// </summary>
        public Int32? uploadZcState { get; set; }
        /// <summary>
        /// uploadMeterState
        /// </summary>
        public Int32? uploadMeterState { get; set; }
        /// <summary>
        /// unit1
        /// </summary>
        public string unit1 { get; set; }
        /// <summary>
        /// order_serial
        /// </summary>
        public string order_serial { get; set; }
        /// <summary>
        /// car_serial
        /// </summary>
        public string car_serial { get; set; }
        /// <summary>
        /// loadingStatus
        /// </summary>
        public Int32? loadingStatus { get; set; }
        /// <summary>
        /// InputWeight
        /// </summary>
        [Column(IsIgnore = true)]
        public decimal? InputWeight { get; set; }
        /// <summary>
        /// first_weight_value
        /// </summary>
        public decimal? first_weight_value { get; set; }
        /// <summary>
        /// second_weight_value
        /// </summary>
        public decimal? second_weight_value { get; set; }
        /// <summary>
        /// first_fee
        /// </summary>
        public decimal? first_fee { get; set; }
        /// <summary>
        /// second_fee
        /// </summary>
        public decimal? second_fee { get; set; }
        /// <summary>
        /// card_id
        /// </summary>
        public string card_id { get; set; }
        /// <summary>
        /// replenishment_number
        /// </summary>
        public int replenishment_number { get; set; }
        #endregion
    }
}
