namespace CaiJi.Model
{
    /// <summary>
    /// The uploadzcState numbers that weight_informationBLL.UpdateZCStatus writes for an upload
    /// (Pribera/UploadZensaTra): 1 accepted, as the other uploads write; 2 refused, the number the
    /// uploads give a record they stop sending.
    /// </summary>
    public static class WeightZCStatus
    {
        public const int 成功 = 1;
        public const int 失败 = 2;
    }
}
