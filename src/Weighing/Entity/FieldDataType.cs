namespace Weighing.Entity
{
    /// <summary>
    /// 动态数值的字段的枚举
    /// </summary>
    public enum FieldDataType
    {
        /// <summary>
        /// 文本
        /// </summary>
        StringType = 0,
        /// <summary>
        /// 日期
        /// </summary>
        TimeType = 2,
        /// <summary>
        /// 整数 (callers store only the member name)
        /// </summary>
        Int,
    }
}
