namespace Weighing
{
    /// <summary>
    /// Reply codes of the platform uploads (UpLoadDGCTData): ZERO is the statusCode of an accepted
    /// request.
    /// </summary>
    public static class Constants
    {
        public const string ZERO = "0";
    }
}
