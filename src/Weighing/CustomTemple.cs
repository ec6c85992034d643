/*
 * Three choices numbered 0 to 2; NoLimit, at 0, is what an unset value holds.
 */
namespace Weighing
{
    public enum CustomTemple
    {
        NoLimit,
        Customer,
        Supplier,
    }

}
