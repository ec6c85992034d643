/*
 * Plain data holder for one order record. Each property reads and writes its own private field
 * with no checks or derived values, so quantities, codes and status are exactly what the caller
 * assigns. Unset fields keep their defaults: null strings, zero numbers and DateTime.MinValue for
 * the two times.
 */
using System;

namespace Weighing
{
    public class OrderInfo
    {
        public OrderInfo()
        {
        }

        private int _id;
        private string _station_id;
        private string _serial_number;
        private string _consigner;
        private string _consignee;
        private string _variety;
        private string _specification;
        private int _pound_type;
        private double _order_quantity;
        private double _completed_quantity;
        private double _surplus_quantity;
        private int _credit_amount;
        private string _memo1;
        private string _memo3;
        private string _memo4;
        private string _memo5;
        private string _memo10;
        private string _memo11;
        private string _memo12;
        private string _memo13;
        private string _memo14;
        private DateTime _created_time;
        private DateTime _expire_time;
        private int _status;

        /// <summary>
        /// 自增号
        /// </summary>
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 工位编号：机组号+通道号，不加分隔符
        /// </summary>
        public string station_id
        {
            // Held as one string; the unit and channel parts are not split or checked here.
            set { _station_id = value; }
            get { return _station_id; }
        }
        /// <summary>
        /// 采购编号
        /// </summary>
        public string serial_number
        {
            set { _serial_number = value; }
            get { return _serial_number; }
        }
        /// <summary>
        /// 发货单位
        /// </summary>
        public string consigner
        {
            set { _consigner = value; }
            get { return _consigner; }
        }
        /// <summary>
        /// 收货单位
        /// </summary>
        public string consignee
        {
            set { _consignee = value; }
            get { return _consignee; }
        }
        /// <summary>
        /// 品种
        /// </summary>
        public string variety
        {
            set { _variety = value; }
            get { return _variety; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string specification
        {
            set { _specification = value; }
            get { return _specification; }
        }
        /// <summary>
        /// 计量类型：1 磅计物质量，2 磅计列车量，3 磅计散尾车
        /// </summary>
        public int pound_type
        {
            // Stored as a plain int, so values other than 1, 2 and 3 are kept as given.
            set { _pound_type = value; }
            get { return _pound_type; }
        }
        /// <summary>
        /// 采购总量
        /// </summary>
        public double order_quantity
        {
            // Quantities are doubles, so fractional amounts are allowed and sums can carry
            // rounding error; for example, 0.1 + 0.2 is not exactly 0.3.
            set { _order_quantity = value; }
            get { return _order_quantity; }
        }
        /// <summary>
        /// 已完成量，默认为 0
        /// </summary>
        public double completed_quantity
        {
            set { _completed_quantity = value; }
            get { return _completed_quantity; }
        }
        /// <summary>
        /// 剩余量 = 订单总量 - 已完成量
        /// </summary>
        public double surplus_quantity
        {
            // Not computed from the other quantities. With order_quantity 100 and
            // completed_quantity 30, it keeps whatever was last assigned until a caller sets it to
            // 70.
            set { _surplus_quantity = value; }
            get { return _surplus_quantity; }
        }
        /// <summary>
        /// 计量次数：根据pound_type, 1 如果磅计物质量，则此字段为 1; 2 如果磅计列车量，则此字段是指磅计物质量的次数; 3 如果磅计散尾车，则此字段是指磅计物质量的次数
        /// </summary>
        public int credit_amount
        {
            // Its meaning depends on pound_type, but the class does not enforce that link, so any
            // int is kept.
            set { _credit_amount = value; }
            get { return _credit_amount; }
        }
        /// <summary>
        /// 采购文号
        /// </summary>
        public string memo1
        {
            set { _memo1 = value; }
            get { return _memo1; }
        }
        /// <summary>
        /// 发注人
        /// </summary>
        public string memo3
        {
            set { _memo3 = value; }
            get { return _memo3; }
        }
        /// <summary>
        /// 样品编号，用逗号(,) 隔开
        /// </summary>
        public string memo4
        {
            // Kept as one comma-separated string; splitting it into sample numbers is left to
            // callers.
            set { _memo4 = value; }
            get { return _memo4; }
        }
        /// <summary>
        /// 备注:购销合同评分号，合同完成时返回
        /// </summary>
        public string memo5
        {
            set { _memo5 = value; }
            get { return _memo5; }
        }
        /// <summary>
        /// 打印张数
        /// </summary>
        public string memo10
        {
            // A count held as text, so callers must parse it before using it as a number.
            set { _memo10 = value; }
            get { return _memo10; }
        }
        /// <summary>
        /// 重车班次
        /// </summary>
        public string memo11
        {
            set { _memo11 = value; }
            get { return _memo11; }
        }
        /// <summary>
        /// 磅前路牌编号
        /// </summary>
        public string memo12
        {
            set { _memo12 = value; }
            get { return _memo12; }
        }
        /// <summary>
        /// 返回文件夹名称
        /// </summary>
        public string memo13
        {
            set { _memo13 = value; }
            get { return _memo13; }
        }
        /// <summary>
        /// 返回文件绝对路径:合同结束后返回路径
        /// </summary>
        public string memo14
        {
            // Stored as text only; the path is not checked or opened here.
            set { _memo14 = value; }
            get { return _memo14; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime created_time
        {
            set { _created_time = value; }
            get { return _created_time; }
        }
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime expire_time
        {
            // Nothing here compares expire_time with created_time or the clock, so expiry is not
            // applied by this class.
            set { _expire_time = value; }
            get { return _expire_time; }
        }
        /// <summary>
        /// 状态：1 正常，0 已关闭
        /// </summary>
        public int status
        {
            // Any int is stored, including values other than 1 and 0.
            set { _status = value; }
            get { return _status; }
        }
    }
}
