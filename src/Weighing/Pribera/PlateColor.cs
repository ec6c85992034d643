/*
 * Defines licence plate colours numbered 0 to 7, each carrying a Description attribute with an
 * English text name.
 */
using System.ComponentModel;

namespace Weighing.Pribera
{
    public enum PlateColor
    {
        [Description("white")]
        白色 = 0,
        [Description("yellow")]
        黄色 = 1,
        [Description("blue")]
        蓝色 = 2,
        [Description("black")]
        黑色 = 3,
        [Description("green")]
        绿色 = 4,
        /// <summary>
        /// The two civil aviation colours use camelCase names rather than single words.
        /// </summary>
        [Description("civilAviationBlack")]
        民航黑色 = 5,
        [Description("civilAviationGreen")]
        民航绿色 = 6,
        [Description("other")]
        其他颜色 = 7
    }
}
