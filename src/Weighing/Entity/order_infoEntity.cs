/*
 * Describes one row of the order_info table for the mapping layer, with KeyId as the primary key
 * and AutoIncrement off. Create gives a new row a GUID string key. Modify instead puts an existing
 * row's key back onto the entity from keyValue, so an update can target that row. Quantities, car
 * counts, price and amount are decimals or ints, some nullable and some not. order_info_bakEntity
 * inherits every column and maps them to order_info_bak.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 实体类：订单
    /// </summary>
    [Table("order_info")]
    [PrimaryKey("KeyId", AutoIncrement = false)]
    public class order_infoEntity : BaseEntity
    {

        [Column("KeyId")]
        public string KeyId
        {
            get; set;
        }

        /// <summary>
        /// Nullable int, so a row without an id reads null.
        /// </summary>
        [Column("id")]
        public int? id
        {
            get; set;
        }

        [Column("completed_quantity")]
        public decimal? completed_quantity
        {
            get; set;
        }

        [Column("consignee")]
        public string consignee
        {
            get; set;
        }

        [Column("consigner")]
        public string consigner
        {
            get; set;
        }

        [Column("created_time")]
        public string created_time
        {
            get; set;
        }

        [Column("credit_amount")]
        public decimal? credit_amount
        {
            get; set;
        }

        /// <summary>
        /// A nullable DateTime here, whereas car_planEntity keeps expire_time as text. Null means
        /// no expiry is stored.
        /// </summary>
        [Column("expire_time")]
        public DateTime? expire_time
        {
            get; set;
        }

        [Column("order_quantity")]
        public decimal? order_quantity
        {
            get; set;
        }

        [Column("pound_type")]
        public string pound_type
        {
            get; set;
        }

        [Column("serial_number")]
        public string serial_number
        {
            get; set;
        }

        [Column("specification")]
        public string specification
        {
            get; set;
        }

        [Column("stationid")]
        public string stationid
        {
            get; set;
        }

        /// <summary>
        /// Non-nullable, so a new instance reads 0 until it is set.
        /// </summary>
        [Column("status")]
        public int status
        {
            get; set;
        }

        /// <summary>
        /// A non-nullable decimal, so it starts at 0 while order_quantity and completed_quantity
        /// start null. Code reading it cannot tell an unset value from zero.
        /// </summary>
        [Column("surplus_quantity")]
        public decimal surplus_quantity
        {
            get; set;
        }

        [Column("variety")]
        public string variety
        {
            get; set;
        }

        [Column("memo1")]
        public string memo1
        {
            get; set;
        }

        [Column("memo2")]
        public string memo2
        {
            get; set;
        }

        [Column("memo3")]
        public string memo3
        {
            get; set;
        }

        [Column("memo4")]
        public string memo4
        {
            get; set;
        }

        [Column("memo5")]
        public string memo5
        {
            get; set;
        }

        [Column("memo10")]
        public string memo10
        {
            get; set;
        }

        [Column("memo11")]
        public string memo11
        {
            get; set;
        }

        [Column("memo12")]
        public string memo12
        {
            get; set;
        }

        [Column("memo13")]
        public string memo13
        {
            get; set;
        }

        [Column("memo14")]
        public string memo14
        {
            get; set;
        }

        [Column("memo15")]
        public string memo15
        {
            get; set;
        }

        [Column("is_used")]
        public int? is_used
        {
            get; set;
        }

        [Column("update_time")]
        public string update_time
        {
            get; set;
        }

        [Column("download_time")]
        public string download_time
        {
            get; set;
        }

        [Column("unload_type")]
        public string unload_type
        {
            get; set;
        }

        [Column("consigner_code")]
        public string consigner_code
        {
            get; set;
        }

        [Column("consignee_code")]
        public string consignee_code
        {
            get; set;
        }

        [Column("variety_code")]
        public string variety_code
        {
            get; set;
        }

        [Column("specification_code")]
        public string specification_code
        {
            get; set;
        }

        [Column("car_count")]
        public int? car_count
        {
            get; set;
        }

        /// <summary>
        /// A non-nullable int that starts at 0, while car_count and completed_carCount are nullable
        /// and start null.
        /// </summary>
        [Column("surplus_carCount")]
        public int surplus_carCount
        {
            get; set;
        }

        [Column("completed_carCount")]
        public int? completed_carCount
        {
            get; set;
        }

        [Column("price")]
        public decimal? price
        {
            get; set;
        }

        [Column("amount")]
        public decimal? amount
        {
            get; set;
        }

        /// <summary>
        /// 注册时创建实体
        /// </summary>
        public override void Create()
        {
            // Guid.NewGuid gives a different key on each call, so calling Create twice on one
            // entity replaces its key.
            this.KeyId = Guid.NewGuid().ToString();

        }

        /// <summary>
        /// 修改时创建实体
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            // keyValue is dynamic, so the conversion to string is resolved at run time. A string
            // key is stored as is, and null leaves KeyId null. An int such as 5 has no implicit
            // conversion to string, so it throws a runtime binder exception instead of becoming
            // "5".
            this.KeyId = keyValue;

        }
    }
}
