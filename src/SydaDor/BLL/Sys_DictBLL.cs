using SydaDor.Entity;

namespace SydaDor.BLL
{
    /// <summary>
    /// 数据字典 (Sys_Dict)
    /// </summary>
    public class Sys_DictBLL : DataDB<Sys_Dict>
    {
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static Sys_DictBLL Instance => Instance<Sys_DictBLL>.Create();
    }
}
