/*
 * Request and response shapes for adding a car plan. The request defaults to data source 2 and an
 * expiry one day after construction, and the response wraps the returned plan with a code and
 * message.
 */
using System;

namespace Weighing
{
    public class CarPlanAddModel
    {
        /// <summary>
        /// The constructor fills in defaults, so callers only need to set the plan-specific fields
        /// before sending.
        /// </summary>
        public CarPlanAddModel()
        {
            this.dataSource = 2;
            DateTime expireTime = DateTime.Now;
            expireTime = expireTime.AddDays(1);
            // The expiry is local time plus one day in "yyyy-MM-dd HH:mm:ss", so a model built at
            // 09:30:00 expires at 09:30:00 the next day; setting it to null or empty means the
            // plan never expires.
            this.expireTime = expireTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// Set to 2 both here and in the constructor, so a new model always starts as source 2.
        /// </summary>
        private int _dataSource = 2;
        /// <summary>
        /// 数据来源 1等级 2缓存 3拉取mes 4mes 5缓存 6拉取汇总表 0其他 
        /// </summary>
        public int dataSource { get { return _dataSource; } set { _dataSource = value; } }
        private string _carPlanNumber = null;
        /// <summary>
        /// 车辆计划单号
        /// </summary>
        public string carPlanNumber { get { return _carPlanNumber; } set { _carPlanNumber = value; } }
        private string _stationId = null;
        /// <summary>
        /// 站场id
        /// </summary>
        public string stationId { get { return _stationId; } set { _stationId= value; } }
        private string _carNumber = null;
        /// <summary>
        /// 车号
        /// </summary>
        public string carNumber { get { return _carNumber; } set { _carNumber = value; } }
        private string _consigner = null;
        /// <summary>
        /// 装货地点  发货单位；供应商
        /// </summary>
        public string consigner { get { return _consigner; } set { _consigner = value; } }
        private string _consignee = null;
        /// <summary>
        /// 卸货地 收货单位 
        /// </summary>
        public string consignee { get { return _consignee; } set { _consignee = value; } }
        private string _variety = null;
        /// <summary>
        /// 品种 
        /// </summary>
        public string variety { get { return _variety; } set { _variety = value; } }
        /// <summary>
        /// Defaults to 0, so a plan weighs both ways unless the caller changes it.
        /// </summary>
        private int _poundType = 0;
        /// <summary>
        /// 过磅方式  0过重，  1只称重，  其他重车物资过磅
        /// </summary>
        public int poundType { get { return _poundType; } set { _poundType = value; } }
        /// <summary>
        /// Defaults to 0, so a plan counts as a purchase unless the caller changes it.
        /// </summary>
        private int _orderId = 0;
        /// <summary>
        /// 计划类型id  货物采购 0，货物销售 1，临时过磅业务 2，其他 99
        /// </summary>
        public int orderId { get { return _orderId; } set { _orderId = value; } }
        private string _orderSerial = null;
        /// <summary>
        /// 采购或销售单号， 临时过磅留空
        /// </summary>
        public string orderSerial { get { return _orderSerial; } set { _orderSerial = value; } }
        private string _expireTime = null;
        /// <summary>
        /// 失效时间 为空表示永不失效
        /// </summary>
        public string expireTime { get { return _expireTime; } set { _expireTime= value; } }
    }

    public class CarPlanAddResponse
    {
        public CarPlanAddResponse() { }
        /// <summary>
        /// Stays -1 until a response value is assigned, so -1 means no code was received.
        /// </summary>
        private int _code = -1;
        public int code { get { return _code; } set { _code= value; } }
        private string _msg = null;
        public string msg { get { return _msg; } set { _msg= value; } }
        private CarPlanModel _data = null;
        /// <summary>
        /// Null until a response assigns a plan.
        /// </summary>
        public CarPlanModel data { get { return _data; } set { _data= value; } }
    }
}
