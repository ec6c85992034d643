namespace Weighing
{
    /// <summary>
    /// VPresetInfo1 is 0, so PresetInfo n has value n; inserting a member shifts every later value.
    /// </summary>
    public enum PresetType
    {
        VPresetInfo1,
        PresetInfo1,
        PresetInfo2,
        PresetInfo3,
        PresetInfo4,
        PresetInfo5,
        PresetInfo6,
        PresetInfo7,
        PresetInfo8,
        PresetInfo9,
        PresetInfo10,
        PresetInfo11,
        PresetInfo12,
        PresetInfo13,
        PresetInfo14,
        PresetInfo15,
        PresetInfo16,
        PresetInfo17,
        PresetInfo18,
        PresetInfo19,
        PresetInfo20,
        PresetInfo21,
        GoodPresetInfo,
        限重报警,
        供应商,
        原材料,
        武穴惠誉建材计供应商,
        SysParament,
        单据基础数据,
        SourceDistrict,
        EEDS_CoalType,
        EEDS_CoalKind,
        EEDS_SaleInfo,
        EEDS_SalePurpose,
        EEDS_Contract,
        EEDS_ContractProduct,
        KD_PlateCarNumberUnloadNotice,
        KD_PlateCarNumber,
        Preset_WorkOrders
    }
}
