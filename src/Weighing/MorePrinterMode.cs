/*
 * Printer selection modes; after the explicit 1 to 6, the last three take 7, 8 and 9, and no
 * member has value 0.
 */
namespace Weighing
{
    public enum MorePrinterMode
    {
        OnlyManual = 1,
        OnlyAuto = 2,
        All = 3,
        Directional = 4,
        DisabledDirectional = 5,
        PossibleDirectional = 6,
        DirectionOnlyEnabled,
        DirectionThenInside,
        InsideThenDirection
    }
}
