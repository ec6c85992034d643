namespace Weighing.Pribera
{
    /// <summary>
    /// Reply values of the platform uploads (UpLoadDGCTData): DataTrue is the status_code of a
    /// reply that accepted the data; a hidden string.
    /// </summary>
    public static class Constant
    {
        public static readonly string DataTrue = Weighing.Comm.Extensions.JoinStr();
    }
}
