/// <summary>
/// Weight units of the WeighingMainForm version, as their names are compared with the unit text of
/// a weighbridge (WeighParams.WeightUnit1 to 4, the weightUnit column).
/// </summary>
public enum WeightUnit
{
    吨
}
