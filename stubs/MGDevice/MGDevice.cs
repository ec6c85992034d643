// Stand-in for MGDevice, the MG camera SDK's wrapper (AVIOCTRLDEFs, served by no registry): only the calls
// src/Weighing/CameraMonitor.cs makes. No camera answers here: the remote login gives its
// failure value (0 or above, as the caller reads it) and the other calls report failure (non-zero).
using System;

namespace Weighing
{
    public static class MGDevice
    {
        public static int AVIOCTRLDEFs_RemoteMsgLogin(string ip) => 0;

        public static int AVIOCTRLDEFs_MsgLogin(int camId, ushort port, ushort channel) => -1;

        public static int AVIOCTRLDEFs_OpenDevice(int camId, int channel, IntPtr hWnd) => -1;

        public static int AVIOCTRLDEFs_CloseDevice(int camId) => 0;

        public static int AVIOCTRLDEFs_MsgLogout(int camId) => 0;

        public static int AVIOCTRLDEFs_RemoteMsgLogout(int camId) => 0;
    }
}
