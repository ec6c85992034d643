// Stands in for the Weighing.VehicleDev wrapper of another product's plate-camera SDK (not served
// by any registry), as src/WeighingMainForm.CameraCallbacks.cs/.CameraConnections.cs
// call it. A plain device:
// cameras are added and connected at once, no picture or report ever arrives.
using System;
using System.Threading;

namespace Weighing
{
    public static class VehicleDev
    {
        private static int lastHandle;

        public delegate int FGetImageCB2(int handle, uint imageType, ref T_ImageUserInfo2 userInfo, ref T_PicInfo picInfo);

        public delegate int FGetReportCBEx(int handle, byte flag, IntPtr userId, IntPtr pInfo);

        public struct T_ImageUserInfo2
        {
            public byte ucViolateCode;
            public byte ucPlateColor;
            public byte[] szLprResult;
        }

        public struct T_PicInfo
        {
            public IntPtr ptPanoramaPicBuff;
            public uint uiPanoramaPicLen;
            public IntPtr ptVehiclePicBuff;
            public uint uiVehiclePicLen;
        }

        /// <summary>Returns the new camera's handle (-1 would mean it could not be added).</summary>
        public static int Net_AddCamera(string ip)
        {
            return Interlocked.Increment(ref lastHandle);
        }

        public static int Net_ConnCamera(int handle, ushort port, int timeout)
        {
            return 0;
        }

        public static int Net_RegImageRecv2(FGetImageCB2 callback)
        {
            return 0;
        }

        public static int Net_RegReportMessEx(int handle, FGetReportCBEx callback, IntPtr userData)
        {
            return 0;
        }

        public static int Net_StartVideo(int handle, int streamType, IntPtr hWnd)
        {
            return 0;
        }

        public static int Net_StopVideo(int handle)
        {
            return 0;
        }

        public static int Net_DisConnCamera(int handle)
        {
            return 0;
        }

        public static int Net_DelCamera(int handle)
        {
            return 0;
        }
    }
}
