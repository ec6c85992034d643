/*
 * Names in and out weighing modes with Auto and Manu variants, plus Empty as 0.
 */
namespace Weighing
{
    public enum InOutWeighType
    {
        Empty=0,
        InAuto=1,
        InManu=2,
        OutAuto=3,
        OutManu=4

    }
}
