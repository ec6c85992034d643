/*
 * Manual or automatic weighing; manual is 0, so an unset value means manual.
 */
namespace Weighing
{
    public enum WeighingMode
    {
        ManualWighing = 0,
        AutoWighing = 1
    }
}
