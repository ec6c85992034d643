namespace Weighing
{
    /// <summary>
    /// SQL texts of the upload classes. SelectWeightMsgSerial: the query of a weighing record by
    /// its serial number, which the caller ends with the quoted serial; a hidden string.
    /// </summary>
    public static class CommandText
    {
        public static readonly string SelectWeightMsgSerial = Weighing.Comm.Extensions.JoinStr();
    }
}
