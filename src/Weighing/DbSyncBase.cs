namespace Weighing
{
    /// <summary>
    /// The weighing table and its backup table (weight_information_bakBLL's destination).
    /// </summary>
    public static class DbSyncBase
    {
        public const string WeighingName = "weight_information";
        public const string WeighingBackupName = "weight_information_bak";
    }
}
