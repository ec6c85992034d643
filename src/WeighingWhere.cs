/// <summary>
/// SQL texts of the WeighingMainForm version's weighing lookups. Their texts are hidden strings
/// (they read as empty).
/// </summary>
public static class WeighingWhere
{
    /// <summary>The records of a plate (0) since a time (1), read as string.Format fills them.</summary>
    public static readonly string SELECT_WEIGHT_BY_CARNO_NOW = StringResources.gwx(0);
}
