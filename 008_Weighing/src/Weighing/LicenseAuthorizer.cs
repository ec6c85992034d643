namespace Weighing
{
    /// <summary>
    /// The licence this station runs under, as the camera authorisation reads it: valid while the
    /// program's own licence check (LicenseManage.Verify2023) passes, with the machine code
    /// (LicenseManage.GetMid) as its device code.
    /// </summary>
    public sealed class LicenseAuthorizer
    {
        private static readonly LicenseAuthorizer _current = new LicenseAuthorizer();

        private LicenseAuthorizer() { }

        public static LicenseAuthorizer GetCurrent()
        {
            return _current;
        }

        public bool IsValid()
        {
            return LicenseManage.Verify2023();
        }

        public string GetDeviceCode()
        {
            return LicenseManage.GetMid();
        }
    }
}
