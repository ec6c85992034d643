/*
 * Singleton access to network-port records in the configuration database. The class carries the
 * Common.Aop attribute.
 */
using SydaDor.Entity;

namespace SydaDor.BLL
{
    /// <summary>
    /// 网络端口配置专用
    /// </summary>
    [Common.Aop]
    public class NetPortBLL : BaseDB<NetPortEntity>
    {
        public int Save(NetPortEntity model, int keyValue)
        {
            return 0;
        }

        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static NetPortBLL Instance => Instance<NetPortBLL>.Create();
    }
}
