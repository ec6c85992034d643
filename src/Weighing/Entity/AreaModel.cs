namespace Weighing.Entity
{
    /// <summary>
    /// 客显显示实体类
    /// </summary>
    public class AreaModel
    {
        /// <summary>
        /// LED序号
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// 字体宽度
        /// </summary>
        public int FontSize { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// X
        /// </summary>
        public int PointX { get; set; }

        /// <summary>
        /// Y
        /// </summary>
        public int PointY { get; set; }

        /// <summary>
        /// 客显内容
        /// </summary>
        public string AreaText { get; set; }
    }
}
