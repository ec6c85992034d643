namespace Customize.GarmeRenAIShiBieHuoWu
{
    /// <summary>
    /// SQL texts of the preset tables that GarmeRenAIShiBieOption runs. Their texts are not shown:
    /// each is a hidden string, taken through the part's hidden-string stand-in (an empty string).
    /// </summary>
    public static class PresetInfoSQL
    {
        /// <summary>
        /// Deletes the system-parameter presets (run without parameters).
        /// </summary>
        public static readonly string Delete = az.sf(0);
    }
}
