namespace Weighing
{
    /// <summary>
    /// 通用判断
    /// </summary>
    public static class CommHelper
    {
        /// <summary>
        /// 对象不为 null
        /// </summary>
        public static bool IsNotNull(object obj)
        {
            return obj != null;
        }
    }
}
