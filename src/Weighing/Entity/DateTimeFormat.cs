namespace Weighing.Entity
{
    /// <summary>
    /// 日期时间格式 that the entities write their date strings in.
    /// </summary>
    public static class DateTimeFormat
    {
        /// <summary>
        /// 短日期, e.g. 2024-05-01
        /// </summary>
        public const string Short = "yyyy-MM-dd";
    }
}
