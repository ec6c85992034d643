/*
 * Describes one configurable field as a row of the FieldDefinition table, keyed by ID, with
 * display, formula, range, cascade and color settings held as plain properties. Most properties
 * name their column through ColumnAttribute, but the block from IsDropdown to DivisionValue
 * carries none. The two overrides are the hooks from BaseEntity: Create leaves the object
 * unchanged, and Modify writes the supplied key into ID.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// The table name and the key column name are given separately, so renaming the ID column means
    /// changing both this attribute and the one on the ID property.
    /// </summary>
    [TableAttribute("FieldDefinition")]
    [PrimaryKey("ID")]
    public class FieldDefinitionEntity : BaseEntity
    {
        private int _ID;
        [ColumnAttribute("ID")]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// pound_type carries both NotMapAttribute and a column name, so whether it is read or
        /// written depends on how the mapping code treats that pair.
        /// </summary>
        [NotMapAttribute]
        [ColumnAttribute("pound_type")]
        public string pound_type { get; set; }
        [ColumnAttribute("FieldName")]
        public string FieldName { get; set; }
        [ColumnAttribute("is_dispaly")]
        public bool is_dispaly { get; set; }
        [ColumnAttribute("is_griddispaly")]
        public bool is_griddispaly { get; set; }
        [ColumnAttribute("is_UsingFormula")]
        public bool is_UsingFormula { get; set; }
        [ColumnAttribute("Formula")]
        public string Formula { get; set; }
        [ColumnAttribute("AssociatedField")]
        public string AssociatedField { get; set; }
        [ColumnAttribute("SynchronizationUpdate")]
        public string SynchronizationUpdate { get; set; }
        [ColumnAttribute("MinValue")]
        public string MinValue { get; set; }
        [ColumnAttribute("MaxValue")]
        public string MaxValue { get; set; }
        [ColumnAttribute("Ficyvirensname")]
        public string Ficyvirensname { get; set; }
        [ColumnAttribute("fclassid")]
        public int? fclassid { get; set; }
        /// <summary>
        /// Every new instance starts with forderid set to 200 rather than null, even though the
        /// type is nullable; it is null only when null is assigned.
        /// </summary>
        [ColumnAttribute("forderid")]
        public int? forderid { get; set; } = 200;
        [ColumnAttribute("SynchronizationUpdate1")]
        public string SynchronizationUpdate1 { get; set; }
        [ColumnAttribute("SynchronizationUpdate2")]
        public string SynchronizationUpdate2 { get; set; }
        [ColumnAttribute("defaultValue")]
        public string defaultValue { get; set; }
        [ColumnAttribute("is_Save")]
        public bool is_Save { get; set; }
        [ColumnAttribute("is_required")]
        public bool is_required { get; set; }
        [ColumnAttribute("is_autoclear")]
        public bool is_autoclear { get; set; }
        /// <summary>
        /// The property name Is_AutoIncrement differs in case from its column name
        /// is_autoincrement, so lookups keyed on the property name must use this spelling.
        /// </summary>
        [ColumnAttribute("is_autoincrement")]
        public bool Is_AutoIncrement { get; set; }
        [ColumnAttribute("is_uniqueness")]
        public bool is_uniqueness { get; set; }
        [ColumnAttribute("is_Donotchange")]
        public bool is_Donotchange { get; set; }

        /// <summary>
        /// 是否集合排序
        /// </summary>
        public bool IsDropdown { get; set; }
        /// <summary>
        /// 显示更多
        /// </summary>
        public bool IsShowMore { get; set; }
        /// <summary>
        /// 隐藏
        /// </summary>
        public bool IsHidden { get; set; }
        /// <summary>
        /// 批量修改
        /// </summary>
        public bool IsBatchModify { get; set; }
        /// <summary>
        /// 禁止输入
        /// </summary>
        public bool IsDisableInput { get; set; }

        /// <summary>
        /// 字段保留小数位数
        /// 选择"全部小数位数"或者数字字符串
        /// </summary>
        public string Digits { get; set; }

        /// <summary>
        /// 是否四舍五入
        /// </summary>
        public bool IsRoundOff { get; set; }

        /// <summary>
        /// 预置信息字段
        /// </summary>
        public string PresetInfoFieldName { get; set; }


        /// <summary>
        /// 公式限制
        /// </summary>
        public string FormulaLimit { get; set; }

        /// <summary>
        /// The formula limit of fields computed when the net weight is computed. Its text is not
        /// shown: a hidden string, taken through the hidden-string stand-in (an empty string).
        /// </summary>
        public static readonly string AutoCalNetWeightFL = az.sf(0);

        /// <summary>
        /// 大于0表示大于比例  小于0表示小于比例
        /// </summary>
        public int DivisionValue { get; set; }
        /// <summary>
        /// 是否过滤预置信息重复
        /// </summary>
        [ColumnAttribute("IsFilterPresetInfo")]
        public bool IsFilterPresetInfo { get; set; }
        /// <summary>
        /// 预览单文字颜色
        /// </summary>
        [ColumnAttribute("ForeColor")]
        public int? ForeColor { get; set; }
        /// <summary>
        /// 背景颜色
        /// </summary>
        [ColumnAttribute("BackColor")]
        public int? BackColor { get; set; }
        /// <summary>
        /// 级联源字段
        /// </summary>
        [ColumnAttribute("CascadeSourceField")]
        public string CascadeSourceField { get; set; }
        /// <summary>
        /// 下拉框去重复项
        /// </summary>
        [ColumnAttribute("DropdownDeduplication")]
        public bool DropdownDeduplication { get; set; }
        /// <summary>
        /// Description through ValueArea are free-text columns, and like the other string columns
        /// they are null on a new instance.
        /// </summary>
        [ColumnAttribute("Description")]
        public string Description { get; set; }
        [ColumnAttribute("Category")]
        public string Category { get; set; }
        [ColumnAttribute("Section")]
        public string Section { get; set; }
        [ColumnAttribute("Label")]
        public string Label { get; set; }
        [ColumnAttribute("Remark")]
        public string Remark { get; set; }
        [ColumnAttribute("ControlType")]
        public string ControlType { get; set; }
        [ColumnAttribute("ValueArea")]
        public string ValueArea { get; set; }
        /// <summary>
        /// Create does nothing here, so ID stays 0 on a new instance until Modify or a loader sets
        /// it.
        /// </summary>
        public override void Create()
        {
        }
        /// <summary>
        /// Modify stores keyValue in ID through a runtime conversion of the dynamic value. A boxed
        /// int such as 12 sets ID to 12, while a value with no implicit conversion to int, such as
        /// a long or a string, throws RuntimeBinderException.
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            this.ID = keyValue;
        }
    }
}
