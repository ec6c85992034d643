using System;

namespace Customize.Gddc
{
    /// <summary>
    /// Picture kinds of a weigh ticket as GdDomesticContainer names them; weightSheel is the
    /// weigh-sheet picture, whose file names carry "weightSheel" (GetGateData picks it by that).
    /// </summary>
    public static class PicType
    {
        public const string weightSheel = "weightSheel";
    }

    /// <summary>
    /// 200.Milliseconds(): the span of that many milliseconds.
    /// </summary>
    internal static class TimeSpanExt
    {
        public static TimeSpan Milliseconds(this int value)
        {
            return TimeSpan.FromMilliseconds(value);
        }
    }
}
