namespace SydaDor.BLL
{
    /// <summary>
    /// 月租车配置专用
    /// </summary>
    public class Bus_VipBLL : DataDB<SydaDor.Entity.Bus_Vip>
    {
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static Bus_VipBLL Instance => Instance<Bus_VipBLL>.Create();

    }
}
