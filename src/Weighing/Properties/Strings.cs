namespace Weighing.Properties
{
    /// <summary>The fixed texts of the kiosk's ticket preview (PrintControl).</summary>
    internal static class Strings
    {
        internal const string CodeColor = "#FF0000";
        internal const string DateFormat = "yyyy-MM-dd";
        internal const string TimeFormat = "HH:mm:ss";
        internal const string FeeUnit = "元";
        internal const string WeightUnit = "吨";
        internal const string FeeHidden = "***";
        internal const string WeightHidden = "***";
        internal const string PicClickMissing = "请绑定事件！";
        internal const string FontName = "方正中等线_GBK";
    }
}
