/*
 * Describes one row of the order_region table, keyed by a text KeyId with AutoIncrement off. The
 * class is marked ExplicitColumns, and each property carries its own Column attribute. Create sets
 * a new GUID key, and Modify copies an existing key from keyValue.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 实体类：订单
    /// </summary>
    [Table("order_region")]
    [PrimaryKey("KeyId", AutoIncrement = false)]
    [ExplicitColumns]
    public class order_regionEntity : BaseEntity
    {

        [Column("KeyId")]
        public string KeyId
        {
            get;
            set;
        }

        [Column("BLNo")]
        public string BLNo
        {
            get;
            set;
        }


        [Column("RegionName")]
        public string RegionName
        {
            get;
            set;
        }

        [Column("RegionScale")]
        public int? RegionScale
        {
            get;
            set;
        }

        [Column("RegionCount")]
        public int? RegionCount
        {
            get;
            set;
        }

        [Column("RegionTotal")]
        public int? RegionTotal
        {
            get;
            set;
        }

        [Column("CreateDate")]
        public DateTime? CreateDate
        {
            get;
            set;
        }

        [Column("UpdateDate")]
        public DateTime? UpdateDate
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable bool, so a row has three states: null, true or false.
        /// </summary>
        [Column("IsDeleted")]
        public bool? IsDeleted
        {
            get;
            set;
        }

        /// <summary>
        /// 注册时创建实体
        /// </summary>
        public override void Create()
        {
            this.KeyId = System.Guid.NewGuid().ToString();

        }

        /// <summary>
        /// 修改时创建实体
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            // Resolved at run time as in order_infoEntity, so a non-string key such as an int
            // throws rather than converting.
            this.KeyId = keyValue;

        }
    }
}
