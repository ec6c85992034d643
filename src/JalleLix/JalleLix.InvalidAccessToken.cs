namespace JalleLix
{
    public partial class JalleLix
    {
        /// <summary>平台"访问令牌无效"的回复文字 (a hidden string of the original code).</summary>
        public static readonly string InvalidAccessToken = Weighing.Comm.Extensions.JoinStr();
    }
}
