using Weighing.Comm;
using System;

namespace Weighing.Entity
{
    ///<summary>
    /// 实体类【结算明细表】
    ///</summary>

    [Table("BalanceData")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class BalanceDataEntity : BaseEntity
    {
        #region 公共类属性

        ///<summary>
        /// 编号
        ///</summary>
        [Column("id")]
        public String id { get; set; }
        ///<summary>
        /// 时间搓
        ///</summary>
        [Column("timestamp")]
        public long timestamp { get; set; }
        ///<summary>
        /// 客户编号
        ///</summary>
        [Column("cust_code")]
        public String cust_code { get; set; }
        ///<summary>
        /// 客户姓名
        ///</summary>
        [Column("cust_name")]
        public String cust_name { get; set; }
        ///<summary>
        /// 上期余额
        ///</summary>
        [Column("last_amount")]
        public float last_amount { get; set; }
        ///<summary>
        /// 充值金额
        ///</summary>
        [Column("recharge")]
        public float recharge { get; set; }
        ///<summary>
        /// 销售金额
        ///</summary>
        [Column("sale_amount")]
        public float sale_amount { get; set; }
        ///<summary>
        /// 余额
        ///</summary>
        [Column("amount")]
        public float amount { get; set; }
        ///<summary>
        /// 备注
        ///</summary>
        [Column("remark")]
        public String remark { get; set; }
        ///<summary>
        /// 操作员
        ///</summary>
        [Column("updator")]
        public String updator { get; set; }
        ///<summary>
        /// 更新时间
        ///</summary>
        [Column("update_time")]
        public DateTime update_time { get; set; }
        
        #endregion
        
        #region 构造函数

        /// <summary>
        /// 构造
        /// </summary>
        public BalanceDataEntity()
        {
        }

        /// <summary>
        /// 创建
        /// </summary>
        public override void Create()
        {
            //本类初始化
            id = Guid.NewGuid().ToString();
            // Keys are generated here, not by the database, so Create must run before insert; a
            // second call gives the row a new identity.
            update_time = DateTime.Now;
        }

        /// <summary>
        /// 主键
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public override void Modify(object keyValue)
        {
            // The dynamic assignment needs a string-compatible key, since id is a string and other
            // types fail at run time. Update time is refreshed on each modify call, overwriting
            // any value set earlier.
            id = (dynamic)keyValue;
            //本类初始化
            update_time = DateTime.Now;
        }
        #endregion
    }
}
