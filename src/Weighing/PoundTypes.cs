/*
 * Holds a flat set of names, some of them Chinese, with implicit values running from Default at 0
 * up to Sender at 24. Inserting a member shifts every value after it.
 */
namespace Weighing
{
    public enum PoundTypes
    {
        Default,
        Purchase,
        Sales,
        Turnover,
        Other,
        不限,
        系统默认,
        未知,
        WeighingWarning,
        SmartReceiving,
        Client,
        None,
        Type1,
        Type2,
        Type3,
        Type4,
        货物重量,
        皮重,
        归档,
        Abnormal,
        Gross,
        Through,
        Weighing,
        Finished,
        Sender
    }
}
