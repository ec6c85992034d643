/*
 * Subscribes a camera login to intelligent-traffic events and turns each recognised vehicle into a
 * PlateInfo raised to subscribers. Connect first lets the base class log in, then registers
 * AnalyzerDataCallBack with NETClient.RealLoadPicture using the same login handle. Each callback
 * decodes the native event struct for its event type into an EventInfo, copies the picture bytes
 * into managed memory, drops events with a blank plate, splits the picture into scene and close-up
 * images in GetImages, and hands the result to RaisePlateEvent, which starts every handler
 * asynchronously. ManualTrigger and SetDigitalOuput send control commands on the same login
 * handle, so both need a successful Connect first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Weighing;

namespace ALVIMEX.Devices
{
    /// <summary>
    /// 大华车牌相机
    /// </summary>
    public class DahuaPlateCamera : DahuaCamera, IPlateCamera
    {
        /// <summary>
        /// Holds the delegate passed to native code in a field, so it stays reachable for as long
        /// as this camera object exists. A delegate created inline for the call could be collected
        /// while the SDK still calls it.
        /// </summary>
        private readonly fAnalyzerDataCallBack m_AnalyzerDataCallBack;

        #region IPlateCamera
        /// <summary>
        /// Raised once per handled event that has a non-blank plate. Each handler is started with
        /// BeginInvoke, so it runs off the SDK callback thread, and the event may fire at any time
        /// after Connect.
        /// </summary>
        public event EventHandler<PlateInfo> PlateReceived;
        #endregion
        /// <summary> 大华智能车牌相机 </summary>
        public DahuaPlateCamera()
        {
            // Created once per instance. Connect passes this same field to RealLoadPicture, so
            // reconnecting never makes a second delegate.
            m_AnalyzerDataCallBack = AnalyzerDataCallBack;
        }

        /// <summary>
        /// 画框区域
        /// </summary>
        public bool IsDrawRecArea { get; set; }

        /// <summary>
        /// 禁用车牌关闭抓拍
        /// </summary>
        public bool DisablePlate { get; set; }

        #region Public funcation
        /// <summary>
        /// 连接设备
        /// </summary>
        /// <returns>true成功</returns>
        public override bool Connect()
        {
            // The base class must log in first, because the subscription below needs m_LoginID,
            // which the base class uses as the login handle.
            var result = base.Connect();
            // The subscription is made only when the base connect succeeds. On failure, m_EventID
            // keeps its previous value.
            if (result)
            {
                // Subscribes channel 0 to every event type (EM_EVENT_IVS_TYPE.ALL) and routes them
                // to m_AnalyzerDataCallBack. The login handle is also passed as the user argument,
                // which the callback receives as dwUser but does not read. The returned handle
                // goes into m_EventID, and its value does not affect what Connect returns.
                m_EventID = NETClient.RealLoadPicture(m_LoginID, 0, (uint)EM_EVENT_IVS_TYPE.ALL, true, m_AnalyzerDataCallBack, m_LoginID, IntPtr.Zero);
            }

            // Reports only the base login result, so true does not prove the event subscription
            // succeeded.
            return result;
        }


        /// <summary>
        /// 手动抓拍
        /// </summary>
        /// <returns></returns>
        public bool ManualTrigger()
        {
            // Stays false if anything before or inside ControlDevice throws, so callers see a
            // failure either way.
            bool ret = false;

            try
            {
                // Builds the manual-snap parameter for channel 0, with an empty sequence string
                // and a 60-byte reserved array set before marshaling.
                NET_MANUAL_SNAP_PARAMETER snatParam = new NET_MANUAL_SNAP_PARAMETER();
                snatParam.byReserved = new byte[60];
                snatParam.nChannel = 0;
                snatParam.bySequence = "";
                // Unmanaged memory the size of the marshaled struct, because ControlDevice takes
                // its parameter block as a raw pointer.
                IntPtr intptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_MANUAL_SNAP_PARAMETER)));
                Marshal.StructureToPtr(snatParam, intptr, true);

                // Asks the device to take a snapshot, with 5000 passed as the SDK wait time. The
                // bool only reports whether the command was accepted. No image comes back here;
                // picture events are decoded by AnalyzerDataCallBack, which has a case for
                // TRAFFIC_MANUALSNAP.
                ret = NETClient.ControlDevice(m_LoginID, EM_CtrlType.NET_CTRL_TRIGGER_SNAP, intptr, 5000);
                // Frees the parameter block as soon as the synchronous call returns, whatever its
                // result.
                Marshal.FreeHGlobal(intptr);
                if (!ret)
                {
                    // Logs the SDK's last error code so a rejected command leaves a trace; ret
                    // stays false.
                    LogHelper.Error(NETClient.GetLastError());
                }
            }
            catch (Exception e)
            {
                // Logs only the exception message and falls through to return false.
                LogHelper.Error(e.Message);
            }

            // true only when ControlDevice accepted the snap command.
            return ret;

        }

        /// <summary>
        /// 数字输出(0开闸,1关闸)
        /// </summary>
        /// <param name="DOIndex">输出序号</param>
        /// <param name="state">状态</param>
        public void SetDigitalOuput(int DOIndex, bool state)
        {
            // Only DOIndex picks the action: 0 sends an open-barrier command and 1 sends a
            // close-barrier command. Any other index sends nothing and returns silently. Errors
            // are logged, never thrown.
            try
            {
                switch (DOIndex)
                {
                    case 0:
                        {
                            // Open command for channel 0 with an empty plate string. dwSize
                            // carries the marshaled size of the struct, filled in before it is
                            // copied to unmanaged memory.
                            NET_CTRL_OPEN_STROBE openParam = new NET_CTRL_OPEN_STROBE();
                            openParam.dwSize = (uint)Marshal.SizeOf(typeof(NET_CTRL_OPEN_STROBE));
                            openParam.nChannelId = 0;
                            openParam.szPlateNumber = "";
                            // Allocates unmanaged memory of exactly the size stored in dwSize, so
                            // the struct size and the buffer size agree.
                            IntPtr intptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_CTRL_OPEN_STROBE)));
                            Marshal.StructureToPtr(openParam, intptr, true);

                            // Same 5000 wait time as ManualTrigger. The memory is freed right
                            // after, on success or failure.
                            bool ret = NETClient.ControlDevice(m_LoginID, EM_CtrlType.NET_CTRL_OPEN_STROBE, intptr, 5000);
                            Marshal.FreeHGlobal(intptr);
                            if (!ret)
                            {
                                LogHelper.Error(NETClient.GetLastError());
                                // Returns after logging. This ends the method the same way the
                                // break below would.
                                return;
                            }
                        }
                        break;
                    case 1:
                        {
                            // Close command for channel 0, location 0. It is built, marshaled and
                            // freed the same way as the open command.
                            NET_CTRL_CLOSE_STROBE closeParam = new NET_CTRL_CLOSE_STROBE();
                            closeParam.dwSize = (uint)Marshal.SizeOf(typeof(NET_CTRL_CLOSE_STROBE));
                            closeParam.nChannelId = 0;
                            closeParam.nLocation = 0;
                            IntPtr intptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_CTRL_CLOSE_STROBE)));
                            Marshal.StructureToPtr(closeParam, intptr, true);

                            // Sent on the same login handle; a failure is only logged.
                            bool ret = NETClient.ControlDevice(m_LoginID, EM_CtrlType.NET_CTRL_CLOSE_STROBE, intptr, 5000);
                            Marshal.FreeHGlobal(intptr);
                            if (!ret)
                            {
                                LogHelper.Error(NETClient.GetLastError());
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Marshaling or SDK exceptions are logged by message and swallowed, so a failed
                // barrier command never reaches the caller.
                LogHelper.Error(e.Message);
            }
        }

        #endregion

        #region Private funcation
        /// <summary>
        /// 智能事件回调函数
        /// </summary>
        /// <param name="lAnalyzerHandle">智能分析句柄</param>
        /// <param name="dwEventType">事件类型</param>
        /// <param name="pEventInfo">事件相关信息指针</param>
        /// <param name="pBuffer">图片数据缓存</param>
        /// <param name="dwBufSize">缓存大小</param>
        /// <param name="dwUser">用户参数</param>
        /// <param name="nSequence">数据起始标志(0-表示裸流数据开始；2-结束；其他-中间数据)</param>
        /// <param name="reserved">保留参数</param>
        private int AnalyzerDataCallBack(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved)
        {
            // Runs on a thread owned by the SDK. Every path returns 0 and no exception escapes,
            // because an exception thrown back into native code could end the process.
            try
            {
                // Turns the raw event code into the enum. Codes with no matching case fall to the
                // default branch, which only logs.
                EM_EVENT_IVS_TYPE eventtype = (EM_EVENT_IVS_TYPE)dwEventType;

                // Traces every incoming event, including ones that are ignored later, which helps
                // tell apart "no callback" from "callback with no usable plate".
                LogHelper.Trace($"EM_EVENT_IVS_TYPE: {eventtype}");
                // Stays null for unhandled event types, and that null is what skips raising an
                // event further down.
                EventInfo eventInfo = null;
                // Each case reads the struct type that belongs to its event and copies the same
                // set of fields into EventInfo. The only differences are the struct type, the Type
                // label and, in a few cases, the name of the traffic-car member.
                switch (eventtype)
                {
                    case EM_EVENT_IVS_TYPE.TRAFFICJUNCTION:
                        {
                            //卡口事件
                            NET_DEV_EVENT_TRAFFICJUNCTION_INFO stuct = (NET_DEV_EVENT_TRAFFICJUNCTION_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFICJUNCTION_INFO));

                            // Junction event: the plate, colour and type strings come straight
                            // from the marshaled traffic-car sub-struct, with no re-encoding.
                            eventInfo = new EventInfo();
                            // m_ID is text here and is incremented at the end of this block, so
                            // the counter advances only for event types this switch handles.
                            eventInfo.ID = m_ID.ToString();
                            // Time is whatever the UTC member's ToString produces, kept as text.
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "junction(卡口)";
                            // GroupID, Index and Count describe the picture group; they are kept
                            // on EventInfo but not copied to PlateInfo.
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            // GetVehicleSize maps the size enum to a bilingual label, with
                            // "UnKnow(未知)" for any value it does not list.
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            // Decodes the object sub-type bytes with the system default code page.
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            // Address is read from a native pointer inside the struct, not from an
                            // inline array.
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            // FileLenth and OffSet later tell GetImages where the close-up image
                            // sits inside the copied buffer.
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            // Copies the picture data only when there is a pointer and a non-zero
                            // size; otherwise Buffer stays null and GetImages returns a null scene
                            // image.
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                // Copies the picture into managed memory so eventInfo still holds
                                // it after the callback returns. Casting dwBufSize to int for
                                // Marshal.Copy limits it to int.MaxValue bytes.
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            // Advances the event counter that numbers the next EventInfo.ID.
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_MANUALSNAP:
                        {
                            //手动抓拍事件
                            NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO stuct = Marshal.PtrToStructure<NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO>(pEventInfo);
                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            // The Type label is never copied into PlateInfo. It shows up only in
                            // the trace written when the plate is blank.
                            eventInfo.Type = "manual snap(手动抓拍)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            // Only this case re-encodes the plate: the marshaled string is turned
                            // back into bytes with the default code page and then decoded as
                            // UTF-8. For plain ASCII plates, the result matches the input.
                            byte[] btePlate = Encoding.Default.GetBytes(stuct.stTrafficCar.szPlateNumber);
                            eventInfo.PlateNumber = Encoding.UTF8.GetString(btePlate);
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_PARKINGSPACEPARKING:
                        {
                            //车位有车事件
                            NET_DEV_EVENT_TRAFFIC_PARKINGSPACEPARKING_INFO stuct = (NET_DEV_EVENT_TRAFFIC_PARKINGSPACEPARKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_PARKINGSPACEPARKING_INFO));
                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "parking space(车位有车)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_PARKINGSPACENOPARKING:
                        {
                            //车位无车事件
                            NET_DEV_EVENT_TRAFFIC_PARKINGSPACENOPARKING_INFO stuct = (NET_DEV_EVENT_TRAFFIC_PARKINGSPACENOPARKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_PARKINGSPACENOPARKING_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "no spaces(车位无车)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_OVERLINE:
                        {
                            //车辆压线
                            NET_DEV_EVENT_TRAFFIC_OVERLINE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_OVERLINE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_OVERLINE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "over line(压车道线)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_RETROGRADE:
                        {
                            //车辆逆行
                            NET_DEV_EVENT_TRAFFIC_RETROGRADE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_RETROGRADE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_RETROGRADE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "retrograde(逆行)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_PARKING:
                        {
                            //违章停车
                            NET_DEV_EVENT_TRAFFIC_PARKING_INFO stuct = (NET_DEV_EVENT_TRAFFIC_PARKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_PARKING_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "parking illegally(违章停车)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_WRONGROUTE:
                        {
                            //车辆不按车道行驶
                            NET_DEV_EVENT_TRAFFIC_WRONGROUTE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_WRONGROUTE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_WRONGROUTE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "wrong route(不按车道行)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_CROSSLANE:
                        {
                            //车辆违章变道
                            NET_DEV_EVENT_TRAFFIC_CROSSLANE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_CROSSLANE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_CROSSLANE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "lane change illegally(违章变道)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            // Reads from stuTrafficCar, matching the member name in this struct
                            // type.
                            eventInfo.PlateNumber = stuct.stuTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stuTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stuTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stuTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stuTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stuTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stuTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_OVERYELLOWLINE:
                        {
                            //压黄线事件
                            NET_DEV_EVENT_TRAFFIC_OVERYELLOWLINE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_OVERYELLOWLINE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_OVERYELLOWLINE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "over yellow line(压黄线)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_YELLOWPLATEINLANE:
                        {
                            //黄牌车占道事件
                            NET_DEV_EVENT_TRAFFIC_YELLOWPLATEINLANE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_YELLOWPLATEINLANE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_YELLOWPLATEINLANE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "yellow plate in line(黄牌车占道)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stuTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stuTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stuTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stuTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stuTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stuTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stuTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_PEDESTRAINPRIORITY:
                        {
                            //未礼让行人事件
                            NET_DEV_EVENT_TRAFFIC_PEDESTRAINPRIORITY_INFO stuct = (NET_DEV_EVENT_TRAFFIC_PEDESTRAINPRIORITY_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_PEDESTRAINPRIORITY_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "not courteous(未礼让行人)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_VEHICLEINROUTE:
                        {
                            //有车占道事件
                            NET_DEV_EVENT_TRAFFIC_VEHICLEINROUTE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_VEHICLEINROUTE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_VEHICLEINROUTE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "vehicle in route(有车占道)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_VEHICLEINBUSROUTE:
                        {
                            //占用公交车道事件
                            NET_DEV_EVENT_TRAFFIC_VEHICLEINBUSROUTE_INFO stuct = (NET_DEV_EVENT_TRAFFIC_VEHICLEINBUSROUTE_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_VEHICLEINBUSROUTE_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "vehicle in bus route(占用公交车道)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_BACKING:
                        {
                            //违章倒车
                            NET_DEV_EVENT_IVS_TRAFFIC_BACKING_INFO stuct = (NET_DEV_EVENT_IVS_TRAFFIC_BACKING_INFO)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_IVS_TRAFFIC_BACKING_INFO));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "backing(违章倒车)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    case EM_EVENT_IVS_TYPE.TRAFFIC_WITHOUT_SAFEBELT:
                        {
                            //驾驶员未系安全带
                            NET_DEV_EVENT_TRAFFIC_WITHOUT_SAFEBELT stuct = (NET_DEV_EVENT_TRAFFIC_WITHOUT_SAFEBELT)Marshal.PtrToStructure(pEventInfo, typeof(NET_DEV_EVENT_TRAFFIC_WITHOUT_SAFEBELT));

                            eventInfo = new EventInfo();
                            eventInfo.ID = m_ID.ToString();
                            eventInfo.Time = stuct.UTC.ToString();
                            eventInfo.Type = "without safe belt(未系安全带)";
                            eventInfo.GroupID = stuct.stuFileInfo.nGroupId.ToString();
                            eventInfo.Index = stuct.stuFileInfo.bIndex.ToString();
                            eventInfo.Count = stuct.stuFileInfo.bCount.ToString();
                            eventInfo.PlateNumber = stuct.stuTrafficCar.szPlateNumber;
                            eventInfo.PlateColor = stuct.stuTrafficCar.szPlateColor;
                            eventInfo.PlateType = stuct.stuTrafficCar.szPlateType;
                            eventInfo.VehicleColor = stuct.stuTrafficCar.szVehicleColor;
                            eventInfo.VehicleSize = GetVehicleSize(stuct.stuTrafficCar.nVehicleSize);
                            eventInfo.VehicleType = Encoding.Default.GetString(stuct.stuVehicle.szObjectSubType);
                            eventInfo.LaneNumber = stuct.stuTrafficCar.nLane.ToString();
                            eventInfo.Address = Marshal.PtrToStringAnsi(stuct.stuTrafficCar.szDeviceAddress);
                            eventInfo.FileLenth = stuct.stuObject.stPicInfo.dwFileLenth;
                            eventInfo.OffSet = stuct.stuObject.stPicInfo.dwOffSet;
                            eventInfo.BoundingBox = stuct.stuObject.BoundingBox;
                            if (pBuffer != IntPtr.Zero && dwBufSize > 0)
                            {
                                eventInfo.Buffer = new byte[dwBufSize];
                                Marshal.Copy(pBuffer, eventInfo.Buffer, 0, (int)dwBufSize);
                            }
                            m_ID++;
                        }
                        break;
                    // Unlisted event types are traced with the raw code in hexadecimal. eventInfo
                    // stays null, so nothing is raised and m_ID does not change.
                    default:
                        LogHelper.Trace($"Dahua eventType {dwEventType:X}");
                        break;
                }
                // Reached only by the handled cases above.
                if (eventInfo != null)
                {
                    // Events whose plate is null, empty or whitespace are dropped after a trace,
                    // so subscribers never get a PlateInfo without a plate.
                    if (string.IsNullOrWhiteSpace(eventInfo.PlateNumber))
                    {
                        // Serialises the whole EventInfo into the trace, including Type and the
                        // picture fields, for diagnosis.
                        LogHelper.Trace("大华相机触发了车牌回调,但车牌为空 " + eventInfo?.SerializeObject());
                        return 0;
                    }
                    // Passes on only the plate, its colour, the vehicle colour and the camera IP
                    // from the base class. Other EventInfo fields stay in this class.
                    PlateInfo e = new PlateInfo
                    {
                        Plate = eventInfo.PlateNumber,
                        PlateColor = eventInfo.PlateColor,
                        VehicleColor = eventInfo.VehicleColor,
                        CameraIP = IP
                    };
                    // GetImages returns a two-entry list, where either entry may be null. The
                    // first entry becomes the plate image.
                    var images = GetImages(eventInfo);
                    e.PlateImage = images?.FirstOrDefault();
                    // Given GetImages as shown, the count is always 2, so this branch always runs
                    // and CloseUpImage is null whenever no split happened.
                    if (images != null && images.Count() > 1)
                    {
                        e.CloseUpImage = images[1];
                    }
                    // Hands the finished PlateInfo to the asynchronous dispatcher, so the callback
                    // returns without waiting for subscribers.
                    RaisePlateEvent(e);
                }
            }
            catch (Exception e)
            {
                // Any decode or dispatch exception is logged with a prefix and swallowed, so the
                // SDK callback still returns 0.
                LogHelper.Error("AnalyzerDataCallBack " + e.Message);
            }
            return 0;
        }

        /// <summary>
        /// Splits the copied buffer into a scene image and a close-up image. Example: Buffer length
        /// 300000, OffSet 250000, FileLenth 40000. Since 250000+40000=290000 fits within 300000,
        /// entry 0 is bytes 0–249999 and entry 1 is bytes 250000–289999. Otherwise entry 0 is the
        /// whole buffer (possibly null) and entry 1 is null.
        /// </summary>
        private List<byte[]> GetImages(EventInfo evi)
        {
            var images = new List<byte[]>();

            byte[] buffer = evi.Buffer;
            var FileLenth = evi.FileLenth;
            var OffSet = evi.OffSet;

            byte[] ResourceBytes;
            byte[] SmallBytes = null;
            // A split needs a positive length and offset and a buffer long enough for both, so the
            // copies below never read past the buffer. With OffSet 0, no split is made and the
            // whole buffer is used as the scene image.
            if (FileLenth > 0 && OffSet > 0 && buffer != null && buffer.Length >= OffSet + FileLenth)
            {
                // Treats everything before the offset as the first image.
                ResourceBytes = new byte[OffSet];
                Array.Copy(buffer, 0, ResourceBytes, 0, OffSet);

                // Takes exactly FileLenth bytes starting at the offset. Any bytes after
                // OffSet+FileLenth are left out of both images.
                SmallBytes = new byte[FileLenth];
                Array.Copy(buffer, OffSet, SmallBytes, 0, FileLenth);
            }
            else
            {
                // With no valid split, the buffer array itself is returned rather than a copy.
                ResourceBytes = buffer;
            }

            // Always adds both entries in this order, null included, so callers can index position
            // 1 without a range check.
            images.Add(ResourceBytes);
            images.Add(SmallBytes);
            return images;
        }

        /// <summary>
        /// Starts each subscriber separately with BeginInvoke, so one slow handler does not hold up
        /// the SDK thread or the other handlers. A handler's exception does not reach the catch
        /// here.
        /// </summary>
        private void RaisePlateEvent(PlateInfo e)
        {
            try
            {
                // Copies the event into a local first, so a subscriber removed between the null
                // check and the loop cannot cause a null dereference.
                var handler = PlateReceived;
                if (handler != null)
                {
                    // GetInvocationList splits a multicast delegate, because BeginInvoke needs a
                    // delegate with a single target.
                    foreach (EventHandler<PlateInfo> h in handler.GetInvocationList())
                    {
                        h.BeginInvoke(this, e, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches only failures raised while starting the handlers, such as BeginInvoke
                // not being supported on the runtime, and logs the message.
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// 车辆大小
        /// </summary>
        /// <param name="nVehicleSize"></param>
        /// <returns></returns>
        private static string GetVehicleSize(EM_VehicleSizeType nVehicleSize)
        {
            // Default label, also returned for any enum value without its own case below.
            string result = "UnKnow(未知)";
            // Maps each listed size to a label with the English name followed by the Chinese one,
            // the same format used for event Type labels.
            switch (nVehicleSize)
            {
                case EM_VehicleSizeType.Oversize:
                    {
                        result = "Oversize(大型车)";
                        break;
                    }
                case EM_VehicleSizeType.Medium:
                    {
                        result = "Medium(中型车)";
                        break;
                    }
                case EM_VehicleSizeType.Light_duty:
                    {
                        result = "Light-duty(小型车)";
                        break;
                    }
                case EM_VehicleSizeType.Minisize:
                    {
                        result = "Minisize(微型车)";
                        break;
                    }
                case EM_VehicleSizeType.Largesize:
                    {
                        result = "Largesize(长车)";
                        break;
                    }
                default:
                    {
                        result = "UnKnow(未知)";
                        break;
                    }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Holds the fields decoded from one intelligent-traffic event, so every event type flows
        /// through the same filtering and image-splitting steps. Only the callback fills it.
        /// </summary>
        public class EventInfo//智能分析事件结构体
        {
            /// <summary>
            /// Decimal text of m_ID when the event was decoded.
            /// </summary>
            public string ID { get; set; }

            /// <summary>
            /// Text of the struct's UTC member, not a parsed DateTime.
            /// </summary>
            public string Time { get; set; }

            /// <summary>
            /// Bilingual label picked by the switch case, such as "junction(卡口)".
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 抓拍的场景信息 如果抓拍了多种目标 每种目标图片的GroupID值是一样的 但是图片类型不同 ,目标
            /// 存在关联
            /// </summary>
            public string GroupID { get; set; }
            /// <summary>
            ///图片类型内的编号（如果多种目标GroupId一致 ，图片类型不一样）
            /// </summary>
            public string Index { get; set; }
            /// <summary>
            /// 图片信息数量
            /// </summary>
            public string Count { get; set; }

            /// <summary>
            /// Empty or whitespace here makes the callback drop the event.
            /// </summary>
            public string PlateNumber { get; set; }//号牌号码

            public string PlateType { get; set; }//号牌种类

            public string PlateColor { get; set; }//号牌颜色

            public string VehicleType { get; set; }//车辆类型

            public string VehicleColor { get; set; }//车辆颜色

            public string VehicleSize { get; set; }//车辆大小

            public string LaneNumber { get; set; }//车道号

            /// <summary>
            /// Text read from the native device-address pointer with ANSI decoding.
            /// </summary>
            public string Address { get; set; }

            /// <summary>
            /// Together with OffSet, decides whether GetImages can split Buffer; 0 means no
            /// close-up image.
            /// </summary>
            public uint FileLenth { get; set; }//图片大小

            /// <summary>
            /// Byte offset of the close-up image within Buffer; also the length of the scene image
            /// when a split is made.
            /// </summary>
            public uint OffSet { get; set; }//图片偏移量

            /// <summary>
            /// Null when the callback received no picture pointer or a zero size.
            /// </summary>
            public byte[] Buffer { get; set; }//缓存

            /// <summary>
            /// Taken from the event's object sub-struct; not passed on to PlateInfo.
            /// </summary>
            public NET_RECT BoundingBox { get; set; }//事件发生区域 
        }
    }
}
