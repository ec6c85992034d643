namespace Weighing.Overload
{
    /// <summary>
    ///  车牌颜色描述
    ///     白色         = "white",
    ///     黄色         = "yellow",
    ///     蓝色         = "blue",
    ///     黑色         = "black",
    ///     绿色         = "green",
    ///     民航黑色     = "civilAviationBlack",
    ///     民航绿色     = "civilAviationGreen",
    ///     其他颜色     = "other",
    /// </summary>
    public enum PlateColor
    {
        [System.ComponentModel.Description("white")]
        白色 = 0,
        [System.ComponentModel.Description("yellow")]
        黄色 = 1,
        [System.ComponentModel.Description("blue")]
        蓝色 = 2,
        [System.ComponentModel.Description("black")]
        黑色 = 3,
        [System.ComponentModel.Description("green")]
        绿色 = 4,
        [System.ComponentModel.Description("civilAviationBlack")]
        民航黑色 = 5,
        [System.ComponentModel.Description("civilAviationGreen")]
        民航绿色 = 6,
        /// <summary>
        /// Fallback for any colour not listed above.
        /// </summary>
        [System.ComponentModel.Description("other")]
        其他颜色 = 7
    }
}
