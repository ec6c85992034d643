/*
 * Holds one demand-order line as a plain mutable record: fourteen private fields, each exposed by
 * a public property whose getter returns the field and whose setter stores the value unchanged. No
 * property checks, converts or derives anything, and no member reads another, so properties can be
 * set in any order. A new instance keeps the default values until each property is assigned.
 */
namespace Customize.MelvoTo
{
    /// <summary>
    /// 需求单
    /// </summary>
    public class DemandOrder
    {
        /// <summary>
        /// Every string field starts as null, so a getter returns null for any text property that
        /// was never set.
        /// </summary>
        private string materialCodeField;
        private string materialNameField;
        private string specificationField;
        private string modelField;
        private string mainUnitField;
        /// <summary>
        /// A decimal defaults to 0m, so an unset quantity reads the same as an explicit zero.
        /// </summary>
        private decimal orderQuantityField;
        private string materialSortField;
        private string auxiliaryUnitField;
        private string batchNumberField;
        /// <summary>
        /// Stored on its own, apart from orderQuantity; nothing in this class sums, compares or
        /// keeps the two values in step.
        /// </summary>
        private decimal ordersTotalNumberField;
        /// <summary>
        /// Declared as object, so it accepts any value, null included. Callers must know its
        /// runtime type before they can use it.
        /// </summary>
        private object serialNumberSubtableField;
        /// <summary>
        /// Held as a string despite its name; this class never parses or checks it as a number.
        /// </summary>
        private string weightField;
        private string licensePlateField;
        /// <summary>
        /// Kept as text, unlike the decimal orderQuantity. A value such as "12.5" stays a string
        /// here, so any arithmetic needs the caller to parse it first.
        /// </summary>
        private string auxiliaryUnitQuantityField;

        /// <summary>
        /// The empty constructor leaves every field at its default, which lets callers build an
        /// instance with an object initializer.
        /// </summary>
        public DemandOrder()
        {
        }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string materialCode
        {
            get
            {
                return this.materialCodeField;
            }
            set
            {
                this.materialCodeField = value;
            }
        }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string materialName
        {
            get
            {
                return this.materialNameField;
            }
            set
            {
                this.materialNameField = value;
            }
        }

        /// <summary>
        /// 规格
        /// </summary>
        public string specification
        {
            get
            {
                return this.specificationField;
            }
            set
            {
                this.specificationField = value;
            }
        }

        /// <summary>
        /// 型号
        /// </summary>
        public string model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <summary>
        /// 主单位
        /// </summary>
        public string mainUnit
        {
            get
            {
                return this.mainUnitField;
            }
            set
            {
                this.mainUnitField = value;
            }
        }

        /// <summary>
        /// 订单数量
        /// </summary>
        public decimal orderQuantity
        {
            get
            {
                return this.orderQuantityField;
            }
            // Negative or very large values are stored as given, because the setter has no range
            // check.
            set
            {
                this.orderQuantityField = value;
            }
        }

        /// <summary>
        /// 物料类型
        /// </summary>
        public string materialSort
        {
            get
            {
                return this.materialSortField;
            }
            set
            {
                this.materialSortField = value;
            }
        }

        /// <summary>
        /// 辅单位
        /// </summary>
        public string auxiliaryUnit
        {
            get
            {
                return this.auxiliaryUnitField;
            }
            set
            {
                this.auxiliaryUnitField = value;
            }
        }

        /// <summary>
        /// 批号
        /// </summary>
        public string batchNumber
        {
            get
            {
                return this.batchNumberField;
            }
            set
            {
                this.batchNumberField = value;
            }
        }

        /// <summary>
        /// 订单总数
        /// </summary>
        public decimal ordersTotalNumber
        {
            get
            {
                return this.ordersTotalNumberField;
            }
            set
            {
                this.ordersTotalNumberField = value;
            }
        }

        /// <summary>
        /// 订单序号子表
        /// </summary>
        public object serialNumberSubtable
        {
            get
            {
                return this.serialNumberSubtableField;
            }
            // For a reference-type value the setter keeps the reference, so later changes a caller
            // makes to that object show through the getter.
            set
            {
                this.serialNumberSubtableField = value;
            }
        }

        /// <summary>
        /// 配车标识
        /// </summary>
        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <summary>
        /// 销售车牌号码
        /// </summary>
        public string licensePlate
        {
            get
            {
                return this.licensePlateField;
            }
            set
            {
                this.licensePlateField = value;
            }
        }

        /// <summary>
        /// 辅单位数量
        /// </summary>
        public string auxiliaryUnitQuantity
        {
            get
            {
                return this.auxiliaryUnitQuantityField;
            }
            set
            {
                this.auxiliaryUnitQuantityField = value;
            }
        }
    }
}
