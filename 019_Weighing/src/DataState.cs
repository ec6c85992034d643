namespace Weighing
{
    /// <summary>
    /// weight_information.data_status values: '1' is a weighed record (ObsoleteUndone keeps
    /// those and marks the others '2').
    /// </summary>
    public static class DataState
    {
        public const string weighed = "1";
    }
}
