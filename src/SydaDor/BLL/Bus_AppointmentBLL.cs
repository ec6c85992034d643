namespace SydaDor.BLL
{
    /// <summary>
    /// 预约车牌配置专用
    /// </summary>
    public class Bus_AppointmentBLL : DataDB<SydaDor.Entity.Bus_AppointmentEntity>
    {
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static Bus_AppointmentBLL Instance => Instance<Bus_AppointmentBLL>.Create();


    }
}
