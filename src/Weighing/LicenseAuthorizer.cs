namespace Weighing
{
    /// <summary>
    /// The licence this station runs under, as the camera authorisation reads it, with the machine
    /// code (LicenseManage.GetMid) as its device code. Stand-in: the licence is not here, so it
    /// never counts as valid.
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
            return false;
        }

        public string GetDeviceCode()
        {
            return LicenseManage.GetMid();
        }
    }
}
