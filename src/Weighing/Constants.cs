namespace Weighing
{
    /// <summary>
    /// Reply codes of the platform uploads (UpLoadDGCTData): ZERO is the statusCode of an accepted
    /// request. The kiosk pages' shared texts and formats follow.
    /// </summary>
    public static class Constants
    {
        public const string ZERO = "0";

        /// <summary>The time format of the weighing record's time columns (the kiosk's Second_Step4).</summary>
        public const string UploadTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>The prefix of a lane's camera port name (First_Step3 captures with "LaneNum" + SysOptions.LaneNum).</summary>
        public const string SerialType = "LaneNum";

        /// <summary>The weighing types stored in memo9.</summary>
        public static class WeighingType
        {
            public static readonly string WeigingType_Out = Weighing.Comm.Extensions.JoinStr();
        }
    }
}
