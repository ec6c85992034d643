/// <summary>
/// The preset group keywords of the WeighingMainForm version: the code a preset row carries for
/// its group (PresetInfoEntity.PresetCode, by which PresetInfoCache2 groups the presets). Their
/// texts are hidden strings (they read as empty).
/// </summary>
public static class PresetExt
{
    /// <summary>The group of the goods presets.</summary>
    public static readonly string GoodsInfo_KW = StringResources.gwx(0);
}
