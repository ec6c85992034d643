namespace Weighing
{
    /// <summary>
    /// 数据库管理类：配置库（本地 SQLite）的名称，DBService.GetConnString 用它
    /// </summary>
    public static partial class DatabaseHelper
    {
        /// <summary>
        /// 配置库名称
        /// </summary>
        public static string DatabaseNameConfig { get; private set; } = "Config";
    }
}
