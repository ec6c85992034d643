/*
 * Describes one row of the Delivery table as a flat record. It holds a string key and status,
 * header columns for supplier, vehicle, warehouse and order dates, and line-item columns for a
 * single material, so each row carries its header values alongside one item. Column mapping comes
 * from the Table, PrimaryKey and ColumnInfo attributes rather than from code in the class.
 * DeliveryQueryParam extends it with a time range and an expiry choice, so one query object can
 * carry any column value together with those extra filter settings.
 */
using System;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.alnefen
{
    /// <summary>
    /// Because AutoIncrement is false and the key is the string id, the database does not generate
    /// keys for this table; id has to be given a value in code before a row is written.
    /// </summary>
    [Table("Delivery")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class DeliveryEntity : BaseEntity
    {
        /// <summary>
        /// Column names that FormDelivery lists in its filter conditions: id and data_status are
        /// the entity's columns; the others are not shown: hidden strings.
        /// </summary>
        public const string DBField_id = "id";
        public const string DBField_data_status = "data_status";
        /// <summary>
        /// Unlike the two const names above, each of these is filled by a call to az.sf(0) when the
        /// type is first initialised and stays fixed after that. They therefore cannot be used
        /// where a compile-time constant is required, such as case labels or attribute arguments.
        /// </summary>
        public static readonly string DBField_is_enabled = az.sf(0);
        public static readonly string DBField_data_use = az.sf(0);
        public static readonly string DBField_l1 = az.sf(0);
        public static readonly string DBField_l2 = az.sf(0);
        public static readonly string DBField_l3 = az.sf(0);
        public static readonly string DBField_l4 = az.sf(0);
        public static readonly string DBField_l5 = az.sf(0);
        public static readonly string DBField_l6 = az.sf(0);
        public static readonly string DBField_l7 = az.sf(0);
        public static readonly string DBField_l8 = az.sf(0);
        public static readonly string DBField_weigh_type = az.sf(0);
        public static readonly string DBField_out_supplier = az.sf(0);
        public static readonly string DBField_in_supplier = az.sf(0);
        public static readonly string DBField_unit = az.sf(0);
        public static readonly string DBField_cutoff = az.sf(0);
        public static readonly string DBField_temperature = az.sf(0);
        public static readonly string DBField_cip_clean = az.sf(0);
        public static readonly string DBField_straw = az.sf(0);
        public static readonly string DBField_air_pump = az.sf(0);
        public static readonly string DBField_variety = az.sf(0);
        public static readonly string DBField_detect_type = az.sf(0);
        public static readonly string DBField_form = az.sf(0);
        public static readonly string DBField_is_score = az.sf(0);
        public static readonly string DBField_quality = az.sf(0);
        public static readonly string DBField_order_time = az.sf(0);
        public static readonly string DBField_closing_time = az.sf(0);
        public static readonly string DBField_detect_time = az.sf(0);

        /// <summary>
        /// 采购通知单表ID
        /// </summary>
        [ColumnInfo(AutoIncrement = false, ColumnType = ColumnType.String, IsPk = true)]
        public string id { get; set; }

        /// <summary>
        /// An int with no initialiser, so a new entity starts with data_status 0 until a value is
        /// assigned.
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public int data_status { get; set; }

        #region 表头

        /// <summary>
        /// 供应商编码
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string supplierCode { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string supplierName { get; set; }

        /// <summary>
        /// 关联的采购计划单单号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string orderNumber { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string licensePlate { get; set; }

        /// <summary>
        /// 到货仓库名称
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string warehouseName { get; set; }

        /// <summary>
        /// 到货仓库编码
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string warehouseCode { get; set; }

        /// <summary>
        /// ERP系统订单号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string erpOrderNumber { get; set; }

        /// <summary>
        /// 计划到货日期
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime? orderDate { get; set; }

        /// <summary>
        /// 送货日期
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime? deliveryDate { get; set; } 

        #endregion

        #region 表体

        /// <summary>
        /// ERP系统订单号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string erpOrderNumber_pk { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string materialCode { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string materialName { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string specification { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string model { get; set; }

        /// <summary>
        /// 主单位
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string mainUnit { get; set; }

        /// <summary>
        /// 订单数量
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Decimal, Length = 18, Precision = 3)]
        public decimal orderQuantity { get; set; }

        /// <summary>
        /// 物料类别
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string materialSort { get; set; }

        /// <summary>
        /// 辅助单位
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string auxiliaryUnit { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string batchNumber { get; set; }

        /// <summary>
        /// 订单总数量
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Decimal, Length = 18, Precision = 3)]
        public decimal ordersTotalNumber { get; set; } 

        /// <summary>
        /// 序列号子表
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string serialNumberSubtable { get; set; }

        /// <summary>
        /// 条码序号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string weight { get; set; }

        /// <summary>
        /// 辅助单位数量
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string auxiliaryUnitQuantity { get; set; }

        #endregion

        /// <summary>
        /// 创建人账号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string createBy { get; set; }

        /// <summary>
        /// Contact name and, below, contact phone are free-text string columns; nothing in this
        /// class checks their format or that they are present.
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string contactPerson { get; set; }

        [ColumnInfo(ColumnType = ColumnType.String)]
        public string contactPhone { get; set; }

        /// <summary>
        /// 申请人
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string applicant { get; set; }

        /// <summary>
        /// Takes the local DateTime.Now when the object is constructed, not when it is saved. A row
        /// built early and written later therefore holds the construction moment.
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime created_time { get; set; } = DateTime.Now;
        /// <summary>
        /// Also set only at construction; nothing in this class refreshes it when other properties
        /// change, so code that updates a row has to assign it to keep it current.
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime updated_time { get; set; } = DateTime.Now;
    }

    /// <summary>
    /// Inherits every column property, so a filter can carry any entity value. The three added
    /// properties have no ColumnInfo attribute, so they are not declared as columns.
    /// </summary>
    public class DeliveryQueryParam : DeliveryEntity
    {
        /// <summary>
        /// Left unset, BeginTime is DateTime.MinValue, the default of the DateTime struct, so an
        /// unset bound cannot be told apart from one set to that value.
        /// </summary>
        public DateTime BeginTime { get; set; }
        /// <summary>
        /// EndTime shares that default, so with both left unset the range runs from MinValue to
        /// MinValue.
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 0 全部
        /// 1 未超期
        /// 2 超期
        /// </summary>
        public int ExpiredStatus { get; set; }
    }
}
