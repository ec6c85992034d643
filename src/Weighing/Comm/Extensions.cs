namespace Weighing.Comm
{
    public static class Extensions
    {
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>Stands for a text that the code hides from a reader; it is not rebuilt, so the text is empty.</summary>
        public static string JoinStr(params object[] parts)
        {
            return "";
        }
    }
}
