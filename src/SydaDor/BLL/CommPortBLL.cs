/*
 * Singleton access to serial-port records in the configuration database, reached through the
 * BaseDB query helpers.
 */
using SydaDor.Entity;

namespace SydaDor.BLL
{
    /// <summary>
    /// 串口配置专用
    /// </summary>
    public class CommPortBLL : BaseDB<SydaDor.Entity.CommPort>
    {
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static CommPortBLL Instance => Instance<CommPortBLL>.Create();

        public new int Save(CommPort model)
        {
            return 0;
        }
    }
}
