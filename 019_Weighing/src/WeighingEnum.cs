namespace Weighing
{
    /// <summary>
    /// Values are fixed explicitly, so reordering members keeps stored numbers.
    /// </summary>
    public enum WeighingEnum
    {
        StandardWeighing = 0,
        OneTimeWeighing = 1,
        OverloadRecheck = 2,
    }
}
