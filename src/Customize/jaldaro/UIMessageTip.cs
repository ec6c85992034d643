namespace Customize.jaldaro
{
    /// <summary>
    /// Texts of FrmQRCodeList's messages and menu items. They are not shown in the code: they are
    /// read through the hidden-string table.
    /// </summary>
    public static class UIMessageTip
    {
        public static readonly string QueryResultTotal = az.sf(0);
        public static readonly string ConfirmBulkDelete = az.sf(0);
        public static readonly string ConfirmTextTitle = az.sf(0);
        public static readonly string DeleteFailedTip = az.sf(0);
        public static readonly string LabAvailable = az.sf(0);
        public static readonly string LabUnavailable = az.sf(0);
        public static readonly string OperateFailTip = az.sf(0);
    }
}
