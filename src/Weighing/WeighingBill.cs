/*
 * Numbers four bill kinds from 0 to 3 explicitly. These values differ from the same-named
 * PoundTypes members, so Purchase is 0 here but 1 there.
 */
namespace Weighing
{
    public enum WeighingBill
    {
        Purchase = 0,
        Sales = 1,
        Turnover = 2,
        Other = 3
    }
}
