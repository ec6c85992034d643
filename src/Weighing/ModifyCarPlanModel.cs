/*
 * Parameter object for changing a car plan. It extends CarPlanModel with a serial number, an
 * amount and a client identifier, each a plain get and set over its own backing field. The amount
 * is 0 until it is set.
 */
namespace Weighing
{
    /// <summary>
    /// 修改计划单的方法的参数
    /// </summary>
    public class ModifyCarPlanModel : CarPlanModel
    {
        private string _serial_number;
        private decimal _amount;
        private string _clientSn;

        /// <summary>
        /// 配订单编号
        /// </summary>
        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }

        public decimal amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        /// <summary>
        /// 客户端唯一标记
        /// </summary>
        public string clientSn
        {
            get { return _clientSn; }
            set { _clientSn = value; }
        }
    }
}
