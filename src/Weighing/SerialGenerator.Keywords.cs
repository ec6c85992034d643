namespace Weighing
{
    /// <summary>
    /// 流水号格式的关键词写法：格式中关键词写作 [N]、[yyyy] 等，匹配表达式用 SQL like 的通配符
    /// </summary>
    public partial class SerialGenerator
    {
        /// <summary>
        /// 关键词左括号
        /// </summary>
        private const string KeyWordOpenWrap = "[";

        /// <summary>
        /// 关键词右括号
        /// </summary>
        private const string KeyWordCloseWrap = "]";

        /// <summary>
        /// 关键词在格式中的写法，{0} 为 SerialKeyWord
        /// </summary>
        private const string StrWithKeyWordFormat = KeyWordOpenWrap + "{0}" + KeyWordCloseWrap;

        /// <summary>
        /// 匹配表达式中流水号位置的通配符（SQL like）
        /// </summary>
        private const string WildcardChar = "%";

        /// <summary>
        /// 相邻的两个通配符，合并为一个
        /// </summary>
        private const string MutipleWildcardChar = WildcardChar + WildcardChar;

        /// <summary>
        /// 标准流水号末尾序号的固定位数
        /// </summary>
        private const int NumWidth = 5;
    }
}
