namespace GlobalSettings
{
    /// <summary>Process-wide values; FaceRecognition names its log after the licensed company.</summary>
    public static class SystemVariable
    {
        /// <summary>Company name of the licence; empty until set.</summary>
        public static string License_Compay { get; set; } = string.Empty;
    }
}
