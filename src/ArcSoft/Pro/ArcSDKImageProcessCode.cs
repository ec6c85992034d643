namespace ArcSoft.Pro
{
    /// <summary>
    /// Text keys for the liveness results that CommonUtil.TransLivenessResult returns; each key is
    /// its own name, for the caller to show or translate.
    /// </summary>
    public static class ArcSDKImageProcessCode
    {
        public const string LIVENESS_ALIVE_KEY = "LIVENESS_ALIVE";
        public const string LIVENESS_NONLIVE_KEY = "LIVENESS_NONLIVE";
        public const string LIVENESS_DETECT_BY_MOUSE_KEY = "LIVENESS_DETECT_BY_MOUSE";
        public const string LIVENESS_DETECT_BY_PHONE_KEY = "LIVENESS_DETECT_BY_PHONE";
        public const string LIVENESS_DETECT_BY_SCREEN_KEY = "LIVENESS_DETECT_BY_SCREEN";
        public const string LIVENESS_DETECT_BY_HALF_KEY = "LIVENESS_DETECT_BY_HALF";
        public const string LIVENESS_DETECT_BY_OCCLUSION_KEY = "LIVENESS_DETECT_BY_OCCLUSION";
        public const string LIVENESS_DETECT_BY_GLASSES_KEY = "LIVENESS_DETECT_BY_GLASSES";
        public const string LIVENESS_UNKNOWN_KEY = "LIVENESS_UNKNOWN";
    }
}
