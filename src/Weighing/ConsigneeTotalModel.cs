/*
 * Data shapes for consignee balances and transaction records. ConsigneePageInfo is one page of
 * ConsigneeTotal entries with a page number and total count. Each ConsigneeTotal carries balance
 * and money totals plus its deduction list. ConsigneeTransRecordDownLoad wraps a list of
 * transaction records with a code and message.
 */
using System.Collections.Generic;


namespace Weighing
{
    public class ConsigneePageInfo
    {
        /// <summary>
        /// The page number starts at 1, so an unset page reads as the first page.
        /// </summary>
        private int _pageNum=1;
        public int pageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }
        
        private int _total;

        public int total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Unlike CarPlanList, this list is not created up front and stays null until it is
        /// assigned.
        /// </summary>
        private List<ConsigneeTotal> _list;

        public List<ConsigneeTotal> list
        {
            get { return _list; }
            set { _list = value; }
        }
    }

    public class ConsigneeTotal
    {
        int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        string _stationId;
        public string stationId
        {
            get { return _stationId; }
            set { _stationId = value; }
        }
        string _consignee;
        public string consignee
        {
            get { return _consignee; }
            set { _consignee = value; }
        }
        decimal _balance;

        /// <summary>
        /// 余额
        /// </summary>
        public decimal balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        /// <summary>
        /// 扣费总额
        /// </summary>
        decimal _deductionMoney;

        public decimal deductionMoney
        {
            get { return _deductionMoney; }
            set { _deductionMoney = value; }
        }
        /// <summary>
        /// 发车业务金额
        /// </summary>
        decimal _weightInfoMoney;

        public decimal weightInfoMoney
        {
            get { return _weightInfoMoney; }
            set { _weightInfoMoney = value; }
        }

        /// <summary>
        /// This class does not fill or sum the list; whatever computes the transaction amounts must
        /// assign it first.
        /// </summary>
        List<DeductionModel> _deductionList;
        /// <summary>
        /// 动态属性，用于计算交易额
        /// </summary>
        public List<DeductionModel> deductionList
        {
            get { return _deductionList; }
            set { _deductionList = value; }
        }
    }


    /// <summary>
    /// Same code, data and msg envelope as the plan responses, with the records carried as a plain
    /// list rather than a wrapper object.
    /// </summary>
    public class ConsigneeTransRecordDownLoad
    {
        private int _code;
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        private List<ConsigneeTransRecordModel> _data;

        public List<ConsigneeTransRecordModel> data
        {
            get { return _data; }
            set { _data = value; }
        }

        private string _msg;
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }

    public class ConsigneeTransRecordModel
    {
        public ConsigneeTransRecordModel()
        {
        }
        private string _id;
        public string id{
            get { return _id; }
            set { _id = value; }
        }

        private string _consigneeId;
        public string consigneeId
        {
            get { return _consigneeId; }
            set { _consigneeId = value; }
        }
        private decimal _money;
        public decimal money
        {
            get { return _money; }
            set { _money = value; }
        }
        private string _content;
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private string _transTime;
        public string transTime
        {
            get { return _transTime; }
            set { _transTime = value; }
        }

        /// <summary>
        /// Stored as an int that defaults to 0 when not set; this class does not define the meaning
        /// of other values.
        /// </summary>
        private int _isDownload;
        public int isDownload
        {
            get { return _isDownload; }
            set { _isDownload = value; }
        }
    }
}
