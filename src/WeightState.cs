/// <summary>
/// The weighing states of a record that the WeighingMainForm version compares with its status
/// text. Their texts are hidden strings (they read as empty).
/// </summary>
public static class WeightState
{
    public static readonly string CANCEL = StringResources.gwx(0);
    public static readonly string INVALID = StringResources.gwx(0);
}
