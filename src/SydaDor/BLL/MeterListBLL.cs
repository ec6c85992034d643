using SydaDor.Entity;

namespace SydaDor.BLL
{
    /// <summary>
    /// 仪表配置专用
    /// </summary>
    public class MeterListBLL : BaseDB<SydaDor.Entity.MeterList>
    {
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static MeterListBLL Instance => Instance<MeterListBLL>.Create();

    }
}
