using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    // The intelligent-traffic (ITS) part of the Dahua network SDK that DahuaPlateCamera uses:
    // the event subscription, the manual snap trigger and the event structs that its callback
    // reads, declared from their call sites with the fields that the callers read.
    public static partial class NETClient
    {
        /// <summary>Subscribes to the camera's intelligent events; the handle is IntPtr.Zero on failure.</summary>
        public static IntPtr RealLoadPicture(IntPtr lLoginID, int nChannelID, uint dwAlarmType, bool bNeedPicFile, fAnalyzerDataCallBack cbAnalyzerData, IntPtr dwUser, IntPtr reserved)
        {
            return CLIENT_RealLoadPictureEx(lLoginID, nChannelID, dwAlarmType, bNeedPicFile, cbAnalyzerData, dwUser, reserved);
        }

        public static bool ControlDevice(IntPtr lLoginID, EM_CtrlType type, IntPtr param, int waittime)
        {
            return CLIENT_ControlDevice(lLoginID, type, param, waittime);
        }

        [DllImport(Dll)] private static extern IntPtr CLIENT_RealLoadPictureEx(IntPtr lLoginID, int nChannelID, uint dwAlarmType, bool bNeedPicFile, fAnalyzerDataCallBack cbAnalyzerData, IntPtr dwUser, IntPtr reserved);
        [DllImport(Dll)] private static extern bool CLIENT_ControlDevice(IntPtr lLoginID, EM_CtrlType type, IntPtr param, int waittime);
    }

    /// <summary>Event types of RealLoadPicture; ALL subscribes to every one.</summary>
    public enum EM_EVENT_IVS_TYPE : uint
    {
        ALL = 0x00000001,
        TRAFFICJUNCTION,
        TRAFFIC_MANUALSNAP,
        TRAFFIC_PARKINGSPACEPARKING,
        TRAFFIC_PARKINGSPACENOPARKING,
        TRAFFIC_OVERLINE,
        TRAFFIC_RETROGRADE,
        TRAFFIC_PARKING,
        TRAFFIC_WRONGROUTE,
        TRAFFIC_OVERYELLOWLINE,
        TRAFFIC_PEDESTRAINPRIORITY,
        TRAFFIC_VEHICLEINROUTE,
        TRAFFIC_VEHICLEINBUSROUTE,
        TRAFFIC_BACKING,
        TRAFFIC_CROSSLANE,
        TRAFFIC_YELLOWPLATEINLANE,
        TRAFFIC_WITHOUT_SAFEBELT
    }

    public enum EM_CtrlType
    {
        NET_CTRL_TRIGGER_SNAP,
        NET_CTRL_OPEN_STROBE,
        NET_CTRL_CLOSE_STROBE
    }

    public enum EM_VehicleSizeType
    {
        UnKnow,
        Light_duty,
        Medium,
        Oversize,
        Minisize,
        Largesize
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MANUAL_SNAP_PARAMETER
    {
        public int nChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string bySequence;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] byReserved;
    }

    /// <summary>Opens the barrier that the camera drives.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_CTRL_OPEN_STROBE
    {
        public uint dwSize;
        public int nChannelId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPlateNumber;
    }

    /// <summary>Closes the barrier that the camera drives.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_CTRL_CLOSE_STROBE
    {
        public uint dwSize;
        public int nChannelId;
        public int nLocation;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_RECT
    {
        public int nLeft;
        public int nTop;
        public int nRight;
        public int nBottom;
    }

    /// <summary>Event time, shown as yyyy-MM-dd HH:mm:ss.fff.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_TIME_EX
    {
        public uint dwYear;
        public uint dwMonth;
        public uint dwDay;
        public uint dwHour;
        public uint dwMinute;
        public uint dwSecond;
        public uint dwMillisecond;

        public override string ToString()
        {
            return string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}.{6:D3}", dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond, dwMillisecond);
        }
    }

    /// <summary>Which picture of a group an event carries.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_EVENT_FILE_INFO
    {
        public byte bCount;
        public byte bIndex;
        public uint nGroupId;
    }

    /// <summary>Where the close-up lies inside the event's picture buffer.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_PIC_INFO
    {
        public uint dwOffSet;
        public uint dwFileLenth;
    }

    /// <summary>A detected object (the plate or the vehicle) of an event.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MSG_OBJECT
    {
        public NET_RECT BoundingBox;
        public NET_PIC_INFO stPicInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] szObjectSubType;
    }

    /// <summary>The plate and vehicle that a traffic event recognised.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateColor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szVehicleColor;
        public EM_VehicleSizeType nVehicleSize;
        public int nLane;
        public IntPtr szDeviceAddress;
    }

    // One struct per event type, each read only for the fields below.
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFICJUNCTION_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_PARKINGSPACEPARKING_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_PARKINGSPACENOPARKING_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_OVERLINE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_RETROGRADE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_PARKING_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_WRONGROUTE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_OVERYELLOWLINE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_PEDESTRAINPRIORITY_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_VEHICLEINROUTE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_VEHICLEINBUSROUTE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_IVS_TRAFFIC_BACKING_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_CROSSLANE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stuTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_YELLOWPLATEINLANE_INFO
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stuTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_WITHOUT_SAFEBELT
    {
        public NET_TIME_EX UTC;
        public NET_EVENT_FILE_INFO stuFileInfo;
        public NET_MSG_OBJECT stuObject;
        public NET_MSG_OBJECT stuVehicle;
        public NET_DEV_EVENT_TRAFFIC_TRAFFICCAR_INFO stuTrafficCar;
    }
}
