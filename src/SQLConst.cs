/// <summary>
/// SQL texts of the WeighingMainForm version's statements and statistics queries. Their texts are
/// hidden strings (they read as empty).
/// </summary>
public static class SQLConst
{
    public static readonly string DataPrintStatementsV2 = StringResources.gwx(0);
    public static readonly string StatisticQuery2 = StringResources.gwx(0);
}
