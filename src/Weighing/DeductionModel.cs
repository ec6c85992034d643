/*
 * Carries one account-balance change: whose it is, the amount, the income and the prior balance, a
 * description, the trade type, the time, a download flag and two reserved text fields. Each
 * lowercase property simply wraps a private field with no checks. Numbers therefore start at 0 and
 * strings at null until they are set.
 */
namespace Weighing
{
    public class DeductionModel
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _id;

        /// <summary>
        /// 用户ID
        /// </summary>
        private int _consigneeId;

        /// <summary>
        /// 变动资金
        /// </summary>
        private decimal _money;

        /// <summary>
        /// 变动信息
        /// </summary>
        private string _content;

        /// <summary>
        /// 交易时间
        /// </summary>
        private string _transTime;

        /// <summary>
        /// 是否下载
        /// </summary>
        private int _isDownload;

        /// <summary>
        /// 交易类型
        /// </summary>
        private string _tradeType;

        /// <summary>
        /// 交易前余额
        /// </summary>
        private decimal _preTransactionBalance;

        /// <summary>
        /// 收入
        /// </summary>
        private decimal _income;

        /// <summary>
        /// 下载预留字段 作为订单号使用
        /// </summary>
        private string _serialNumber;

        /// <summary>
        /// 下载预留字段 作为车牌号使用
        /// </summary>
        private string _remark;

        public int id
        {
            get {
                return _id;
            }

            set {
                _id = value;
            }
        }

        /// <summary>
        /// The user is referred to only by number, and no lookup happens here.
        /// </summary>
        public int consigneeId
        {
            get
            {
                return _consigneeId;
            }

            set
            {
                _consigneeId = value;
            }
        }

        /// <summary>
        /// money, income and preTransactionBalance are decimals, and no relation among them is
        /// enforced. For example, preTransactionBalance 100 with money 20 produces no resulting
        /// balance anywhere in this model.
        /// </summary>
        public decimal money
        {
            get
            {
                return _money;
            }

            set
            {
                _money = value;
            }
        }

        public string content
        {
            get
            {
                return _content;
            }

            set
            {
                _content = value;
            }
        }

        /// <summary>
        /// The trade time is kept as a string, so no date parsing or format check happens here.
        /// </summary>
        public string transTime
        {
            get
            {
                return _transTime;
            }

            set
            {
                _transTime = value;
            }
        }

        /// <summary>
        /// The download flag is an int rather than a bool, so any integer is accepted.
        /// </summary>
        public int isDownload
        {
            get
            {
                return _isDownload;
            }

            set
            {
                _isDownload = value;
            }
        }

        public string tradeType
        {
            get
            {
                return _tradeType;
            }

            set
            {
                _tradeType = value;
            }
        }

        public decimal preTransactionBalance
        {
            get
            {
                return _preTransactionBalance;
            }

            set
            {
                _preTransactionBalance = value;
            }
        }

        public decimal income
        {
            get
            {
                return _income;
            }

            set
            {
                _income = value;
            }
        }

        /// <summary>
        /// Nothing here checks that the stored values fit the reused meanings of these reserved
        /// fields.
        /// </summary>
        public string serialNumber
        {
            get
            {
                return _serialNumber;
            }

            set
            {
                _serialNumber = value;
            }
        }
        public string remark
        {
            get
            {
                return _remark;
            }

            set
            {
                _remark = value;
            }
        }

    }
}
