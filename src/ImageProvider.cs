using System.Drawing;

/// <summary>
/// The lock-screen pictures LoginForm2 picks by LockImageIndex (lock and login pairs), embedded as
/// blank placeholder PNGs under Weighing/Properties.
/// </summary>
internal static class ImageProvider
{
    internal static Bitmap GetLock() => Weighing.Properties.Resources.Load("Lock");

    internal static Bitmap GetLockRed() => Weighing.Properties.Resources.Load("LockRed");

    internal static Bitmap GetLockYellow() => Weighing.Properties.Resources.Load("LockYellow");

    internal static Bitmap GetLockImage3() => Weighing.Properties.Resources.Load("LockImage3");

    internal static Bitmap GetLogin() => Weighing.Properties.Resources.Load("Login");

    internal static Bitmap GetLoginImage3() => Weighing.Properties.Resources.Load("LoginImage3");
}
