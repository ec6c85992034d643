namespace Customize.外设控制服务
{
    /// <summary>
    /// Direction of a plate read as PlateInfo.InOrOut carries it (in 0, out 1, other -1), with
    /// the weighing direction that DeviceControlAPI reports for an unknown one.
    /// </summary>
    public enum EnumInOut
    {
        /// <summary>
        /// 其他 (-1 in PlateInfo.InOrOut)
        /// </summary>
        未知 = -1,
        /// <summary>
        /// After in (0) and out (1).
        /// </summary>
        称重 = 2
    }

    /// <summary>
    /// Texts the code does not show (hidden strings): the date format of the plate upload.
    /// </summary>
    public static class CommentString
    {
        public static readonly string 倾泻工业设备 = az.sf(0);
    }

    /// <summary>
    /// Marks in a picture's file name telling which picture it is (hidden strings).
    /// </summary>
    public static class PicutreFile
    {
        public static readonly string PlatePicture = az.sf(0);
        public static readonly string WeighingPicture = az.sf(0);
        public static readonly string CarPlanPicture = az.sf(0);
        public static readonly string LedPicture = az.sf(0);
        public static readonly string RadarPicture = az.sf(0);
    }
}
