namespace Customize.garvabex
{
    /// <summary>
    /// data_status of a weighing record as RentaLia compares it (through ToString1).
    /// </summary>
    public enum DataStatus
    {
        P皮重
    }
}
