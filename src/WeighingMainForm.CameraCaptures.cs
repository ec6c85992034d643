/*
 * Handles cameras for the weighbridge currently selected in the form. It deletes old snapshots,
 * takes plate-camera and monitoring-camera pictures, starts stream recordings, transcodes
 * recordings and decides which gates to open. Several camera SDK families are handled side by
 * side, each chosen by the brand column of a configuration row. Per-channel arrays indexed by a
 * zero-based channel number carry state between calls: login ids or handles (-1 or IntPtr.Zero
 * meaning not logged in), play handles, CaptureBusy flags and channelEnabled recording flags.
 * Because recording and capture share one login per channel, a capture logs out afterwards only
 * when channelEnabled is false. The file also holds radio-button readers for pound and weighing
 * modes and the combo-box filtering helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, Weighing.BLL.Process.IProcessMessage
{
    /// <summary>
    /// 按当前地磅抓拍车牌及监控图片
    /// </summary>
    private void ProcessCaptureRecords(DataTable records, string fileName, ushort quality, bool useAltDirectory)
    {
        // A single try covers the whole pass, so an exception on one camera ends processing of
        // every later row in this call and is only logged at the bottom.
        try
        {
            // The snapshot directory is one of two resource paths, and useAltDirectory picks the
            // second. The same flag is also handed to every FileNaming.BuildRecordPath call below.
            string snapshotDir = StringResources.gwx(1031712558);
            if (useAltDirectory)
            {
                snapshotDir = StringResources.gwx(1031712533);
            }

            // 清理过期图片
            if (Directory.Exists(snapshotDir))
            {
                // busy is the OR of all CaptureBusy flags. Cleanup runs only when no monitoring
                // channel is marked as capturing, so files a capture pass may still be writing are
                // left alone.
                bool busy = false;
                for (int i = 0; i < CaptureBusy.Length; i++)
                {
                    busy |= CaptureBusy[i];
                }

                if (!busy)
                {
                    // Only top-level files matching the resource pattern are listed, then filtered
                    // by the IsNotEmpty predicate. That predicate delegate is created once and
                    // cached in DelegateCache.StringIsValid for later calls.
                    IEnumerable<string> files = FileHelper.GetFiles(snapshotDir, StringResources.gwx(1031703982), SearchOption.TopDirectoryOnly)
                        .Where(DelegateCache.StringIsValid ?? (DelegateCache.StringIsValid = new Func<string, bool>(DelegateCache.Instance.IsNotEmpty)));
                    foreach (string file in files)
                    {
                        // In the normal directory, a file whose lowered path contains either
                        // marker string is deleted at once whatever its age. In the alternate
                        // directory such files fall through to the age rule like any other file.
                        string lowerName = file.ToLower();
                        if (lowerName.Contains(StringResources.gwx(1031762293)) || lowerName.Contains(StringResources.gwx(1031762275)))
                        {
                            if (!useAltDirectory)
                            {
                                File.Delete(file);
                                continue;
                            }
                        }

                        FileInfo info = new FileInfo(file);
                        // Files older than one hour are removed. For example, a file created at
                        // 09:00 gives 10:00, which is before a current time of 10:01, so it is
                        // deleted; at 09:59 it would be kept.
                        if (info.CreationTime.AddHours(1d) < DateTime.Now)
                        {
                            File.Delete(file);
                        }
                    }
                }
            }

            // Rows are picked by a filter built from a resource prefix, the clicked weighbridge
            // number (for example 2) and a suffix. This first filter selects the plate cameras; a
            // second filter with a different suffix selects the monitoring cameras further down.
            DataRow[] rows = records.Select(StringResources.gwx(1031762259) + weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031762243));
            // DefaultPlate is the base for every file path built in this call, for both plate and
            // monitoring captures.
            string basePath = DefaultPlate;

            // 车牌识别相机抓拍
            for (int i = 0; i < rows.Length; i++)
            {
                // The stored channel number is one-based: a column value of "3" gives array index
                // 2, and channel + 1 (3 again) goes into the file path.
                int channel = Convert.ToInt32(rows[i][StringResources.gwx(1031728523)].ToString()) - 1;
                string path = FileNaming.BuildRecordPath(CaptureKind.PlateSnap, channel + 1, ShotKind.Panoramic, EntryDirection.Unknown, basePath, useAltDirectory);
                string brand = rows[i][StringResources.gwx(1031675117)].ToString();

                // Three brand values are handled for plate cameras. Rows with any other brand
                // produce no capture.
                if (brand == StringResources.gwx(1031678491))
                {
                    // This branch only uses an existing login id from cameraUserIds and never logs
                    // in itself. A negative id skips the row.
                    if (cameraUserIds[channel] <= -1)
                    {
                        continue;
                    }

                    // Picture quality comes from the quality argument. On failure, the SDK's last
                    // error is stored in LastErrorCode, logged with the zero-based channel, and
                    // the loop moves on to the next row.
                    CHCNetSDK.NET_DVR_JPEGPARA jpegPara = new CHCNetSDK.NET_DVR_JPEGPARA { wPicQuality = quality, wPicSize = 255 };
                    if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(cameraUserIds[channel], 1, ref jpegPara, path))
                    {
                        LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                        string error = StringResources.gwx(1031762199) + LastErrorCode.ToString();
                        LogHelper.Error(channel.ToString() + StringResources.gwx(1031762397) + error);
                        continue;
                    }

                    // Every successful capture in this method ends by passing the saved file to
                    // StaticClass.ImageToBase64 with true.
                    StaticClass.ImageToBase64(path, true);
                }
                else if (brand == StringResources.gwx(1031671755))
                {
                    // This brand captures only when the GetCarNumAfterStable option is on and the
                    // channel has a non-zero device handle.
                    if (!sysOptions.GetCarNumAfterStable || deviceHandles[channel] == IntPtr.Zero)
                    {
                        continue;
                    }

                    uint length = 0u;
                    // The SDK fills a 1,048,576-byte buffer and reports how many bytes it used.
                    // Only a return of 1 together with a non-zero length counts as success.
                    byte[] buffer = new byte[1048576];
                    uint result = ipcsdk.ICE_IPCSDK_Capture(deviceHandles[channel], buffer, 1048576u, ref length);
                    if (result != 1u || length <= 0u)
                    {
                        continue;
                    }

                    // Only the first length bytes are copied out, so the file holds exactly the
                    // image the SDK returned and not the whole 1 MiB buffer.
                    byte[] image = new byte[(int)length];
                    Array.Copy(buffer, 0, image, 0, image.Length);
                    // Write errors are swallowed here, so a failed file for one camera does not
                    // reach the outer catch and stop the remaining rows.
                    try
                    {
                        FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
                        BinaryWriter writer = new BinaryWriter(stream);
                        writer.Write(image);
                        writer.Close();
                        stream.Close();
                        StaticClass.ImageToBase64(path, true);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (brand == StringResources.gwx(1031678472))
                {
                    // This branch uses the same option gate as the one above and needs a device
                    // index of 0 or more. The SDK writes the JPEG straight to path at quality 90,
                    // and a return of 0 is treated as success.
                    if (sysOptions.GetCarNumAfterStable && deviceIndexes[channel] > -1 && VzClientSDK.VzLPRClient_GetSnapShootToJpeg2(deviceIndexes[channel], path, 90) == 0)
                    {
                        StaticClass.ImageToBase64(path, true);
                    }
                }
            }

            // 监控相机抓拍
            rows = records.Select(StringResources.gwx(1031762259) + weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031762366));
            // With no monitoring-camera rows, the method ends after the plate captures.
            if (rows.Length < 1)
            {
                return;
            }

            // Every monitoring channel is marked busy before any capture starts, so a cleanup pass
            // in another call treats them as in use for the whole run. The channel number is
            // parsed from the port-name column after a resource substring is removed, minus one.
            for (int i = 0; i < rows.Length; i++)
            {
                int channel = Convert.ToInt32(rows[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                CaptureBusy[channel] = true;
            }

            for (int i = 0; i < rows.Length; i++)
            {
                // The zero-based channel is recomputed exactly as in the loop above; both loops
                // must keep the same parsing so that the flags set and cleared refer to the same
                // array slot.
                int channel = Convert.ToInt32(rows[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                string path = FileNaming.BuildRecordPath(CaptureKind.Capture, channel + 1, ShotKind.Panoramic, EntryDirection.Unknown, basePath, useAltDirectory);
                string brand = rows[i][StringResources.gwx(1031675117)]?.ToString();
                // address is used only in the log and alarm messages of the NETClient branch.
                string address = rows[i][StringResources.gwx(1031723038)]?.ToString();

                if (brand == StringResources.gwx(1031678491))
                {
                    // A negative channelStates entry means no login yet. The login uses the ip,
                    // port (parsed as short), user and password columns. On failure it logs the
                    // error and clears the busy flag, and the capture below is skipped because the
                    // state stays negative.
                    if (channelStates[channel] < 0)
                    {
                        string ip = rows[i][StringResources.gwx(1031723038)].ToString();
                        short port = short.Parse(rows[i][StringResources.gwx(1031723248)].ToString());
                        string user = rows[i][StringResources.gwx(1031679496)].ToString();
                        string password = rows[i][StringResources.gwx(1031763867)].ToString();
                        CHCNetSDK.NET_DVR_DEVICEINFO_V30 deviceInfoV30 = default(CHCNetSDK.NET_DVR_DEVICEINFO_V30);
                        channelStates[channel] = CHCNetSDK.NET_DVR_Login_V30(ip, port, user, password, ref deviceInfoV30);
                        if (channelStates[channel] < 0)
                        {
                            LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                            string error = StringResources.gwx(1031678684) + LastErrorCode.ToString();
                            LogHelper.Error(ip + StringResources.gwx(1031763414) + error);
                            CaptureBusy[channel] = false;
                        }
                    }

                    // The capture reuses the login id kept in channelStates, whether it was cached
                    // from an earlier call or just obtained above.
                    if (channelStates[channel] > -1)
                    {
                        CHCNetSDK.NET_DVR_JPEGPARA jpegPara = new CHCNetSDK.NET_DVR_JPEGPARA { wPicQuality = quality, wPicSize = 255 };
                        if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(channelStates[channel], 1, ref jpegPara, path))
                        {
                            LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                            string error = StringResources.gwx(1031762199) + LastErrorCode.ToString();
                            LogHelper.Error(channel.ToString() + StringResources.gwx(1031762397) + error);
                        }
                        else
                        {
                            StaticClass.ImageToBase64(path, true);
                        }
                    }

                    // When no recording runs on this channel, the login is closed after the
                    // capture and reset to -1 so the next call logs in again. While channelEnabled
                    // is true the login stays open because the recording uses it.
                    if (!channelEnabled[channel] && CHCNetSDK.NET_DVR_Logout(channelStates[channel]))
                    {
                        channelStates[channel] = -1;
                    }

                    // The busy flag is cleared on every path of this branch, whether the capture
                    // succeeded or not.
                    CaptureBusy[channel] = false;
                }
                else if (brand == StringResources.gwx(1031678691))
                {
                    // For NETClient, IntPtr.Zero means not logged in. The login goes over TCP and
                    // fills the shared deviceInfo field. A failure is traced, uploaded as a
                    // device-fault alarm when IsEquipmentAbnormalAlarm is on, and clears the busy
                    // flag.
                    if (netClientHandles[channel] == IntPtr.Zero)
                    {
                        string ip = rows[i][StringResources.gwx(1031723038)].ToString();
                        ushort port = ushort.Parse(rows[i][StringResources.gwx(1031723248)].ToString());
                        string user = rows[i][StringResources.gwx(1031679496)].ToString();
                        string password = rows[i][StringResources.gwx(1031763867)].ToString();
                        netClientHandles[channel] = NETClient.LoginWithHighLevelSecurity(ip, port, user, password, EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref deviceInfo);
                        if (IntPtr.Zero == netClientHandles[channel])
                        {
                            string message = brand + StringResources.gwx(1031762308) + address + StringResources.gwx(1031762035) + NETClient.GetLastError();
                            LogHelper.Trace(message);
                            if (sysOptions.IsEquipmentAbnormalAlarm)
                            {
                                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, message);
                            }
                            CaptureBusy[channel] = false;
                        }
                    }

                    if (netClientHandles[channel] != IntPtr.Zero)
                    {
                        // Both parameter structs carry their marshaled size in dwSize. The output
                        // struct gets a 1,024,000-byte unmanaged buffer from AllocHGlobal, and
                        // 1000 is passed to SnapPictureToFile as its last argument.
                        NET_SNAP_PARAMS snapParams = new NET_SNAP_PARAMS { Channel = 0u, Quality = 2u, mode = 0u };
                        NET_IN_SNAP_PIC_TO_FILE_PARAM inParam = new NET_IN_SNAP_PIC_TO_FILE_PARAM
                        {
                            dwSize = (uint)Marshal.SizeOf(typeof(NET_IN_SNAP_PIC_TO_FILE_PARAM)),
                            stuParam = snapParams,
                            szFilePath = path
                        };
                        NET_OUT_SNAP_PIC_TO_FILE_PARAM outParam = new NET_OUT_SNAP_PIC_TO_FILE_PARAM
                        {
                            dwSize = (uint)Marshal.SizeOf(typeof(NET_OUT_SNAP_PIC_TO_FILE_PARAM)),
                            dwPicBufLen = 1024000u,
                            szPicBuf = Marshal.AllocHGlobal(1024000)
                        };
                        // A failed snapshot is reported the same way as a failed login: a trace,
                        // an optional device-fault alarm, and the busy flag cleared.
                        if (!NETClient.SnapPictureToFile(netClientHandles[channel], ref inParam, ref outParam, 1000))
                        {
                            string message = brand + StringResources.gwx(1031762308) + address + StringResources.gwx(1031762020) + NETClient.GetLastError();
                            LogHelper.Trace(message);
                            if (sysOptions.IsEquipmentAbnormalAlarm)
                            {
                                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, message);
                            }
                            CaptureBusy[channel] = false;
                        }
                        else
                        {
                            StaticClass.ImageToBase64(path, true);
                        }
                        // The unmanaged picture buffer is released after the call in both the
                        // success and the failure case.
                        Marshal.FreeHGlobal(outParam.szPicBuf);

                        // This follows the same logout rule as the CHCNetSDK branch: the handle is
                        // dropped only when no recording is active, so an ongoing recording keeps
                        // its session.
                        if (!channelEnabled[channel] && NETClient.Logout(netClientHandles[channel]))
                        {
                            netClientHandles[channel] = IntPtr.Zero;
                        }
                    }

                    CaptureBusy[channel] = false;
                }
                else if (brand == StringResources.gwx(1031678718))
                {
                    // A CameraIds value of -1 means the camera is not registered. It is added by
                    // ip, then connected on the row's port with 10 as the last argument. If the
                    // connect fails, the camera is deleted again and the row is skipped.
                    if (CameraIds[channel] == -1)
                    {
                        string ip = rows[i][StringResources.gwx(1031723038)].ToString();
                        ushort port = ushort.Parse(rows[i][StringResources.gwx(1031723248)].ToString());
                        CameraIds[channel] = QYFaceSDK.Qfn_AddCamera(ip);
                        if (CameraIds[channel] == -1)
                        {
                            LogHelper.Trace(StringResources.gwx(1031761993));
                            continue;
                        }

                        if (QYFaceSDK.Qfn_ConnCamera(CameraIds[channel], port, 10) != 0)
                        {
                            QYFaceSDK.Qfn_DelCamera(CameraIds[channel]);
                            LogHelper.Trace(StringResources.gwx(1031761960));
                            continue;
                        }

                        // The callback delegate is created once and kept in a field, so the
                        // garbage collector does not collect it while native code may still call
                        // it.
                        if (faceImageCallback == null)
                        {
                            faceImageCallback = new QYFaceSDK.FGetImageCBEx(SaveFaceImages);
                        }

                        if (QYFaceSDK.Qfn_RegImageRecvEx(CameraIds[channel], faceImageCallback, IntPtr.Zero) != 0)
                        {
                            LogHelper.Trace(StringResources.gwx(1031761931));
                        }
                    }

                    QYFaceSDK.T_FrameInfo frameInfo = default(QYFaceSDK.T_FrameInfo);
                    // This branch writes no file itself; the snapshot request goes to the SDK,
                    // whose registered receiver is SaveFaceImages. A non-zero result is only
                    // traced.
                    int snapResult = QYFaceSDK.Qfn_ImageSnap(CameraIds[channel], ref frameInfo);
                    if (snapResult != 0)
                    {
                        LogHelper.Trace(StringResources.gwx(1031762150) + snapResult.ToString());
                    }
                }
                else
                {
                    // Any other brand produces no capture; its busy flag is simply cleared.
                    CaptureBusy[channel] = false;
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031762109) + ex.Message);
        }
    }

    /// <summary>
    /// 开始监控录像
    /// </summary>
    private void ProcessRealPlayRecords(DataRow[] rows, string fileName, bool useAltDirectory)
    {
        // With no rows there is nothing to record.
        if (rows.Length < 1)
        {
            return;
        }

        for (int i = 0; i < rows.Length; i++)
        {
            // The zero-based channel is parsed as in the capture method: the port-name column with
            // a resource substring removed, minus one.
            int channel = Convert.ToInt32(rows[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
            // The recording directory is one of two resource paths, and useAltDirectory picks the
            // second.
            string directory = StringResources.gwx(1031762080);
            if (useAltDirectory)
            {
                directory = StringResources.gwx(1031762071);
            }

            // Every occurrence of a resource substring in fileName gets the row index put in front
            // of it, which makes each row's file distinct. For row 1, a name of the form A + S
            // becomes A + "1" + S.
            string savePath = directory + fileName.Replace(StringResources.gwx(1031694623), i.ToString() + StringResources.gwx(1031694623));
            // userId and playHandle start at -1 and are filled from a preview form or a fresh
            // login; userId is later sent with the start event.
            int userId = -1;
            int playHandle = -1;
            string brand = rows[i][StringResources.gwx(1031675117)].ToString();

            if (brand == StringResources.gwx(1031678491))
            {
                // When an open CameraPreviewForm lists this port name, its login and preview
                // handles are copied into channelStates and channelOrders. The recording then
                // reuses the preview session instead of opening a second one.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Name == StringResources.gwx(1031681566))
                    {
                        CameraPreviewForm preview = (CameraPreviewForm)form;
                        int index = Array.IndexOf(preview.portNames, rows[i][StringResources.gwx(1031793304)].ToString());
                        if (index > -1)
                        {
                            userId = preview.loginHandles[index];
                            channelStates[channel] = userId;
                            playHandle = preview.previewHandles[index];
                            channelOrders[channel] = playHandle;
                        }
                    }
                }

                // A failed login here returns from the whole method, so the rows after this one
                // are not recorded either.
                if (channelStates[channel] < 0)
                {
                    string ip = rows[i][StringResources.gwx(1031723038)].ToString();
                    short port = short.Parse(rows[i][StringResources.gwx(1031723248)].ToString());
                    string user = rows[i][StringResources.gwx(1031679496)].ToString();
                    string password = rows[i][StringResources.gwx(1031763867)].ToString();
                    CHCNetSDK.NET_DVR_DEVICEINFO_V30 deviceInfoV30 = default(CHCNetSDK.NET_DVR_DEVICEINFO_V30);
                    channelStates[channel] = CHCNetSDK.NET_DVR_Login_V30(ip, port, user, password, ref deviceInfoV30);
                    if (channelStates[channel] < 0)
                    {
                        LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                        string error = StringResources.gwx(1031678684) + LastErrorCode.ToString();
                        LogHelper.Error(ip + StringResources.gwx(1031763414) + error);
                        return;
                    }
                    userId = channelStates[channel];
                }

                // A negative channelOrders entry means no live stream yet. Preview starts on the
                // resource-defined channel with no window and no data callback argument, and a
                // failure returns from the method.
                if (channelOrders[channel] < 0)
                {
                    CHCNetSDK.NET_DVR_PREVIEWINFO previewInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO
                    {
                        lChannel = short.Parse(StringResources.gwx(1031705532)),
                        dwStreamType = 0u,
                        dwLinkMode = 0u,
                        bBlocked = true,
                        dwDisplayBufNum = 1u,
                        byProtoType = 0,
                        byPreviewMode = 0
                    };
                    if (realDataCallback == null)
                    {
                        realDataCallback = new CHCNetSDK.REALDATACALLBACK(SaveStreamData);
                    }

                    channelOrders[channel] = CHCNetSDK.NET_DVR_RealPlay_V40(channelStates[channel], ref previewInfo, null, IntPtr.Zero);
                    if (channelOrders[channel] < 0)
                    {
                        LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                        string error = StringResources.gwx(1031678635) + LastErrorCode.ToString();
                        LogHelper.Error(channel.ToString() + StringResources.gwx(1031765872) + error);
                        return;
                    }
                    playHandle = channelOrders[channel];
                }

                // When a recording already runs on this channel, nothing more happens; this keeps
                // a second save from starting on the same play handle.
                if (channelEnabled[channel])
                {
                    continue;
                }

                int channelNo = short.Parse(StringResources.gwx(1031705532));
                // A key frame is requested just before saving starts, so the saved file can begin
                // at a key frame.
                CHCNetSDK.NET_DVR_MakeKeyFrame(channelStates[channel], channelNo);
                if (!CHCNetSDK.NET_DVR_SaveRealData(channelOrders[channel], savePath))
                {
                    LastErrorCode = CHCNetSDK.NET_DVR_GetLastError();
                    string error = StringResources.gwx(1031765833) + LastErrorCode.ToString();
                    LogHelper.Error(channel.ToString() + StringResources.gwx(1031765785) + error);
                    return;
                }

                // The event goes out only after the save has started, and it carries userId, which
                // may come from the preview form or from a fresh login.
                keyDownHandler?.Invoke(this, new DataEventArgs(StringResources.gwx(1031712622), userId));
                LogHelper.Trace(i.ToString() + StringResources.gwx(1031766014));
                channelEnabled[channel] = true;
            }
            else if (brand == StringResources.gwx(1031678691))
            {
                // For NETClient, the login follows the same pattern as in the capture method. A
                // failure logs the error, uploads an optional alarm and returns from the whole
                // method.
                if (netClientHandles[channel] == IntPtr.Zero)
                {
                    string ip = rows[i][StringResources.gwx(1031723038)].ToString();
                    ushort port = ushort.Parse(rows[i][StringResources.gwx(1031723248)].ToString());
                    string user = rows[i][StringResources.gwx(1031679496)].ToString();
                    string password = rows[i][StringResources.gwx(1031763867)].ToString();
                    netClientHandles[channel] = NETClient.LoginWithHighLevelSecurity(ip, port, user, password, EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref deviceInfo);
                    if (IntPtr.Zero == netClientHandles[channel])
                    {
                        LogHelper.Error(StringResources.gwx(1031765991) + channel.ToString() + StringResources.gwx(1031765968) + NETClient.GetLastError());
                        if (sysOptions.IsEquipmentAbnormalAlarm)
                        {
                            downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031765991) + channel.ToString() + StringResources.gwx(1031765968) + NETClient.GetLastError());
                        }
                        return;
                    }
                }

                // Any existing live stream is stopped first, so each call opens a fresh RealPlay
                // handle on channel 0.
                if (playHandles[channel] != IntPtr.Zero)
                {
                    NETClient.StopRealPlay(playHandles[channel]);
                    playHandles[channel] = IntPtr.Zero;
                }

                playHandles[channel] = NETClient.RealPlay(netClientHandles[channel], 0, IntPtr.Zero, EM_RealPlayType.Realplay);
                if (playHandles[channel] == IntPtr.Zero)
                {
                    LogHelper.Error(StringResources.gwx(1031765991) + channel.ToString() + StringResources.gwx(1031765955) + NETClient.GetLastError());
                    if (sysOptions.IsEquipmentAbnormalAlarm)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, StringResources.gwx(1031765991) + channel.ToString() + StringResources.gwx(1031765955) + NETClient.GetLastError());
                    }
                    return;
                }

                // SaveRealData is called only when no recording is flagged, and its boolean result
                // becomes the channel's channelEnabled flag.
                if (!channelEnabled[channel])
                {
                    channelEnabled[channel] = NETClient.SaveRealData(playHandles[channel], savePath);
                }

                if (!channelEnabled[channel])
                {
                    LogHelper.Error(channel.ToString() + StringResources.gwx(1031765938) + NETClient.GetLastError());
                }
                else
                {
                    LogHelper.Trace(i.ToString() + StringResources.gwx(1031766014));
                }
            }
        }
    }

    /// <summary>
    /// 实时码流数据回调
    /// </summary>
    public void SaveStreamData(int realHandle, uint dataType, IntPtr buffer, uint bufferSize, IntPtr user)
    {
        // An empty block is ignored. Otherwise the native buffer is copied into a managed array
        // and written to a fixed resource path with FileMode.Create, so each call replaces that
        // file with only the latest block.
        if (bufferSize > 0u)
        {
            byte[] data = new byte[(int)bufferSize];
            Marshal.Copy(buffer, data, 0, (int)bufferSize);
            FileStream stream = new FileStream(StringResources.gwx(1031765899), FileMode.Create);
            int length = (int)bufferSize;
            stream.Write(data, 0, length);
            stream.Close();
        }
    }

    /// <summary>
    /// 录像转码为H264
    /// </summary>
    public void TranscodeVideoFile(string sourcePath, string targetPath, string format)
    {
        try
        {
            // A blank source or target path returns without touching any file.
            if (BaseTypeExt.IsNullOrWhiteSpace(sourcePath) || BaseTypeExt.IsNullOrWhiteSpace(targetPath))
            {
                return;
            }

            sourcePath = Path.GetFullPath(sourcePath);
            targetPath = Path.GetFullPath(targetPath);
            // When the file checked here is missing, no conversion happens: the source is just
            // moved to the target and an error is logged.
            if (!File.Exists(StringResources.gwx(1031765616)))
            {
                File.Move(sourcePath, targetPath);
                LogHelper.Error(StringResources.gwx(1031765603));
                return;
            }

            // After FFMPEGHelper runs, the source is deleted if it still exists, so only the
            // target remains. Any exception is logged below.
            Weighing.Comm.FFMPEGHelper.TransCodeToH264(sourcePath, targetPath);
            if (File.Exists(sourcePath))
            {
                File.Delete(sourcePath);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031765580) + ex.Message);
        }
    }

    private void RequestGateOpen()
    {
        ExecuteSnapshotAsync(null, true);
    }

    /// <summary>
    /// Each of these readers returns the Checked state of one radio button. Pound type 5 reads
    /// autoRadio and type 6 reads cardRadio.
    /// </summary>
    public bool IsPoundType1Selected()
    {
        return firstModeRadio.Checked;
    }

    public bool IsPoundType2Selected()
    {
        return modeTwoRadio.Checked;
    }

    public bool IsPoundType3Selected()
    {
        return modeThreeRadio.Checked;
    }

    public bool IsPoundType4Selected()
    {
        return defaultModeRadio.Checked;
    }

    public bool IsPoundType6Selected()
    {
        return cardRadio.Checked;
    }

    public bool IsPoundType5Selected()
    {
        return autoRadio.Checked;
    }

    public bool IsWeighingModeOneSelected()
    {
        return inRadio.Checked;
    }

    public bool IsWeighingModeTwoSelected()
    {
        return outRadio.Checked;
    }

    /// <summary>
    /// In wins if both weighing-mode buttons were checked, and Auto is the result when neither is.
    /// </summary>
    public WeighingEnum GetWeighingMode()
    {
        if (IsWeighingModeOneSelected())
        {
            return WeighingEnum.In;
        }
        if (IsWeighingModeTwoSelected())
        {
            return WeighingEnum.Out;
        }
        return WeighingEnum.Auto;
    }

    /// <summary>
    /// Types 1 to 4 are tested in order and the first checked one wins. Types 5 and 6 are not
    /// tested, so with either of them selected the result is None.
    /// </summary>
    public PoundTypes GetPoundType()
    {
        PoundTypes poundType = PoundTypes.None;
        if (IsPoundType1Selected())
        {
            poundType = PoundTypes.Type1;
        }
        else if (IsPoundType2Selected())
        {
            poundType = PoundTypes.Type2;
        }
        else if (IsPoundType3Selected())
        {
            poundType = PoundTypes.Type3;
        }
        else if (IsPoundType4Selected())
        {
            poundType = PoundTypes.Type4;
        }
        return poundType;
    }

    /// <summary>
    /// The drop-down and reload handlers differ only in clearWhenEmpty, which is true only for
    /// reload.
    /// </summary>
    public void OnComboBoxDropDown(object sender, EventArgs e)
    {
        ComboBox combo = (ComboBox)sender;
        FillComboBoxItems(combo, false);
    }

    public void OnComboBoxReload(object sender, EventArgs e)
    {
        ComboBox combo = (ComboBox)sender;
        FillComboBoxItems(combo, true);
    }

    /// <summary>
    /// 根据输入内容过滤下拉项
    /// </summary>
    private void FillComboBoxItems(ComboBox combo, bool clearWhenEmpty)
    {
        // The context holds the combo box and its typed text, and its methods act as the
        // predicates in the LINQ calls below. A null sender ends the method right away.
        ComboBoxFillContext context = new ComboBoxFillContext();
        context.Combo = combo;
        if (context.Combo == null)
        {
            return;
        }

        context.Code = context.Combo.Text;
        // The field definition is the first cached one accepted by context.MatchesFieldName.
        // Without a match, or without a drop-down list, the box is left unchanged.
        FieldDefinitionModel field = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(new Func<FieldDefinitionModel, bool>(context.MatchesFieldName));
        if (field == null)
        {
            return;
        }

        List<DropDownListModel> items = field.DropDownList;
        if (items == null)
        {
            return;
        }

        // Tag receives the matched item's FieldName only when the text is non-empty and some item
        // passes MatchesCode; otherwise Tag is reset to null.
        DropDownListModel matched = items.FirstOrDefault(new Func<DropDownListModel, bool>(context.MatchesCode));
        if (matched != null && !string.IsNullOrEmpty(context.Code))
        {
            context.Combo.Tag = matched.FieldName;
        }
        else
        {
            context.Combo.Tag = null;
        }

        // The candidate texts are the items passing MatchesAnyText, turned into strings by the
        // cached DropDownLabelSelector delegate.
        string[] texts = items
            .Where(new Func<DropDownListModel, bool>(context.MatchesAnyText))
            .Select(DelegateCache.DropDownLabelSelector ?? (DelegateCache.DropDownLabelSelector = new Func<DropDownListModel, string>(DelegateCache.Instance.GetFieldName)))
            .ToArray();
        // With candidates, the list is replaced, the caret is moved to the end of the typed text
        // so typing can go on, and the cursor is reset.
        if (texts.Length != 0)
        {
            context.Combo.Items.Clear();
            context.Combo.Items.AddRange(texts);
            context.Combo.SelectionStart = context.Combo.Text.Length;
            Cursor = Cursors.Default;
            return;
        }

        // With no candidates, only the reload path also clears the text; both paths close the
        // drop-down.
        if (clearWhenEmpty)
        {
            context.Combo.Text = string.Empty;
        }
        context.Combo.DroppedDown = false;
    }

    /// <summary>
    /// Loading the box fills it the same way as opening its drop-down, without clearing the text.
    /// </summary>
    private void OnComboBoxLoad(object sender, EventArgs e)
    {
        OnComboBoxDropDown(sender, e);
    }

    /// <summary>
    /// 根据道闸状态开闸
    /// </summary>
    protected void CheckGateStatusAndOpen()
    {
        // Weighbridge_Clicked values 1 to 4 choose the tag array (3 uses CargoNames); any other
        // value keeps ChannelOneTags.
        string[] tags = ChannelOneTags;
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                tags = ChannelOneTags;
                break;
            case 2:
                tags = ChannelTwoTags;
                break;
            case 3:
                tags = CargoNames;
                break;
            case 4:
                tags = ChannelFourTags;
                break;
        }

        bool openFirst = false;
        bool openSecond = false;
        // With IsOverloadGateOpen the tag at index 3 is checked, otherwise index 1. IndexOf must
        // be greater than 0, so a marker at the very start of the tag does not count.
        int index = sysOptions.IsOverloadGateOpen ? 3 : 1;
        if (tags[index].IndexOf(StringResources.gwx(1031789873)) > 0)
        {
            openFirst = true;
            LogHelper.Trace(StringResources.gwx(1031765559));
        }
        if (tags[index].IndexOf(StringResources.gwx(1031786515)) > 0)
        {
            openSecond = true;
            LogHelper.Trace(StringResources.gwx(1031765524));
        }

        // Both gate flags are passed together to OpenGate, which receives false for any gate whose
        // marker was not found.
        OpenGate(openFirst, openSecond);

        // The message is a field text followed by one of two resource strings, chosen by the same
        // IsOverloadGateOpen option, and it is sent through StartBackgroundMessage.
        string prefix = GetFieldText(StringResources.gwx(1031676983));
        string message = string.Empty;
        if (!sysOptions.IsOverloadGateOpen)
        {
            message = prefix + StringResources.gwx(1031765749);
        }
        else
        {
            message = prefix + StringResources.gwx(1031765726);
        }
        StartBackgroundMessage(message);
    }

    /// <summary>
    /// 根据道闸状态及PLC信号开闸
    /// </summary>
    protected void OpenGateFromPlcSignals()
    {
        // Weighbridge_Clicked selects the tag array and the matching weighbridge object, and any
        // value outside 1 to 4 falls back to channel one.
        string[] tags = ChannelOneTags;
        Weighbridge.Weighbridge bridge = weighbridgeOne;
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                tags = ChannelOneTags;
                bridge = weighbridgeOne;
                break;
            case 2:
                tags = ChannelTwoTags;
                bridge = weighbridgeTwo;
                break;
            case 3:
                tags = CargoNames;
                bridge = weighbridgeThree;
                break;
            case 4:
                tags = ChannelFourTags;
                bridge = weighbridgeFour;
                break;
        }

        bool openFirst = false;
        bool openSecond = false;
        // Tag index 1 is always used here. As with the other gate method, IndexOf must be greater
        // than 0 for a match.
        if (tags[1].IndexOf(StringResources.gwx(1031789873)) > 0)
        {
            openFirst = true;
            LogHelper.Trace(StringResources.gwx(1031765693));
        }
        if (tags[1].IndexOf(StringResources.gwx(1031786515)) > 0)
        {
            openSecond = true;
            LogHelper.Trace(StringResources.gwx(1031765658));
        }
        // PLC signals can only add openings. Either the tag marker or the PLC signal is enough:
        // PlcSignal[0] opens the first gate and PlcSignal[1] the second.
        if (bridge.PlcSignal[0])
        {
            openFirst = true;
            LogHelper.Trace(StringResources.gwx(1031765371));
        }
        if (bridge.PlcSignal[1])
        {
            openSecond = true;
            LogHelper.Trace(StringResources.gwx(1031765338));
        }

        OpenGate(openFirst, openSecond);
    }
}
