using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 客户扣减记录（T_ConsigneeDeductionRecord 表）
    /// </summary>
    [Table("T_ConsigneeDeductionRecord")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public class T_ConsigneeDeductionRecordEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 称重流水号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 变动金额（扣减为负）
        /// </summary>
        public decimal? ChangeAmount { get; set; }

        /// <summary>
        /// 变动后余额
        /// </summary>
        public decimal? CurrentAmount { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustName { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustNumber { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 是否已上传
        /// </summary>
        public bool IsUpload { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser { get; set; }

        /// <summary>
        /// 充值历史标识
        /// </summary>
        public string F_HisId { get; set; }
    }
}
