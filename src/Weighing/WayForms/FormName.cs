namespace Weighing.WayForms
{
    /// <summary>
    /// Names under which forms stand in Application.OpenForms (the weighing window is "FrmMain", as
    /// OrderInfoForm looks it up).
    /// </summary>
    public static class FormName
    {
        public const string FrmMain = "FrmMain";
    }
}
