namespace Weighing.Pribera
{
    /// <summary>
    /// Fixed values of the platform uploads (Pribera/UpLoadZhytzcData): the axle model sent with a
    /// record, and the file upload mode in which pictures and videos travel inside the record
    /// (as in Pribera/UpLoadRalvolinData).
    /// </summary>
    public static class UpLoadEnum
    {
        public const string AxleModel = "oneAxleModel";
        public const string FileUploadService = "2";
    }
}
