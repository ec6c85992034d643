namespace Customize.VelleLia
{
    /// <summary>
    /// MQTT topics that VelleLia publishes to (EarthLinkPlate.ModifyCarNumber, the prefix of the
    /// plate-correction topic). The text is not shown: a hidden string, taken through the part's
    /// hidden-string stand-in (an empty string).
    /// </summary>
    public static class EarthLinkPlate
    {
        public static readonly string ModifyCarNumber = az.sf(0);
    }

    /// <summary>
    /// Keys of the skin's colours (SkinHelper.ColorDic) that VelleLia paints memo19 with. Their
    /// texts are not shown: hidden strings, taken through the part's hidden-string stand-in (an
    /// empty string).
    /// </summary>
    public static class SkinDefaultType
    {
        /// <summary>
        /// 字段控件背景色
        /// </summary>
        public static readonly string FieldControlBackColor = az.sf(0);

        /// <summary>
        /// 标签字体色
        /// </summary>
        public static readonly string LabelForeColor = az.sf(0);
    }
}
