using System;

namespace Weighing
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// Undefine is 0, so an unassigned OrderStatus field defaults to it.
        /// </summary>
        Undefine = 0,//未定义状态
        NotEnabled = 1,//未启用--导入的订单信息，整合后台时设置为待启用
        Undone = 2,//未完成--业务人员启用订单后，设置为未完成，称重过程中为未完成
        Completed = 3,//完全进出--当订单的称重次数达到最大的次数
        Obsolete = 4,//作废订单
        Paid = 3,//已支付: the payment platform's answer, as First_Step4_Pay reads it (3)
        PaidFailed = 4,//支付失败: the payment platform's answer (4)
    }

}
