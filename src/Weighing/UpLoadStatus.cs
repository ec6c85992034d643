namespace Weighing
{
    /// <summary>
    /// The uploadStatus numbers of tb_wxx_vehicle (UpLoadDgzcData), written into its SQL: 1 is the
    /// file step's success code; a failed record (2 login, the file step's code, Failure) is one of
    /// the 2, 3, 4 that ReUploadFailedData sends again.
    /// </summary>
    public static class UpLoadStatus
    {
        public const int Success = 1;
        public const int Failure = 4;
    }
}
