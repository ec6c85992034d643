using SydaDor.Entity;

namespace SydaDor.BLL
{
    /// <summary>
    /// 用户 (Users)
    /// </summary>
    public class UserBLL : DataDB<Users>
    {
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static UserBLL Instance => Instance<UserBLL>.Create();
    }
}
