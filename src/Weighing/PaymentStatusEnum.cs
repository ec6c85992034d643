/*
 * Payment states from Closed at 0 through ContinuePayment, which implicit numbering puts at 7.
 */
namespace Weighing
{
    public enum PaymentStatusEnum
    {
        Closed=0,
        CodeScan = 1,
        Paying,
        Successed,
        Failed,
        TimeOut,
        Voiced,
        ContinuePayment,
    }
}
