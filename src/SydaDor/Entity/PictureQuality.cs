namespace SydaDor.Entity
{
    /// <summary>
    /// Lower numbers mean higher quality: BEST is 0, BETTER is 1 and General is 2.
    /// </summary>
    public class PictureQuality
    {
        /// <summary>
        /// 质量最好
        /// </summary>
        public const int BEST = 0;
        /// <summary>
        /// 质量较好
        /// </summary>
        public const int BETTER = 1;
        /// <summary>
        /// 质量一般
        /// </summary>
        public const int General = 2;
    }
}
