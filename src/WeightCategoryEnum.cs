/// <summary>
/// Record statuses of the WeighingMainForm version that it writes to data_status through
/// GetDescription; a member without a Description is written as its name.
/// </summary>
public enum WeightCategoryEnum
{
    SecondClosingline
}
