/// <summary>
/// Adds a weight value to the car entity.
/// </summary>
public sealed class CarWeightInfo : Weighing.Entity.CarInfo
{
    private decimal weight;

    public void SetWeight(decimal value)
    {
        weight = value;
    }

    public decimal GetWeight()
    {
        return weight;
    }
}
