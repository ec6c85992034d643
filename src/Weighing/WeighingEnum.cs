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
        // car_planBLL.MathWeighingCarNo: plan lookup for a full (loaded), a second, or an empty weighing.
        full = 3,
        secondary = 4,
        empty = 5,
        In = 6,
        Out = 7,
        Auto = 8,
        pizhongdoubled = 9,
    }
}
