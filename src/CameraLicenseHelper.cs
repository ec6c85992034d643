using System;
using System.Text;
using System.Threading;
using Weighing;

public sealed class CameraLicenseHelper
{
    public CameraLicenseHelper()
    {
    }

    public static bool TryOpenAndCheckLicense(string path)
    {
        IntPtr handle = IntPtr.Zero;
        int loop = 0;

        while (loop < 3)
        {
            handle = ipcsdk.ICE_IPCSDK_OpenDevice(path);
            if (handle != IntPtr.Zero)
                break;
            else
                Thread.Sleep(100);

            loop += 1;
            LogHelper.Trace($"{path} OpenDevice SDK 重试{loop}次");
        }

        byte[] key2 = Encoding.Default.GetBytes(StringResources.Get(1031565334));
        uint reault = ipcsdk.ICE_IPCSDK_CheckLicense(handle, key2);
        if (reault != 0)
            return true;

        return false;
    }

    public static bool ApplyLicense(string path)
    {
        IntPtr handle = IntPtr.Zero;
        int loop = 0;

        while (loop < 3)
        {
            handle = ipcsdk.ICE_IPCSDK_OpenDevice(path);
            if (handle != IntPtr.Zero)
                break;
            else
                Thread.Sleep(100);

            loop += 1;
            LogHelper.Trace($"{path} OpenDevice SDK 重试{loop}次");
        }

        ICE_CameraInfo cam = new ICE_CameraInfo();
        ipcsdk.ICE_IPCSDK_GetCameraInfo(handle, ref cam);
        LogHelper.Trace(path + ":" + Json.ToJson(cam));

        byte[] key1 = Encoding.Default.GetBytes(StringResources.Get(1031565319));
        byte[] key2 = Encoding.Default.GetBytes(StringResources.Get(1031565334));
        uint reault = ipcsdk.ICE_IPCSDK_SetLicense(handle, key1, key2);
        if (reault != 0)
            return true;

        return false;
    }
}
