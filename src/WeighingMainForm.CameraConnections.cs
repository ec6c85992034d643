/*
 * Connects the weighing form's cameras and capture channels through several device SDKs, starts
 * live previews in given window handles, tears them down again, and saves a JPEG of the weighing
 * screen. ConnectDeviceRow reads one configuration row and pings its address. It then branches on
 * the row's monitor code to log in, arm alarms, open a listener, register recognition callbacks or
 * start a frame grabber, and reports Online or Exception through DeviceStatusReporter.
 * StartPreview, StartIpcPreview and StartNetClientPlay attach video to a window and pass their
 * handles back through ref parameters. StopAllDevices takes those handles and releases each SDK's
 * resources in reverse order of setup. Failures are logged, uploaded as equipment alarms when
 * sysOptions.IsEquipmentAbnormalAlarm is set, and in some branches shown in a message box.
 */
using System;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// 初始化摄像头
    /// </summary>
    /// <param name="num"></param>
    /// <param name="h_w"></param>
    /// <param name="dt"></param>
    /// <param name="i"></param>
    public void ConnectDeviceRow(ref int num, ref int h_w, ref IntPtr hPlayWnd, ref int cameraPort, ref bool success, ref int userId, DataRow[] dt, ref string ip, int i)
    {
        // Only dt[0] is read. The ref parameters are outputs the caller keeps: num gets the login
        // or listen handle, h_w the alarm channel handle, hPlayWnd the opened window, cameraPort
        // the VzClientSDK handle, userId the VehicleDev camera id, and ip the row's address. i is
        // the position number, used in messages, as the index into channels and as callback user
        // data. Any exception, such as a non-numeric Port, is caught at the end and only logged,
        // with no device status published.
        try
        {
            // An empty row set, or a row whose IsTransact is false, is skipped silently.
            // Convert.ToBoolean throws on a DBNull value, which lands in the outer catch.
            if ((dt.Length < 1) || (Convert.ToBoolean(dt[0]["IsTransact"]) == false))
            {
                return;
            }
            // The DeviceName value is the key under which every status update for this device is
            // published.
            string token = dt[0]["DeviceName"].ToString();
            ip = dt[0]["Ipconnect"].ToString();
            Ping pingSender = new Ping();

            // An empty address stops here before any status is published for the device.
            if (ip.Length < 1)
            {
                return;
            }
            //检查IP是否可用
            try
            {
                // Ping.Send blocks the calling thread until a reply arrives or its default timeout
                // expires. A non-success reply and a thrown exception (for example an unresolvable
                // host name) both mark the device as Exception and return.
                var pingReply = pingSender.Send(ip);
                if (pingReply.Status != IPStatus.Success)
                {
                    //设置设备状态为测试异常
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    LogHelper.Error($@"设备{ip}网络断开，请检查IP与网络连接!");
                    return;
                }
            }
            catch (Exception ex)
            {
                DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                LogHelper.Error($@"设备{ip}网络断开:{ex.Message}");
                return;
            }

            // The as cast yields null when the column does not hold a string, so no branch
            // matches. Any code that matches none of the branches falls through to the Online
            // report below without a connection attempt.
            string monitorCode = dt[0]["MonitorCode"] as string;
            if (monitorCode == StringResources.gwx(1031678491))
            {
                //登录参数，包括设备地址、登录用户、密码等
                string DVRIPAddress = dt[0]["Ipconnect"].ToString();
                // Int16.Parse accepts ports only up to 32767. A larger or non-numeric value
                // throws, and the outer catch logs it.
                Int16 DVRPortNumber = Int16.Parse(dt[0]["Port"].ToString());
                string DVRUserName = dt[0]["UserName"].ToString();
                string DVRPassword = dt[0]["Passwds"].ToString();

                CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                //登录设备 Login the device
                num = CHCNetSDK.NET_DVR_Login_V30(DVRIPAddress, DVRPortNumber, DVRUserName, DVRPassword, ref DeviceInfo);
                // NET_DVR_Login_V30 returns a negative id on failure. The SDK's last error code is
                // then stored in LastErrorCode and folded into CurrentPlate as the log text.
                if (num < 0)
                {
                    //设置设备状态为测试异常
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                    CurrentPlate = ip + "摄像头" + LastErrorCode.ToString();
                    LogHelper.Error(i.ToString() + "位置的摄像头" + CurrentPlate);
                    return;
                }
                ip = DVRIPAddress;
                //根据上面的初始化设置 布防或监听 Set up alarm uploading or alarm listening according to the initial setting
                CHCNetSDK.NET_DVR_SETUPALARM_PARAM alarmParamEX = new CHCNetSDK.NET_DVR_SETUPALARM_PARAM();
                alarmParamEX.dwSize = (uint)Marshal.SizeOf(alarmParamEX);
                alarmParamEX.byLevel = 1; //0- 一级布防,1- 二级布防
                alarmParamEX.byAlarmInfoType = 1;//智能交通设备有效，新报警信息类型，0- 老报警信息（NET_DVR_PLATE_RESULT），1- 新报警信息(NET_ITS_PLATE_RESULT)
                alarmParamEX.byFaceAlarmDetection = 1;//1-人脸侦测

                // The alarm channel is opened on the login id just obtained. Its handle goes back
                // through h_w, and StopAllDevices closes it before logging out.
                h_w = CHCNetSDK.NET_DVR_SetupAlarmChan_V41(num, ref alarmParamEX);
                if (h_w < 0)
                {
                    //设置设备状态为测试异常
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                    CurrentPlate = dt[0]["Ipconnect"].ToString() + "摄像头" + LastErrorCode.ToString();
                    // The equipment-fault alarm is uploaded only when the option is enabled. The
                    // login failure above only logs and does not upload.
                    if (sysOptions.IsEquipmentAbnormalAlarm == true)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, i.ToString() + " 号 位置的摄像头" + CurrentPlate);
                    }
                    LogHelper.Error(i.ToString() + " 号 位置的摄像头" + CurrentPlate);
                    return;
                }
            }
            else if (monitorCode == StringResources.gwx(1031678536))
            {
                // listenIp is copied into ip only on success. The listener itself is started with
                // a null address and the row's port.
                string listenIp = dt[0]["Ipconnect"].ToString();
                UInt16 listenPort = UInt16.Parse(dt[0]["Port"].ToString());
                // The delegate is kept in the ListenCallback field and created once, so every
                // listener shares one instance that stays referenced by the form while native code
                // may call it.
                if (ListenCallback == null)
                {
                    ListenCallback = new CHCNetSDK.MSGCallBack(DispatchAlarm);
                }
                // A failure here also shows a blocking message box, unlike the login branch above.
                num = CHCNetSDK.NET_DVR_StartListen_V30(null, listenPort, ListenCallback, IntPtr.Zero);
                if (num < 0)
                {
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                    CurrentPlate = dt[0]["Ipconnect"].ToString() + StringResources.gwx(1031763689) + LastErrorCode.ToString();
                    LogHelper.Error(i.ToString() + StringResources.gwx(1031763670) + CurrentPlate);
                    MessageBox.Show(i.ToString() + StringResources.gwx(1031763670) + CurrentPlate);
                    if (sysOptions.IsEquipmentAbnormalAlarm == true)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, i.ToString() + StringResources.gwx(1031763670) + CurrentPlate);
                    }
                    return;
                }
                ip = listenIp;
            }
            else if (monitorCode == StringResources.gwx(1031671755))
            {
                ip = dt[0]["Ipconnect"].ToString();
                // A failed open leaves the handle at IntPtr.Zero; it publishes Exception and
                // returns before the Online status below.
                OpenDevice(out hPlayWnd, ref success, i, dt[0]["Ipconnect"].ToString());
                if (hPlayWnd == IntPtr.Zero)
                {
                    //设置设备状态为测试异常
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    return;
                }
            }
            else if (monitorCode == StringResources.gwx(1031678472))
            {
                //登录IP车牌识别摄像头
                string URL = dt[0]["Ipconnect"].ToString();
                // UInt16.Parse accepts 0 to 65535; any other text throws into the outer catch.
                UInt16 Port = UInt16.Parse(dt[0]["Port"].ToString());
                string vzUserName = dt[0]["UserName"].ToString();
                string vzPassword = dt[0]["Passwds"].ToString();
                ip = dt[0]["Ipconnect"].ToString();
                // VzLPRClient_Open returns 0 when the open fails. A nonzero handle is kept in
                // cameraPort for StopAllDevices.
                cameraPort = VzClientSDK.VzLPRClient_Open(URL, Port, vzUserName, vzPassword);
                if (cameraPort == 0)
                {
                    //设置设备状态为测试异常
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    if (sysOptions.IsEquipmentAbnormalAlarm == true)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, URL + StringResources.gwx(1031763617));
                    }
                    return;
                }
                // Both callbacks are registered with new IntPtr(i) as user data, so the value
                // handed back to them is the position number; position 2, for example, passes
                // pointer value 2.
                VzClientSDK.VzLPRClient_SetPlateInfoCallBack(cameraPort, plateInfoCallback, new IntPtr(i), 1);
                VzClientSDK.VzLPRClient_SetGPIORecvCallBack(cameraPort, gpioCallback, new IntPtr(i));
            }
            else if (monitorCode == StringResources.gwx(1031678469))
            {
                string IPAdress = dt[0]["Ipconnect"].ToString();
                UInt16 port = UInt16.Parse(dt[0]["Port"].ToString());
                // Net_AddCamera returns -1 on failure. Otherwise the id goes out through userId
                // and is used to connect and to register the report callback.
                userId = VehicleDev.Net_AddCamera(IPAdress);
                if (userId == -1)
                {
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    LogHelper.Error(i + "号位置添加IP摄像头失败");
                    if (sysOptions.IsEquipmentAbnormalAlarm == true)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, string.Format(StringResources.gwx(1031763594), i));
                    }
                    MessageBox.Show(dt[0]["Ipconnect"].ToString() + "摄像机初始化失败!请检查摄像机连接状态!", "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Any nonzero result from Net_ConnCamera counts as a failure.
                var ret = VehicleDev.Net_ConnCamera(userId, port, 10);
                if (ret != 0)
                {
                    DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Exception, "连接失败");
                    if (sysOptions.IsEquipmentAbnormalAlarm == true)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, string.Format(StringResources.gwx(1031763594), i));
                    }
                    MessageBox.Show(dt[0]["Ipconnect"].ToString() + "摄像机初始化失败!请检查摄像机连接状态!", "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Both VehicleDev delegates live in fields and are created once, so repeated calls
                // reuse the same instances. Net_RegImageRecv2 takes no camera id, so the image
                // callback is registered again for each VehicleDev row. The report callback is
                // tied to userId and carries i as user data.
                if (imageCallback == null)
                {
                    imageCallback = new VehicleDev.FGetImageCB2(OnPlateRecognized);
                }
                VehicleDev.Net_RegImageRecv2(imageCallback);

                if (reportCallback == null)
                {
                    reportCallback = new VehicleDev.FGetReportCBEx(LogStatusByte);
                }
                VehicleDev.Net_RegReportMessEx(userId, reportCallback, new IntPtr(i));
            }
            else if (monitorCode == StringResources.gwx(1031678525))
            {
                //监控通道
                string m_VideoURL = dt[0]["Ipconnect"].ToString();
                // channels is indexed by position, so i must lie within its bounds or the outer
                // catch logs the exception. A grabber already at that position is reused rather
                // than replaced.
                if (channels[i] == null)
                {
                    channels[i] = new FrameGrabber();
                }
                // Failures in this branch log and show a message box but publish no Exception
                // status. The return still skips the Online report.
                if (!channels[i].Open(m_VideoURL, CaptureMode.Network))
                {
                    NLog.LogManager.GetLogger("监控通道信息").Error(i.ToString() + "初始化通道失败");
                    MessageBox.Show(dt[0]["Ipconnect"].ToString() + "摄像机初始化失败!请检查摄像机连接状态!", "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The frame handler is subscribed before capture starts. If starting fails, the
                // grabber is released, a fresh delegate for the same method is passed to
                // unsubscribe, and channels[i] stays in place.
                channels[i].SubscribeFrameReady(new FrameGrabber.FrameReadyHandler(ProcessResultMessage));
                if (!channels[i].StartCapture(IntPtr.Zero))
                {
                    channels[i].Release();
                    channels[i].UnsubscribeFrameReady(new FrameGrabber.FrameReadyHandler(ProcessResultMessage));
                    NLog.LogManager.GetLogger("监控通道信息").Error(i.ToString() + "位置摄像头打开通道失败");
                    MessageBox.Show(dt[0]["Ipconnect"].ToString() + "注册摄像头失败,请确保IP摄像机接口是否正确", "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Reached only when the branch taken hit no failure, or when no branch matched.
            DeviceStatusReporter.GetInstance().PublishDeviceStatus(token, DeviceStatusEnum.Online, string.Empty);
        }
        catch (Exception ex)
        {
            LogHelper.Error("加载摄像头配置参数失败" + ex.Message);
        }
    }

    /// <summary>
    /// 初始化摄像头
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="cameraPort"></param>
    /// <param name="cameraType"></param>
    /// <param name="userName"></param>
    /// <param name="passWord"></param>
    /// <param name="ip"></param>
    /// <param name="connport"></param>
    /// <param name="hWnd"></param>
    public void StartPreview(string cameraType, ref int userId, ref int cameraPort, string ip, string connport, string userName, string passWord, IntPtr hWnd)
    {
        // This method has no outer catch, unlike ConnectDeviceRow, so int.Parse on a non-numeric
        // connport and the UInt16.Parse calls in the branches throw to the caller. userId receives
        // the login or camera id. cameraPort receives the play handle only in the first two
        // branches; the VehicleDev and QYFaceSDK branches set just userId.
        string IPAdress = ip;
        int port = int.Parse(connport);
        string DVRUserName = userName;
        string DVRPassword = passWord;
        System.Net.NetworkInformation.Ping pingSender = new Ping();
        if (ip.Length < 1) return;

        //检测IP是否可用
        try
        {
            //通过ping，检测摄像头网络是否正常
            var pingReply = pingSender.Send(ip);
            // An unreachable address returns silently with nothing logged. Only a ping exception
            // is logged and optionally uploaded.
            if (pingReply.Status != IPStatus.Success)
            {
                return;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031763425) + ex);
            if (sysOptions.IsEquipmentAbnormalAlarm == true)
            {
                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031763425) + ex.Message);
            }
            return;
        }

        if (cameraType == StringResources.gwx(1031678491))
        {
            CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
            userId = CHCNetSDK.NET_DVR_Login_V30(IPAdress, port, DVRUserName, DVRPassword, ref DeviceInfo);
            // A negative id means the login failed, and the message box shows the address together
            // with the SDK error code.
            if (userId < 0)
            {
                LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                string loginError = " 连接错误码=" + LastErrorCode.ToString();
                LogHelper.Error(ip + StringResources.gwx(1031763414) + loginError);
                MessageBox.Show(ip + loginError);
                return;
            }

            CHCNetSDK.NET_DVR_PREVIEWINFO previewInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO()
            {
                hPlayWnd = hWnd,
                lChannel = 1,
                dwStreamType = 0,
                dwLinkMode = 0,
                bBlocked = true,
                dwDisplayBufNum = 1,
                byProtoType = 0,
                byPreviewMode = 0
            };
            // Preview draws channel 1 into hWnd. The handle returned by NET_DVR_RealPlay_V40 goes
            // back through cameraPort, and a negative value means failure.
            cameraPort = CHCNetSDK.NET_DVR_RealPlay_V40(userId, ref previewInfo, null, IntPtr.Zero);
            if (cameraPort < 0)
            {
                LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                string playError = StringResources.gwx(1031678635) + LastErrorCode.ToString();
                LogHelper.Error(ip + StringResources.gwx(1031763369) + playError);
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, ip + StringResources.gwx(1031763336) + playError);
                }
                MessageBox.Show(ip + playError);
                return;
            }
        }
        else if (cameraType == StringResources.gwx(1031678472))
        {
            // In this branch userId holds the VzClientSDK handle (0 on failure) and cameraPort
            // holds the real-play handle (-1 on failure).
            UInt16 vzPort = UInt16.Parse(connport);
            userId = VzClientSDK.VzLPRClient_Open(ip, vzPort, userName, passWord);
            if (userId == 0)
            {
                MessageBox.Show(StringResources.gwx(1031763045));
                return;
            }
            cameraPort = VzClientSDK.VzLPRClient_StartRealPlay(userId, hWnd);
            if (cameraPort == -1)
            {
                MessageBox.Show(StringResources.gwx(1031763026));
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031763011));
                }
                return;
            }
        }
        else if (cameraType == StringResources.gwx(1031678469))
        {
            UInt16 xjpPort = UInt16.Parse(connport);
            userId = VehicleDev.Net_AddCamera(ip);
            if (userId == -1)
            {
                LogHelper.Error(StringResources.gwx(1031762986));
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, ip + StringResources.gwx(1031762965));
                }
                MessageBox.Show(ip + "摄像机初始化失败!请检查摄像机连接状态!", "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Cleanup mirrors setup: a failed connect deletes the added camera, and a failed video
            // start disconnects it and then deletes it.
            if (VehicleDev.Net_ConnCamera(userId, xjpPort, 3) != 0)
            {
                VehicleDev.Net_DelCamera(userId);
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, ip + StringResources.gwx(1031762965));
                }
                LogHelper.Error(StringResources.gwx(1031763198));
                MessageBox.Show(ip + "摄像机初始化失败!请检查摄像机连接状态!", "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Because of the second condition, a video-start failure is ignored when hWnd is
            // IntPtr.Zero, and the camera stays connected.
            if (VehicleDev.Net_StartVideo(userId, 0, hWnd) != 0 && hWnd != IntPtr.Zero)
            {
                VehicleDev.Net_DisConnCamera(userId);
                VehicleDev.Net_DelCamera(userId);
                LogHelper.Error(StringResources.gwx(1031763153));
                MessageBox.Show(StringResources.gwx(1031678384), "警示");
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031763120));
                }
            }
        }
        else if (cameraType == StringResources.gwx(1031678718))
        {
            // Follows the same add, connect and start sequence and cleanup rules as the VehicleDev
            // branch, with userId holding the QYFaceSDK camera id.
            UInt16 facePort = UInt16.Parse(connport);
            userId = QYFaceSDK.Qfn_AddCamera(ip);
            if (userId == -1)
            {
                LogHelper.Error(StringResources.gwx(1031763099));
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, ip + StringResources.gwx(1031762796));
                }
                MessageBox.Show(ip + StringResources.gwx(1031762753), "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (QYFaceSDK.Qfn_ConnCamera(userId, facePort, 3) != 0)
            {
                QYFaceSDK.Qfn_DelCamera(userId);
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, ip + StringResources.gwx(1031762796));
                }
                LogHelper.Error(StringResources.gwx(1031762714));
                MessageBox.Show(ip + StringResources.gwx(1031762901), "警示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (QYFaceSDK.Qfn_StartVideo(userId, 0, hWnd) != 0 && hWnd != IntPtr.Zero)
            {
                QYFaceSDK.Qfn_DisConnCamera(userId);
                QYFaceSDK.Qfn_DelCamera(userId);
                LogHelper.Error(StringResources.gwx(1031762838));
                MessageBox.Show(StringResources.gwx(1031678384), "警示");
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031762838));
                }
            }
        }
    }

    /// <summary>
    /// Pings the address first and returns silently on a non-success reply. An exception from the
    /// ping, or from opening the preview, is logged and optionally uploaded. On success, playWnd
    /// receives the handle from ICE_IPCSDK_OpenPreview, which StopAllDevices later closes as
    /// iceHandle.
    /// </summary>
    public void StartIpcPreview(ref IntPtr playWnd, string ip, IntPtr hWnd)
    {
        try
        {
            Ping pingSender = new Ping();
            if (ip.Length < 1) return;
            //检测IP是否可用
            try
            {
                var pingReply = pingSender.Send(ip);
                if (pingReply.Status != IPStatus.Success)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.gwx(1031762551) + ex);
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031762551) + ex.Message);
                }
                return;
            }

            playWnd = ipcsdk.ICE_IPCSDK_OpenPreview(ip, 1, 1, (uint)hWnd.ToInt32(), null, new IntPtr(0));
        }
        catch (Exception ex)
        {
            LogHelper.Error(ip + StringResources.gwx(1031785700) + ex.Message);
            if (sysOptions.IsEquipmentAbnormalAlarm == true)
            {
                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, ip + "摄像机初始化失败!请检查摄像机连接状态!" + ex.Message);
            }
        }
    }

    /// <summary>
    /// loginId is reused across calls, and a login happens only while it is IntPtr.Zero; the device
    /// info lands in the form's deviceInfo field. Any existing play handle is stopped and cleared
    /// before a new real play starts on channel 0, so calling again with the same ids replaces the
    /// preview. A failed login returns with loginId still zero, and a failed play leaves playId at
    /// zero. UInt16.Parse on port throws to the caller on bad input.
    /// </summary>
    public void StartNetClientPlay(ref IntPtr loginId, ref IntPtr playId, string ip, string port, string userName, string passWord, IntPtr hWnd)
    {
        UInt16 netPort = UInt16.Parse(port);
        if (loginId == IntPtr.Zero)
        {
            loginId = NETClient.LoginWithHighLevelSecurity(ip, netPort, userName, passWord, EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref deviceInfo);
            if (IntPtr.Zero == loginId)
            {
                LogHelper.Error(ip + StringResources.gwx(1031785700) + NETClient.GetLastError());
                if (sysOptions.IsEquipmentAbnormalAlarm == true)
                {
                    downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031762514));
                }
                return;
            }
        }
        if (playId != IntPtr.Zero)
        {
            NETClient.StopRealPlay(playId);
            playId = IntPtr.Zero;
        }
        playId = NETClient.RealPlay(loginId, 0, hWnd, EM_RealPlayType.Realplay);
        if (playId == IntPtr.Zero)
        {
            LogHelper.Error(ip + StringResources.gwx(1031762503) + NETClient.GetLastError());
            if (sysOptions.IsEquipmentAbnormalAlarm == true)
            {
                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031762474));
            }
        }
    }

    /// <summary>
    /// Each ref handle is checked against its idle value (negative, zero, -1 or null) before
    /// release. For the alarm device the channel is closed before logging out. If closing fails,
    /// both handles are kept and the method moves on; if logout fails, it returns at once and
    /// leaves every later device untouched. vzHandle and channel are released without being reset.
    /// </summary>
    public void StopAllDevices(ref int alarmHandle, ref int loginId, ref IntPtr iceHandle, ref int vzHandle, ref bool closed, ref int vehicleHandle, ref int faceHandle, ref FrameGrabber channel)
    {
        if (alarmHandle >= 0)
        {
            if (!CHCNetSDK.NET_DVR_CloseAlarmChan_V30(alarmHandle))
            {
                LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                CurrentPlate = StringResources.gwx(1031762463) + LastErrorCode.ToString();
                LogHelper.Error(StringResources.gwx(1031762438) + CurrentPlate);
            }
            else
            {
                alarmHandle = -1;
                if (!CHCNetSDK.NET_DVR_Logout(loginId))
                {
                    LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                    CurrentPlate = StringResources.gwx(1031681892) + LastErrorCode.ToString();
                    LogHelper.Error(StringResources.gwx(1031762649) + CurrentPlate);
                    return;
                }
                // Setting -1 matches the guards above, so a second call neither closes the channel
                // nor logs out again.
                loginId = -1;
            }
        }
        if (iceHandle != IntPtr.Zero)
        {
            LogHelper.Trace(string.Format(StringResources.gwx(1031762620), iceHandle));
            // closed becomes true whenever an ICE handle is closed and is left unchanged when
            // there is none.
            closed = true;
            ipcsdk.ICE_IPCSDK_Close(iceHandle);
            iceHandle = IntPtr.Zero;
        }
        if (vzHandle > 0)
        {
            // The plate callback is cleared with a null delegate before the handle is closed.
            VzClientSDK.VzLPRClient_SetPlateInfoCallBack(vzHandle, null, IntPtr.Zero, 0);
            VzClientSDK.VzLPRClient_Close(vzHandle);
        }
        if (vehicleHandle != -1)
        {
            // Stopping video, disconnecting and deleting run in the reverse of the add, connect
            // and start order used when the camera was opened.
            VehicleDev.Net_StopVideo(vehicleHandle);
            VehicleDev.Net_DisConnCamera(vehicleHandle);
            VehicleDev.Net_DelCamera(vehicleHandle);
            vehicleHandle = -1;
        }
        if (faceHandle != -1)
        {
            QYFaceSDK.Qfn_StopVideo(faceHandle);
            QYFaceSDK.Qfn_DisConnCamera(faceHandle);
            QYFaceSDK.Qfn_DelCamera(faceHandle);
            faceHandle = -1;
        }
        if (channel != null)
        {
            // Capture stops before release, and a new delegate for ProcessResultMessage is used to
            // unsubscribe, as in ConnectDeviceRow.
            channel.StopCapture();
            channel.Release();
            channel.UnsubscribeFrameReady(new FrameGrabber.FrameReadyHandler(ProcessResultMessage));
        }
    }

    /// <summary>
    /// 手动拍照
    /// </summary>
    /// <param name="TransaceCode"></param>
    /// <param name="auto"></param>
    /// <param name="frontPic"></param>
    private void SaveScreenshot(string TransaceCode, bool auto, int frontPic)
    {
        ControlSnapshotSaver saver = new ControlSnapshotSaver();
        saver.Owner = this;
        if (!sysOptions.SaveWeighingScreen)
        {
            return;
        }
        try
        {
            //组织保存截屏
            string targetPath = TransaceCode.Substring(0, 4);
            // Folders nest by prefixes of TransaceCode, which must be at least eight characters
            // long or Substring throws into the catch below. For example, "ABCDEFGH12" gives
            // ABCD\ABCDEF\ABCDEFGH under sysOptions.PicturePath.
            targetPath = targetPath + @"\" + TransaceCode.Substring(0, 6);
            targetPath = targetPath + @"\" + TransaceCode.Substring(0, 8);
            targetPath = Path.GetFullPath(sysOptions.PicturePath + @"\" + targetPath);

            FileHelper.CreateDirectory(targetPath);

            // auto selects 称重后梯形, otherwise 称重前梯形. A positive frontPic overrides both with a
            // numbered name: frontPic 2 gives 称重前梯形2 and the file ABCDEFGH12_7_称重前梯形2.jpg.
            string pictureName = auto == true ? "称重后梯形" : "称重前梯形";

            if (frontPic > 0)
            {
                pictureName = "称重前梯形" + frontPic.ToString();
            }
            saver.FilePath = Path.GetFullPath(targetPath + @"\" + (TransaceCode + @"_7_" + pictureName + ".jpg"));

            saver.ControlName = string.Concat(TransaceCode, "_", DateTime.Now.ToString("yyyyMMddHHmmss"));

            // DrawToBitmap touches the control, so the save is marshalled to mainFrame's UI thread
            // with a blocking Invoke when called from another thread. Exceptions from the save
            // surface here and are logged.
            Action saveAction = new Action(saver.SaveSnapshot);
            if (mainFrame.InvokeRequired)
            {
                mainFrame.Invoke(saveAction);
            }
            else
            {
                saveAction();
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("保存截屏异常", ex);
        }
    }

    /// <summary>Saves a picture of the weighing screen (mainFrame) as a JPEG file.</summary>
    private sealed class ControlSnapshotSaver
    {
        /// <summary>
        /// Owner supplies mainFrame and must be set before SaveSnapshot runs.
        /// </summary>
        public WeighingMainForm Owner;

        /// <summary>
        /// Must point into an existing folder; SaveScreenshot creates the folder before setting
        /// this.
        /// </summary>
        public string FilePath;

        public string ControlName;

        /// <summary>
        /// Renders the control at its current width and height into a bitmap of the same size,
        /// writes it as JPEG, and disposes the bitmap through the using block. Must run on the
        /// control's UI thread.
        /// </summary>
        internal void SaveSnapshot()
        {
            Control control = Owner.mainFrame;
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, control.Width, control.Height));
                bitmap.Save(FilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }
    }
}
