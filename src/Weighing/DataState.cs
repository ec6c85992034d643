namespace Weighing
{
    /// <summary>
    /// weight_information.data_status values: '1' is a weighed record (ObsoleteUndone keeps
    /// those and marks the others '2').
    /// </summary>
    public static class DataState
    {
        public const string weighed = "1";
        /// <summary>
        /// '0': weighed once, not completed (GetUndoneByPlanId and the open-record queries read it).
        /// </summary>
        public const string undone = "0";
    }
}
