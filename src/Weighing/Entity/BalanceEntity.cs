using Weighing.Comm;
using System;

namespace Weighing.Entity
{
    ///<summary>
    /// 实体类【结算主表】
    ///</summary>

    [Table("Balance")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class BalanceEntity : BaseEntity
    {
        #region 公共类属性

        ///<summary>
        /// （主键）
        ///</summary>
        [Column("id")]
        public String id { get; set; }
        ///<summary>
        /// 结算单号
        ///</summary>
        [Column("balance_number")]
        public String balance_number { get; set; }
        ///<summary>
        /// 日期
        ///</summary>
        [Column("balance_time")]
        public DateTime balance_time { get; set; }
        ///<summary>
        /// 时间字符
        ///</summary>
        [Column("timestamp")]
        public long timestamp { get; set; }
        ///<summary>
        /// 数据锁；0：未锁；1：已锁
        ///</summary>
        [Column("lock_flag")]
        public Int32 lock_flag { get; set; }
        ///<summary>
        /// 锁时间
        ///</summary>
        [Column("lock_time")]
        public DateTime? lock_time { get; set; }
        ///<summary>
        /// 上传标志；0：未上传；1：已上传
        ///</summary>
        [Column("upload_flag")]
        public Int32 upload_flag { get; set; }
        ///<summary>
        /// 上传时间
        ///</summary>
        [Column("upload_time")]
        public DateTime? upload_time { get; set; }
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
        public BalanceEntity()
        {
        }

        /// <summary>
        /// 创建
        /// </summary>
        public override void Create()
        {
            //本类初始化
            id = Guid.NewGuid().ToString();
            // Create always issues a fresh Guid string key, because the primary key is marked
            // AutoIncrement = false and the database will not generate one; calling it again on a
            // saved entity replaces the key.
            update_time = DateTime.Now;
        }

        /// <summary>
        /// 主键
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public override void Modify(object keyValue)
        {
            // keyValue must be convertible to string through the dynamic cast; an int key throws
            // at run time because no implicit int-to-string conversion exists. The stamp below
            // runs on every modify, so update_time reflects the last edit.
            id = (dynamic)keyValue;
            //本类初始化
            update_time = DateTime.Now;
        }
        #endregion
    }
}
