namespace Customize.SymeVan
{
    /// <summary>
    /// The platform order as SymeVan names its fields: PredefinedField holds the weighing fields
    /// that the order's values go into. Their texts are not shown: each is a hidden string, taken
    /// through the part's hidden-string stand-in (an empty string).
    /// </summary>
    public class ApiOrder
    {
        public static class PredefinedField
        {
            public static readonly string 物料名称 = az.sf(0);
            public static readonly string 交易方式 = az.sf(0);
            public static readonly string 未装载交易方式 = az.sf(0);
            public static readonly string 仓库 = az.sf(0);
            public static readonly string 件数 = az.sf(0);
            public static readonly string 装车人员 = az.sf(0);
        }
    }

    /// <summary>
    /// weighing_type values that SymeVan tells apart. The text is not shown: a hidden string,
    /// taken through the part's hidden-string stand-in (an empty string).
    /// </summary>
    public static class EWeightType
    {
        /// <summary>
        /// 多次称重 (the automatic weighing; any other type counts as manual)
        /// </summary>
        public static readonly string Multi = az.sf(0);
    }
}
