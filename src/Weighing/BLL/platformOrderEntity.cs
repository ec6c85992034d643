using System;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 第三方合同
    /// </summary>
    public class platformOrderEntity:BaseEntity
    {

        /// <summary>
        /// 获取或设置id
        /// </summary>
        int _id;
        /// <summary>
        /// 获取或设置id
        /// </summary>
        public int id
        {
            // Plain backing-field properties with no validation, so any value is stored as given,
            // including negatives and null strings.
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 获取或设置station_id
        /// </summary>
        string _station_id;
        /// <summary>
        /// 获取或设置station_id
        /// </summary>
        public string station_id
        {
            set { _station_id = value; }
            get { return _station_id; }
        }
        /// <summary>
        /// 获取或设置serial_number
        /// </summary>
        string _serial_number;
        /// <summary>
        /// 获取或设置serial_number
        /// </summary>
        public string serial_number
        {
            set { _serial_number = value; }
            get { return _serial_number; }
        }
        /// <summary>
        /// 获取或设置consigner
        /// </summary>
        string _consigner;
        /// <summary>
        /// 获取或设置consigner
        /// </summary>
        public string consigner
        {
            set { _consigner = value; }
            get { return _consigner; }
        }
        /// <summary>
        /// 获取或设置consignee
        /// </summary>
        string _consignee;
        /// <summary>
        /// 获取或设置consignee
        /// </summary>
        public string consignee
        {
            set { _consignee = value; }
            get { return _consignee; }
        }
        /// <summary>
        /// 获取或设置variety
        /// </summary>
        string _variety;
        /// <summary>
        /// 获取或设置variety
        /// </summary>
        public string variety
        {
            set { _variety = value; }
            get { return _variety; }
        }
        /// <summary>
        /// 获取或设置specification
        /// </summary>
        string _specification;
        /// <summary>
        /// 获取或设置specification
        /// </summary>
        public string specification
        {
            set { _specification = value; }
            get { return _specification; }
        }
        /// <summary>
        /// 获取或设置pound_type
        /// </summary>
        int _pound_type;
        /// <summary>
        /// 获取或设置pound_type
        /// </summary>
        public int pound_type
        {
            set { _pound_type = value; }
            get { return _pound_type; }
        }
        /// <summary>
        /// 获取或设置order_quantity
        /// </summary>
        decimal _order_quantity;
        /// <summary>
        /// 获取或设置order_quantity
        /// </summary>
        public decimal order_quantity
        {
            // Quantities are decimals. Nothing here keeps order_quantity, completed_quantity and
            // surplus_quantity consistent with one another, so each must be set on its own.
            set { _order_quantity = value; }
            get { return _order_quantity; }
        }
        /// <summary>
        /// 获取或设置completed_quantity
        /// </summary>
        decimal _completed_quantity;
        /// <summary>
        /// 获取或设置completed_quantity
        /// </summary>
        public decimal completed_quantity
        {
            set { _completed_quantity = value; }
            get { return _completed_quantity; }
        }
        /// <summary>
        /// 获取或设置surplus_quantity
        /// </summary>
        decimal _surplus_quantity;
        /// <summary>
        /// 获取或设置surplus_quantity
        /// </summary>
        public decimal surplus_quantity
        {
            set { _surplus_quantity = value; }
            get { return _surplus_quantity; }
        }
        /// <summary>
        /// 获取或设置credit_amount
        /// </summary>
        int _credit_amount;
        /// <summary>
        /// 获取或设置credit_amount
        /// </summary>
        public int credit_amount
        {
            // credit_amount is an int, unlike the decimal quantities, so fractional amounts cannot
            // be held.
            set { _credit_amount = value; }
            get { return _credit_amount; }
        }
        /// <summary>
        /// 获取或设置memo1
        /// </summary>
        string _memo1;
        /// <summary>
        /// 获取或设置memo1
        /// </summary>
        public string memo1
        {
            set { _memo1 = value; }
            get { return _memo1; }
        }
        /// <summary>
        /// 获取或设置memo3
        /// </summary>
        string _memo3;
        /// <summary>
        /// 获取或设置memo3
        /// </summary>
        public string memo3
        {
            set { _memo3 = value; }
            get { return _memo3; }
        }
        /// <summary>
        /// 获取或设置memo4
        /// </summary>
        string _memo4;
        /// <summary>
        /// 获取或设置memo4
        /// </summary>
        public string memo4
        {
            set { _memo4 = value; }
            get { return _memo4; }
        }
        /// <summary>
        /// 获取或设置memo5
        /// </summary>
        string _memo5;
        /// <summary>
        /// 获取或设置memo5
        /// </summary>
        public string memo5
        {
            set { _memo5 = value; }
            get { return _memo5; }
        }
        /// <summary>
        /// 获取或设置memo10
        /// </summary>
        string _memo10;
        /// <summary>
        /// 获取或设置memo10
        /// </summary>
        public string memo10
        {
            set { _memo10 = value; }
            get { return _memo10; }
        }
        /// <summary>
        /// 获取或设置memo11
        /// </summary>
        string _memo11;
        /// <summary>
        /// 获取或设置memo11
        /// </summary>
        public string memo11
        {
            set { _memo11 = value; }
            get { return _memo11; }
        }
        /// <summary>
        /// 获取或设置memo12
        /// </summary>
        string _memo12;
        /// <summary>
        /// 获取或设置memo12
        /// </summary>
        public string memo12
        {
            set { _memo12 = value; }
            get { return _memo12; }
        }
        /// <summary>
        /// 获取或设置memo13
        /// </summary>
        string _memo13;
        /// <summary>
        /// 获取或设置memo13
        /// </summary>
        public string memo13
        {
            set { _memo13 = value; }
            get { return _memo13; }
        }
        /// <summary>
        /// 获取或设置memo14
        /// </summary>
        string _memo14;
        /// <summary>
        /// 获取或设置memo14
        /// </summary>
        public string memo14
        {
            set { _memo14 = value; }
            get { return _memo14; }
        }
        /// <summary>
        /// 获取或设置created_time
        /// </summary>
        DateTime _created_time;
        /// <summary>
        /// 获取或设置created_time
        /// </summary>
        public DateTime created_time
        {
            // The DateTime fields are not nullable, so a value never set reads as
            // DateTime.MinValue rather than null.
            set { _created_time = value; }
            get { return _created_time; }
        }
        /// <summary>
        /// 获取或设置expire_time
        /// </summary>
        DateTime _expire_time;
        /// <summary>
        /// 获取或设置expire_time
        /// </summary>
        public DateTime expire_time
        {
            set { _expire_time = value; }
            get { return _expire_time; }
        }
        /// <summary>
        /// 获取或设置status
        /// </summary>
        int _status;
        /// <summary>
        /// 获取或设置status
        /// </summary>
        public int status
        {
            set { _status = value; }
            get { return _status; }
        }
        /// <summary>
        /// 获取或设置update_time
        /// </summary>
        DateTime _update_time;
        /// <summary>
        /// 获取或设置update_time
        /// </summary>
        public DateTime update_time
        {
            set { _update_time = value; }
            get { return _update_time; }
        }
        /// <summary>
        /// 获取或设置download_time
        /// </summary>
        DateTime _download_time;
        /// <summary>
        /// 获取或设置download_time
        /// </summary>
        public DateTime download_time
        {
            set { _download_time = value; }
            get { return _download_time; }
        }
        /// <summary>
        /// 获取或设置is_used
        /// </summary>
        int _is_used;
        /// <summary>
        /// 获取或设置is_used
        /// </summary>
        public int is_used
        {
            // is_used and is_checked are ints, not bools, so values other than 0 and 1 are
            // accepted.
            set { _is_used = value; }
            get { return _is_used; }
        }
        /// <summary>
        /// 获取或设置unload_type
        /// </summary>
        int _unload_type;
        /// <summary>
        /// 获取或设置unload_type
        /// </summary>
        public int unload_type
        {
            set { _unload_type = value; }
            get { return _unload_type; }
        }
        /// <summary>
        /// 获取或设置is_checked
        /// </summary>
        int _is_checked;
        /// <summary>
        /// 获取或设置is_checked
        /// </summary>
        public int is_checked
        {
            set { _is_checked = value; }
            get { return _is_checked; }
        }
        /// <summary>
        /// 获取或设置customer_id
        /// </summary>
        string _customer_id;
        /// <summary>
        /// 获取或设置customer_id
        /// </summary>
        public string customer_id
        {
            set { _customer_id = value; }
            get { return _customer_id; }
        }
        /// <summary>
        /// 获取或设置contract_id
        /// </summary>
        long _contract_id;
        /// <summary>
        /// 获取或设置contract_id
        /// </summary>
        public long contract_id
        {
            // contract_id is a long while id and user_id are ints.
            set { _contract_id = value; }
            get { return _contract_id; }
        }
        /// <summary>
        /// 获取或设置user_id
        /// </summary>
        int _user_id;
        /// <summary>
        /// 获取或设置user_id
        /// </summary>
        public int user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
    }
}
