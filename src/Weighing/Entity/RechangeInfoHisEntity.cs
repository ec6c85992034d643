/*
 * Records one change to a customer's balance: who, how much, the balance afterwards, the kind and
 * status of the top-up, and the link and upload state of a matching cloud-platform order. Six Memo
 * columns are free spare text. Create is empty, so no key is made in code. Modify copies the given
 * key into ID before an update.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 客户充值记录历史表
    /// </summary>
    [TableAttribute("RechangeInfoHis")]
    [PrimaryKey("ID")]
    [ExplicitColumns]
    public class RechangeInfoHisEntity : BaseEntity
    {
        /// <summary>
        /// Primary key; it stays 0 on a new object because Create assigns nothing.
        /// </summary>
        private int iD;
        private string custNumber;
        private string custName;
        /// <summary>
        /// Nullable, so a missing amount reads as null rather than 0 and can be told apart from a
        /// real zero top-up.
        /// </summary>
        private decimal? rechangeValue;
        private decimal? currentAmount;
        private string memo1;
        private string memo2;
        private string memo3;
        private string memo4;
        private string memo5;
        private string memo6;
        /// <summary>
        /// Null means not set; otherwise it holds one of the codes listed on RechargeType.
        /// </summary>
        private int? rechargeType;
        private int? rechargeStatus;
        /// <summary>
        /// Per the RechargeType note, this must not be empty when the type is 1; the class itself
        /// does not enforce that.
        /// </summary>
        private string platformNo;
        private string f_hisId;
        /// <summary>
        /// Starts at 0, so a new record counts as not yet uploaded until 1 (success) or 2 (failure)
        /// is set.
        /// </summary>
        private int f_UploadStatus;
        /// <summary>
        /// Nothing is initialised, so every string and nullable starts as null and F_UploadStatus
        /// starts as 0.
        /// </summary>
        public RechangeInfoHisEntity()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        [Column("ID")]
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        /// <summary>
        /// 客户编码
        /// </summary>
        [Column("CustNumber")]
        public string CustNumber
        {
            get { return custNumber; }
            set { custNumber = value; }
        }

        /// <summary>
        /// 客户名称
        /// </summary>
        [Column("CustName")]
        public string CustName
        {
            get { return custName; }
            set { custName = value; }
        }

        /// <summary>
        /// 充值金额
        /// </summary>
        [Column("RechangeValue")]
        public decimal? RechangeValue
        {
            get { return rechangeValue; }
            set { rechangeValue = value; }
        }

        /// <summary>
        /// 变更后账户余额
        /// </summary>
        [Column("CurrentAmount")]
        public decimal? CurrentAmount
        {
            get { return currentAmount; }
            set { currentAmount = value; }
        }

        /// <summary>
        /// 备用字段
        /// </summary>
        [Column("Memo1")]
        public string Memo1
        {
            get { return memo1; }
            set { memo1 = value; }
        }

        /// <summary>
        /// 备用字段
        /// </summary>
        [Column("Memo2")]
        public string Memo2
        {
            get { return memo2; }
            set { memo2 = value; }
        }

        /// <summary>
        /// 备用字段
        /// </summary>
        [Column("Memo3")]
        public string Memo3
        {
            get { return memo3; }
            set { memo3 = value; }
        }

        /// <summary>
        /// 备用字段
        /// </summary>
        [Column("Memo4")]
        public string Memo4
        {
            get { return memo4; }
            set { memo4 = value; }
        }

        /// <summary>
        /// 备用字段
        /// </summary>
        [Column("Memo5")]
        public string Memo5
        {
            get { return memo5; }
            set { memo5 = value; }
        }

        /// <summary>
        /// 备用字段
        /// </summary>
        [Column("Memo6")]
        public string Memo6
        {
            get { return memo6; }
            set { memo6 = value; }
        }

        /// <summary>
        /// 充值类型 0-手工充值 1-云平台订单同步，2-用户退款
        /// </summary>
        [Column("RechargeType")]
        public int? RechargeType
        {
            get { return rechargeType; }
            set { rechargeType = value; }
        }

        /// <summary>
        /// 充值状态 0-申请中 1-已支付 2-支付成功 3-退款中 4-已退款 5-已取消
        /// </summary>
        [Column("RechargeStatus")]
        public int? RechargeStatus
        {
            get { return rechargeStatus; }
            set { rechargeStatus = value; }
        }

        /// <summary>
        /// 平台订单编号（充值类型为1时，订单号不可为空）
        /// </summary>
        [Column("PlatformNo")]
        public string PlatformNo
        {
            get { return platformNo; }
            set { platformNo = value; }
        }

        /// <summary>
        /// 云平台订单记录ID
        /// </summary>
        [Column("F_HisId")]
        public string F_HisId
        {
            get { return f_hisId; }
            set { f_hisId = value; }
        }

        /// <summary>
        /// 上传状态 0-未上传 1-上传成功 2-上传失败
        /// </summary>
        [Column("F_UploadStatus")]
        public int F_UploadStatus
        {
            get { return f_UploadStatus; }
            set { f_UploadStatus = value; }
        }

        /// <summary>
        /// Unlike every other property, CreateUser and CreateTime carry no [Column], although the
        /// class is [ExplicitColumns].
        /// </summary>
        public string CreateUser { get; set; }
        /// <summary>
        /// A DateTime value type, so an unset value is DateTime.MinValue (0001-01-01), not null.
        /// </summary>
        public DateTime CreateTime { get; set; }

        public override void Create()
        {
        }

        public override void Modify(dynamic keyValue)
        {
            // The dynamic key is converted at run time: Modify(5) sets ID to 5, while Modify("5")
            // throws, because a string has no implicit conversion to int.
            ID = keyValue;
        }
    }
}
