namespace Weighing.BLL.VIC
{
    /// <summary>
    /// VIC 服务接口。
    /// 规定实现类必须提供的属性和方法
    /// </summary>
    public interface IVICService
    {
        /// <summary>
        /// 获取或设置 VIC 设备的 IP 
        /// </summary>
        string DeviceIP { get; set; }
        
        /// <summary>
        /// 获取或设置 VIC 设备的端口
        /// </summary>
        int DevicePort { get; set; }
        
        /// <summary>
        /// 是否启用
        /// </summary>
        bool Enable { get; set; }
        
        /// <summary>
        /// 获取是否正在运行
        /// </summary>
        bool Running { get; }
        
        /// <summary>
        /// 定时器触发时执行的处理
        /// </summary>
        void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e);
    }
}
