namespace Customize.garvabex
{
    /// <summary>
    /// data_status of a weighing record as RentaLia compares it (through ToString1, the number as
    /// text): P皮重 is a record weighed once, this build's '0' (DataState.undone).
    /// </summary>
    public enum DataStatus
    {
        P皮重 = 0
    }
}
