namespace Weighing.BLL
{
    /// <summary>
    /// 数据表名称
    /// </summary>
    public static class DbNameManager
    {
        /// <summary>
        /// 预设信息表（PresetInfoEntity）
        /// </summary>
        public const string PresetInfo = "PresetInfo";

        /// <summary>
        /// 货品价格表（GoodsPriceEntity）
        /// </summary>
        public const string GoodsPrice = "T_Base_GoodsPrice";
    }
}
