namespace Customize.velvinex
{
    /// <summary>
    /// Stored values that TeltaRio compares data_status, pound_type and memo21 with. Their texts
    /// are not shown in the code: hidden strings.
    /// </summary>
    internal static class TeltaRioValues
    {
        public static readonly string ztfpch = az.sf(0);
        public static readonly string kc_chzc = az.sf(0);
    }
}
