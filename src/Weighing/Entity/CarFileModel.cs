/*
 * Holds one vehicle preset record from the PresetInfo10 table, keyed by ID, with every column kept
 * as a generic string FieldN property. The named properties such as CardId, Plate, Supplier, Goods
 * and Tare hold no state of their own. Each reads and writes its backing FieldN directly, so
 * setting either name changes the same stored value. IsTempCard reads the string in Field3 as a
 * yes/no flag.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 车辆预存档案模型（按需求要求字段名）
    /// </summary>
    [Table("PresetInfo10")]
    [PrimaryKey("ID")]
    [ExplicitColumns]
    public class CarFileModel : BaseEntity
    {
        #region 实体

        /// <summary>
        /// 主键
        ///</summary>
        public int ID { get; set; }

        /// <summary>
        /// 磁卡号
        /// </summary>
        public string Field1 { get; set; }

        /// <summary>
        /// 车牌
        /// </summary>
        public string Field2 { get; set; }

        /// <summary>
        /// 是否临时卡
        /// </summary>
        public string Field3 { get; set; }

        /// <summary>
        /// 供应商/发货单位
        /// </summary>
        public string Field4 { get; set; }

        /// <summary>
        /// 客户/收货单位
        /// </summary>
        public string Field5 { get; set; }

        /// <summary>
        /// 品名
        /// </summary>
        public string Field6 { get; set; }

        /// <summary>
        /// 货物规格
        /// </summary>
        public string Field7 { get; set; }

        /// <summary>
        /// Field8 has no named wrapper here, so it is read and written through its FieldN name.
        /// </summary>
        public string Field8 { get; set; }

        /// <summary>
        /// 车辆皮重（字段复用）
        /// </summary>
        public string Field9 { get; set; }

        /// <summary>
        /// 车辆轴型（字段复用）
        /// </summary>
        public string Field10 { get; set; }

        /// <summary>
        /// Field11 through Field21 likewise have no named wrappers.
        /// </summary>
        public string Field11 { get; set; }

        public string Field12 { get; set; }

        public string Field13 { get; set; }

        public string Field14 { get; set; }

        public string Field15 { get; set; }

        public string Field16 { get; set; }

        public string Field17 { get; set; }

        public string Field18 { get; set; }

        public string Field19 { get; set; }

        public string Field20 { get; set; }

        public string Field21 { get; set; }
        #endregion

        #region 属性备注
        /// <summary>
        /// Setting CardId to null sets Field1 to null.
        /// </summary>
        [NotMap]
        public string CardId
        {
            get { return this.Field1; }
            set { this.Field1 = value; }
        }
        [NotMap]
        public string Plate
        {
            get { return this.Field2; }
            set { this.Field2 = value; }
        }
        public bool IsTempCard
        {
            // This is true only for the exact string "1". Null, "0", "true" and " 1" all read as
            // false.
            get { return this.Field3 == "1"; }
            // Setting false turns a "1" into "0"; any other stored value is left as it is.
            set { if (value) Field3 = "1"; else if (Field3 == "1") Field3 = "0"; }
        }

        [NotMap]
        public string Supplier
        {
            get { return this.Field4; }
            set { this.Field4 = value; }
        }

        [NotMap]
        public string Customer
        {
            get { return this.Field5; }
            set { this.Field5 = value; }
        }

        [NotMap]
        public string Goods
        {
            get { return this.Field6; }
            set { this.Field6 = value; }
        }

        [NotMap]
        public string Specs
        {
            get { return this.Field7; }
            set { this.Field7 = value; }
        }

         /// <summary>
         /// Field9 is returned exactly as stored, with no numeric check, so an empty or non-numeric
         /// tare reaches callers unchanged.
         /// </summary>
         [NotMap]
        public string Tare
        {
            get { return this.Field9; }
            set { this.Field9 = value; }
        }

        [NotMap]
        public string Axle
        {
            get { return this.Field10; }
            set { this.Field10 = value; }
        }
        #endregion

    }
}
