/*
 * Direction or stage of a pass; after Second = 2, Entry takes 3 and so on up to OutOnly at 8.
 */
namespace Weighing
{
    public enum InOutDirection
    {
        None = 0,
        First = 1,
        Second = 2,
        Entry,
        Exit,
        TheEntryAndExit,
        PoundWeight,
        InOnly,
        OutOnly
    }
}
