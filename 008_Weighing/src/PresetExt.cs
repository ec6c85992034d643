using Weighing;

/// <summary>
/// The preset group keywords of the WeighingMainForm version: the code a preset row carries for
/// its group (PresetInfoEntity.PresetCode), named after the preset type of the group.
/// </summary>
public static class PresetExt
{
    /// <summary>The group of the goods presets (PresetType.GoodsInfo).</summary>
    public static readonly string GoodsInfo_KW = nameof(PresetType.GoodsInfo);
}
