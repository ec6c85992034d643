/*
 * Maps one weighing record to the TWeightInfo table through Table, PrimaryKey and Column
 * attributes. Each property mirrors one column, and nullable types let a column stay empty until
 * its step happens. The record covers the business order, the vehicle and its dimensions, the
 * first and second weighings with their times, scales, operators and charges, the derived weights
 * and money, three families of upload-status flags, and generic FField1–FField20 columns. The
 * PrimaryKey attribute gives FId with AutoIncrement set to false, so the key value is produced in
 * code by the Create override rather than left empty. Create stamps the key and creation audit
 * fields, and Modify stamps a supplied key and the update audit fields.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity.ThirdParty
{
    /// <summary>
    ///表名:TWeightInfo
    /// </summary>
    [Table("TWeightInfo")]
    [PrimaryKey("FId", AutoIncrement = false)]
    public class TWeightInfoEntity : BaseEntity
    {       
        /// <summary>
        /// The empty constructor leaves every property at its default. Nullable columns stay null,
        /// and the non-nullable FCreateTime stays DateTime.MinValue until Create assigns it, so an
        /// instance that never goes through Create carries that minimum date.
        /// </summary>
        public TWeightInfoEntity() {}

        #region Model

        /// <summary>
        ///ID，格式=业务表记入与业务相关的 + 年 + 月 + 日 + 三位数,按业务表的ID不允许重复
        ///</summary>
        [Column("FId")]
        public string FId { get; set; }

        /// <summary>
        ///业务单类型
        ///</summary>
        [Column("FBusinessName")]
        public string FBusinessName { get; set; }
        
        /// <summary>
        ///业务单号
        ///</summary>
        [Column("FSerialNumber")]
        public string FSerialNumber { get; set; }
        
        /// <summary>
        ///站点编号
        ///</summary>
        [Column("FStationId")]
        public string FStationId { get; set; }
        
        /// <summary>
        ///站点名称
        ///</summary>
        [Column("FStationName")]
        public string FStationName { get; set; }
        
        /// <summary>
        ///地磅号
        ///</summary>
        [Column("FLandNumber")]
        public string FLandNumber { get; set; }
        
        /// <summary>
        ///车牌号
        ///</summary>
        [Column("FCarNumber")]
        public string FCarNumber { get; set; }
        
        /// <summary>
        ///车辆识别代码
        ///</summary>
        [Column("FVinNumber")]
        public string FVinNumber { get; set; }
        
        /// <summary>
        ///过磅类型
        ///</summary>
        [Column("FPoundType")]
        public string FPoundType { get; set; }
        
        /// <summary>
        ///发货单位
        ///</summary>
        [Column("FConsigner")]
        public string FConsigner { get; set; }
        
        /// <summary>
        ///收货单位
        ///</summary>
        [Column("FConsignee")]
        public string FConsignee { get; set; }
        
        /// <summary>
        ///货物
        ///</summary>
        [Column("FGoods")]
        public string FGoods { get; set; }
        /// <summary>
        ///物料规格
        ///</summary>
        [Column("FSpecification")]
        public string FSpecification { get; set; }
        /// <summary>
        ///毛重/吨
        ///</summary>
        [Column("FGrossWeight")]
        public decimal? FGrossWeight { get; set; }
        /// <summary>
        ///皮重/吨
        ///</summary>
        [Column("FTareWeight")]
        public decimal? FTareWeight { get; set; }
        /// <summary>
        ///净重/吨
        ///</summary>
        [Column("FNetWeight")]
        public decimal? FNetWeight { get; set; }
        /// <summary>
        ///扣(杂)/吨
        ///</summary>
        [Column("FDeduction")]
        public decimal? FDeduction { get; set; }
        /// <summary>
        ///可算净重/吨
        ///</summary>
        [Column("FActualWeight")]
        public decimal? FActualWeight { get; set; }
        /// <summary>
        ///单价
        ///</summary>
        [Column("FPrice")]
        public decimal? FPrice { get; set; }
        /// <summary>
        ///金额
        ///</summary>
        [Column("FAmount")]
        public decimal? FAmount { get; set; }
        /// <summary>
        ///换算系数
        ///</summary>
        [Column("FCoefficient")]
        public decimal? FCoefficient { get; set; }
        /// <summary>
        ///车箱容积
        ///</summary>
        [Column("FCapacity")]
        public decimal? FCapacity { get; set; }
        /// <summary>
        ///首次过磅称重/吨
        ///</summary>
        [Column("FFirstWeight")]
        public decimal? FFirstWeight { get; set; }
        /// <summary>
        ///二次过磅称重/吨
        ///</summary>
        [Column("FSecondWeight")]
        public decimal? FSecondWeight { get; set; }
        /// <summary>
        ///首次过磅费用
        ///</summary>
        [Column("FFirstCharges")]
        public decimal? FFirstCharges { get; set; }
        /// <summary>
        ///二次过磅费用
        ///</summary>
        [Column("FSecondCharges")]
        public decimal? FSecondCharges { get; set; }
        /// <summary>
        ///首次过磅称重时间
        ///</summary>
        [Column("FFirstWeightTime")]
        public DateTime? FFirstWeightTime { get; set; }
        /// <summary>
        ///二次过磅称重时间
        ///</summary>
        [Column("FSecondWeightTime")]
        public DateTime? FSecondWeightTime { get; set; }
        /// <summary>
        ///毛重称重时间
        ///</summary>
        [Column("FGrossWeightTime")]
        public DateTime? FGrossWeightTime { get; set; }
        /// <summary>
        ///皮重称重时间
        ///</summary>
        [Column("FTareWeightTime")]
        public DateTime? FTareWeightTime { get; set; }
        /// <summary>
        /// 一次称重时间
        /// </summary>
        [Column("FWeightTime")]
        public DateTime? FWeightTime { get; set; }
        /// <summary>
        ///首次过磅秤名称
        ///</summary>
        [Column("FFirstWeighbridgeName")]
        public string FFirstWeighbridgeName { get; set; }
        /// <summary>
        ///二次过磅秤名称
        ///</summary>
        [Column("FSecondWeighbridgeName")]
        public string FSecondWeighbridgeName { get; set; }
        /// <summary>
        ///首次过磅员
        ///</summary>
        [Column("FFirstWeightMan")]
        public string FFirstWeightMan { get; set; }
        /// <summary>
        ///二次过磅员
        ///</summary>
        [Column("FSecondWeightMan")]
        public string FSecondWeightMan { get; set; }
        /// <summary>
        ///数据状态
        ///</summary>
        [Column("FDataStatus")]
        public string FDataStatus { get; set; }
        /// <summary>
        ///重量单位
        ///</summary>
        [Column("FWeightUnit")]
        public string FWeightUnit { get; set; }
        /// <summary>
        ///装卸状态
        ///</summary>
        [Column("FLoadingStatus")]
        public int? FLoadingStatus { get; set; }
        /// <summary>
        ///称重类型
        ///</summary>
        [Column("FWeightType")]
        public string FWeightType { get; set; }
        /// <summary>
        ///称重方式
        ///</summary>
        [Column("FWeightModal")]
        public string FWeightModal { get; set; }
        /// <summary>
        ///首次过磅付费类型
        ///</summary>
        [Column("FFirstPayType")]
        public string FFirstPayType { get; set; }
        /// <summary>
        ///二次过磅付费类型
        ///</summary>
        [Column("FSecondPayType")]
        public string FSecondPayType { get; set; }
        /// <summary>
        ///车辆计划号
        ///</summary>
        [Column("FCarPlanNo")]
        public string FCarPlanNo { get; set; }
        /// <summary>
        ///车辆过户单
        ///</summary>
        [Column("FOrderNo")]
        public string FOrderNo { get; set; }
        /// <summary>
        ///押运人数量
        ///</summary>
        [Column("FGuardNo")]
        public string FGuardNo { get; set; }
        /// <summary>
        ///打印次数
        ///</summary>
        [Column("FPrintTimes")]
        public int? FPrintTimes { get; set; }
        
        /// <summary>
        ///同步项目一状态(默认0不同步，2同步失败，1同步成功)
        ///</summary>
        [Column("FUploadDordadorStatus")]
        public int? FUploadDordadorStatus { get; set; }
        /// <summary>
        ///同步项目二状态(默认0不同步，2同步失败，1是同步成功)
        ///</summary>
        [Column("FUploadDordadorStatus2")]
        public int? FUploadDordadorStatus2 { get; set; }
        /// <summary>
        ///同步项目三状态(默认0不同步，2同步失败，1是同步成功)
        ///</summary>
        [Column("FUploadDordadorStatus3")]
        public int? FUploadDordadorStatus3 { get; set; }
        /// <summary>
        ///同步项目一时间
        ///</summary>
        [Column("FUploadDordadorTime")]
        public DateTime? FUploadDordadorTime { get; set; }
        /// <summary>
        ///同步状态(0不需要同步，1同步中，2同步失败)
        ///</summary>
        [Column("FUploadZcStatus")]
        public int? FUploadZcStatus { get; set; }
        /// <summary>
        ///同步状态(0不需要同步，1同步中，2同步失败)
        ///</summary>
        [Column("FUploadZcStatus2")]
        public int? FUploadZcStatus2 { get; set; }
        /// <summary>
        ///同步状态(0不需要同步，1同步中，2同步失败)
        ///</summary>
        [Column("FUploadZcStatus3")]
        public int? FUploadZcStatus3 { get; set; }
        /// <summary>
        ///同步时间
        ///</summary>
        [Column("FUploadZcTime")]
        public DateTime? FUploadZcTime { get; set; }
        /// <summary>
        ///同步其他系统状态(0不需要同步，1同步中，2同步失败)
        ///</summary>
        [Column("FUploadOtherStatus")]
        public int? FUploadOtherStatus { get; set; }
        /// <summary>
        ///同步其他系统状态(0不需要同步，1同步中，2同步失败)
        ///</summary>
        [Column("FUploadOtherStatus2")]
        public int? FUploadOtherStatus2 { get; set; }
        /// <summary>
        ///同步其他系统状态(0不需要同步，1同步中，2同步失败)
        ///</summary>
        [Column("FUploadOtherStatus3")]
        public int? FUploadOtherStatus3 { get; set; }
        
        /// <summary>
        ///车牌颜色
        ///</summary>
        [Column("FCarNoColor")]
        public string FCarNoColor { get; set; }
        /// <summary>
        ///车体颜色
        ///</summary>
        [Column("FCarColor")]
        public string FCarColor { get; set; }
        /// <summary>
        ///轴数
        ///</summary>
        [Column("FAxleNum")]
        public int? FAxleNum { get; set; }
        /// <summary>
        ///车辆载重
        ///</summary>
        [Column("FLimitWeight")]
        public decimal? FLimitWeight { get; set; }
        /// <summary>
        ///车辆超载
        ///</summary>
        [Column("FOverloadWeight")]
        public decimal? FOverloadWeight { get; set; }
        /// <summary>
        ///允许超载比例
        ///</summary>
        [Column("FCanOverloadPer")]
        public decimal? FCanOverloadPer { get; set; }
        /// <summary>
        ///超载比例
        ///</summary>
        [Column("FOverloadPer")]
        public decimal? FOverloadPer { get; set; }
        /// <summary>
        ///车辆长度
        ///</summary>
        [Column("FLong")]
        public decimal? FLong { get; set; }
        /// <summary>
        ///车辆宽度
        ///</summary>
        [Column("FWidth")]
        public decimal? FWidth { get; set; }
        /// <summary>
        ///车辆高度
        ///</summary>
        [Column("FHeight")]
        public decimal? FHeight { get; set; }
        /// <summary>
        ///车辆轮胎数
        ///</summary>
        [Column("FTires")]
        public int? FTires { get; set; }
        /// <summary>
        ///车辆颜色
        ///</summary>
        [Column("FField1")]
        public string FField1 { get; set; }
        /// <summary>
        /// FField2 through FField15 are free string columns with no summary of their own. Code that
        /// uses them must agree elsewhere on what each holds, because nothing in this class
        /// constrains their content.
        /// </summary>
        [Column("FField2")]
        public string FField2 { get; set; }
        [Column("FField3")]
        public string FField3 { get; set; }
        [Column("FField4")]
        public string FField4 { get; set; }
        [Column("FField5")]
        public string FField5 { get; set; }
        [Column("FField6")]
        public string FField6 { get; set; }
        [Column("FField7")]
        public string FField7 { get; set; }
        [Column("FField8")]
        public string FField8 { get; set; }
        [Column("FField9")]
        public string FField9 { get; set; }
        [Column("FField10")]
        public string FField10 { get; set; }
        [Column("FField11")]
        public string FField11 { get; set; }
        [Column("FField12")]
        public string FField12 { get; set; }
        [Column("FField13")]
        public string FField13 { get; set; }
        [Column("FField14")]
        public string FField14 { get; set; }
        [Column("FField15")]
        public string FField15 { get; set; }
        /// <summary>
        /// FField16 to FField18 switch the generic columns to nullable decimals. A numeric extra
        /// value belongs here rather than in the string fields if it must keep decimal precision
        /// without parsing.
        /// </summary>
        [Column("FField16")]
        public decimal? FField16 { get; set; }
        [Column("FField17")]
        public decimal? FField17 { get; set; }
        [Column("FField18")]
        public decimal? FField18 { get; set; }
        /// <summary>
        /// FField19 and FField20 are nullable DateTime columns, the only generic slots for
        /// timestamps. Like the other extras, they stay null unless some caller sets them.
        /// </summary>
        [Column("FField19")]
        public DateTime? FField19 { get; set; }
        [Column("FField20")]
        public DateTime? FField20 { get; set; }
        
        /// <summary>
        ///创建时间
        ///</summary>
        [Column("FCreateTime")]
        public DateTime FCreateTime { get; set; }
        /// <summary>
        ///创建人
        ///</summary>
        [Column("FCreator")]
        public string FCreator { get; set; }
        /// <summary>
        ///最后操作时间
        ///</summary>
        [Column("FUpdateTime")]
        public DateTime? FUpdateTime { get; set; }
        /// <summary>
        ///最后操作人
        ///</summary>
        [Column("FUpdator")]
        public string FUpdator { get; set; }
        /// <summary>
        ///业务操作时间
        ///</summary>
        [Column("FOperateTime")]
        public DateTime? FOperateTime { get; set; }
        /// <summary>
        ///卸货口
        ///</summary>
        [Column("UnloadingPort")]
        public string UnloadingPort { get; set; }
        /// <summary>
        ///备注
        ///</summary>
        [Column("FRemark")]
        public string FRemark { get; set; }

        /// <summary>
        /// weightName is the only property here with no Column attribute and is instead marked
        /// NotMap. It sits outside the table mapping that the other properties follow and serves as
        /// in-memory data only.
        /// </summary>
        [NotMap]
        public string weightName { get; set; }

        #endregion

        /// <summary>
        /// Create fills exactly three fields: the key, the creator and the creation time. It
        /// touches no weight, status or update field, so those keep whatever the caller has already
        /// set, and FUpdateTime and FUpdator stay as they were.
        /// </summary>
        public override void Create()
        {
            // Sunny.UI's SnowFlakeId singleton yields a 64-bit snowflake number, and ToString
            // turns it into its decimal text because FId is a string column. Since the key is
            // generated here, calling Create twice on one instance gives it a new FId the second
            // time.
            FId = Sunny.UI.SnowFlakeId.Instance().Next().ToString();
            // UserLoginManager.UserName is shared static login state. The creator recorded is
            // whoever is current at the moment Create runs, not anyone tied to this record's
            // earlier history.
            FCreator = UserLoginManager.UserName;
            // DateTime.Now is local machine time, not UTC. Creation times from stations set to
            // different time zones are therefore not directly comparable.
            FCreateTime = DateTime.Now;
        }

        /// <summary>
        /// Modify takes the key as an untyped object and stamps only the update audit pair.
        /// FCreateTime and FCreator keep their loaded values, so a record must already carry them
        /// for an update to preserve them.
        /// </summary>
        public override void Modify(object keyValue)
        {
            // The cast to dynamic defers the conversion to string until run time. A string key
            // assigns directly, and a null key sets FId to null. A key of another type, for
            // example the number 42, has no implicit conversion to string, so the runtime binder
            // throws instead of formatting it as "42".
            FId = (dynamic)keyValue;
            // Like the creation time, the update time is taken from DateTime.Now in local time. It
            // is rewritten on every Modify call, so it reflects only the latest modification.
            FUpdateTime = DateTime.Now;
            // The updater comes from the same static login state as FCreator. A record created by
            // one user and modified by another therefore shows both names, each set at its own
            // step.
            FUpdator = UserLoginManager.UserName;
        }
    }
}
