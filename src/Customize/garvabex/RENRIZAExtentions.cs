namespace Customize.garvabex
{
    /// <summary>
    /// 布尔值转字符标记的扩展方法：为真时输出 y，此扩展方法拓展在bool身上
    /// </summary>
    public static class RENRIZAExtentions
    {
        /// <summary>
        /// False gives an empty string, not "n", so callers see either "y" or nothing.
        /// </summary>
        public static string ToYNChar(this bool b)
        {
            if (!b)
                return "";
            else
                return "y";
        }

        /// <summary>
        /// The enum member's number as text, e.g. the first member gives "0".
        /// </summary>
        public static string ToString1(this System.Enum e)
        {
            return System.Convert.ToInt32(e).ToString();
        }
    }
}
