namespace Weighing.Entity
{
    /// <summary>
    /// 公共默认值 of the entities.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 默认字体 of LED text (Device_LedEntity.F_FontName)
        /// </summary>
        public const string DefaultFont = "微软雅黑";
    }
}
