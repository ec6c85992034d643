/*
 * Turns plate recognition results from two camera SDKs into saved images and per-lane queues of
 * plate numbers. ProcessCommAlarm_ITSPlate handles CHCNetSDK plate alarms directly, saving the
 * attached pictures and enqueuing valid plates. For ipcsdk cameras, SDK_OnPlate drops results for
 * closed slots and forwards the rest to On_plate. On_plate reads the extra result structure, posts
 * it to the UI thread through updatePlateInfo, and stores full and close-up pictures with
 * StorePic. ShowCount counts results and enqueues plates. Lanes are chosen by comparing the
 * reporting IP with the RecognitionCameraIP fields, and each queue entry holds plate, IP, color
 * and a sortable timestamp.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using NLog;

namespace Weighing
{
    public partial class Main : Form
    {
        // 相机车牌回调
        private void ProcessCommAlarm_ITSPlate(ref CHCNetSDK.NET_DVR_ALARMER pAlarmer, System.IntPtr pAlarmInfo, uint dwBufLen, System.IntPtr pUser)
        {
            Logger logger = LogManager.GetLogger("Trace_Nlog");
            //思路：通过不同的摄像头IP，区分不同的摄像头结果
            CHCNetSDK.NET_ITS_PLATE_RESULT struITSPlateResultInfo = new CHCNetSDK.NET_ITS_PLATE_RESULT();

            // 获取设备信息
            struITSPlateResultInfo = (CHCNetSDK.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(CHCNetSDK.NET_ITS_PLATE_RESULT));
            // The device IP arrives as a NUL-padded byte array, so trailing NULs are trimmed to
            // make it compare equal to the configured IP strings.
            string strIP = System.Text.Encoding.Default.GetString(pAlarmer.sDeviceIP).TrimEnd('\0');

            // 获取车牌号码
            string strPlate = Encoding.GetEncoding("GBK").GetString(struITSPlateResultInfo.struPlateInfo.sLicense).TrimEnd('\0').Substring(1);

            // The license is decoded as GBK, trailing NULs are trimmed and the first character is
            // dropped with Substring(1) before validation. carColor keeps the numeric color code
            // as text.
            string carColor = struITSPlateResultInfo.struPlateInfo.byColor.ToString();

            // 保存抓拍图片
            for (int i = 0; i < struITSPlateResultInfo.dwPicNum; i++)
            {
                // Each picture with data is written to picture_temp under PicturePath, named by
                // current time, plate and 1-based picture number, and then passed to
                // ImageToBase64. iFileNumber counts the files written.
                if (struITSPlateResultInfo.struPicInfo[i].dwDataLen != 0)
                {
                    // 1、创建保存图片文件夹
                    string sFilePath = PicturePath + "picture_temp";
                    if (!Directory.Exists(sFilePath))
                    {
                        _ = Directory.CreateDirectory(sFilePath);
                    }
                    // 2、记录计量时间和车牌图片地址
                    sFilePath = sFilePath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + strPlate + "_" + (i + 1).ToString() + "_plate" + ".jpg";

                    FileStream fs = new FileStream(sFilePath, FileMode.Create);
                    int iLen = (int)struITSPlateResultInfo.struPicInfo[i].dwDataLen;
                    byte[] by = new byte[iLen];
                    Marshal.Copy(struITSPlateResultInfo.struPicInfo[i].pBuffer, by, 0, iLen);
                    fs.Write(by, 0, iLen);
                    fs.Close();
                    iFileNumber = iFileNumber + 1;
                    ImageToBase64(sFilePath);
                }
            }

            // The pattern accepts 7-character plates: a province character or letter, a letter,
            // four letters or digits, then a letter, digit or one of the listed suffix characters.
            // For example, 京A12345 matches but 京a12345 does not.
            string patternstr = "^[京津沪渝冀豫云辽黑湘皖鲁新苏浙赣鄂桂甘晋蒙陕吉闽贵粤青藏川宁琼使领A-Z]{1}[A-Z]{1}[A-Z0-9]{4}[A-Z0-9挂学警港澳]{1}$";

            // The | operator evaluates both comparisons, so an IP configured for several lanes
            // feeds each of their queues. An entry is added only while the queue holds 5 or fewer,
            // so it can reach 6: at Count 5 one more is added, and at 6 it is refused. The trace
            // is written even for rejected plates.
            if (RecognitionCameraIP1_1 == strIP | RecognitionCameraIP1_2 == strIP)
            {
                if (car_number1.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strPlate, patternstr))
                {
                    car_number1.Enqueue(new string[] { strPlate, strIP, carColor, DateTime.Now.ToString("s") });
                }

                logger.Trace("1称台添加车号到队列 IP:" + strIP + "   车牌：" + strPlate);

            }

            if (RecognitionCameraIP2_1 == strIP | RecognitionCameraIP2_2 == strIP)
            {
                if (car_number2.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strPlate, patternstr))
                {
                    car_number2.Enqueue(new string[] { strPlate, strIP, carColor, DateTime.Now.ToString("s") });
                }
                logger.Trace("2称台添加车号到队列 IP:" + strIP + "   车牌：" + strPlate);
            }

            if (RecognitionCameraIP3_1 == strIP | RecognitionCameraIP3_2 == strIP)
            {
                if (car_number3.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strPlate, patternstr))
                {
                    car_number3.Enqueue(new string[] { strPlate, strIP, carColor, DateTime.Now.ToString("s") });
                }
                logger.Trace("3称台添加车号到队列 IP:" + strIP + "   车牌：" + strPlate);
            }

            if (RecognitionCameraIP4_1 == strIP | RecognitionCameraIP4_2 == strIP)
            {
                if (car_number4.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strPlate, patternstr))
                {
                    car_number4.Enqueue(new string[] { strPlate, strIP, carColor, DateTime.Now.ToString("s") });
                }
                logger.Trace("4称台添加车号到队列 IP:" + strIP + "   车牌：" + strPlate);
            }
        }

        //用于存储车牌图片
        public void StorePic(byte[] picData, string strIP, string strNumber, bool bIsPlate, UInt32 nCapTime, float[] fResFuture, string strLogName)
        {
            DateTime captureTime;
            // An nCapTime of 0 means use the current time. Otherwise it counts seconds from the
            // fixed base below, so 3600 yields one hour after that base.
            if (nCapTime == 0)
            {
                captureTime = DateTime.Now;
            }
            else
            {
                captureTime = System.DateTime.Parse("1970-01-01 08:00:00").AddSeconds(nCapTime);
            }
            // 1、创建保存图片文件夹
            string sFilePath = PicturePath + "picture_temp";

            if (!Directory.Exists(sFilePath))
            {
                _ = Directory.CreateDirectory(sFilePath);
            }
            // 2、记录计量时间和车牌图片地址
            sFilePath = sFilePath + "\\" + captureTime.ToString("yyyyMMddHHmmss") + "_" + strNumber + "_plate";
            //甄别是否车牌特写
            if (bIsPlate)
                sFilePath += "_plateCloseUp";
            // The resulting path shape is picture_temp\<time>_<number>_plate[_plateCloseUp].jpg.
            sFilePath += ".jpg";
            //处理同一车辆进入表示板，记录有两条车牌信息
            if (System.IO.File.Exists(sFilePath))
            {
                //当前目录已经存在，对文件重命名
                int index = 1;
                // When the name exists, suffixes _1 to _10 are tried and the first free one is
                // used. If all ten exist, the loop exits at index 11 holding the _10 path, and
                // FileMode.Create then overwrites that file.
                while (true)
                {
                    if (index > 10)
                    {
                        break;
                    }
                    sFilePath = PicturePath + "picture_temp" + "\\" + captureTime.ToString("yyyyMMddHHmmss") + "_" + strNumber + "_plate";
                    if (bIsPlate) { sFilePath += "_plateCloseUp"; }
                    sFilePath = sFilePath + "_" + index.ToString() + ".jpg";
                    if (!System.IO.File.Exists(sFilePath))
                    {
                        break;
                    }
                    index++;
                }
            }
            // Write failures are logged and shown in a message box rather than thrown to the
            // caller.
            try
            {
                //保存图片数据到当前目录下
                FileStream file = new FileStream(sFilePath, FileMode.Create, FileAccess.Write);

                BinaryWriter writer = new BinaryWriter(file);
                writer.Write(picData);
                writer.Close();
                file.Close();
                ImageToBase64(sFilePath);
            }
            catch (Exception ex)
            {
                Logger log = LogManager.GetLogger("Error_Nlog");
                log.Error("车号识别图片加密保存失败|" + ex.Message.ToString());
                _ = MessageBox.Show(ex.ToString());
            }
        }

        //ICE算法有返回结果车牌回调
        public void On_plate(
            string bstrIP, string bstrNumber, string bstrColor, IntPtr vPicData, System.UInt32 nPicLen, IntPtr vCloseUpPicData, System.UInt32 nCloseUpPicLen,
            Int16 nSpeed, Int16 nVehicleType, Int16 nReserved1, Int16 nReserved2,
            float fPlateConfidence, System.UInt32 nVehicleColor, System.UInt32 nPlateType, System.UInt32 nVehicleDir, System.UInt32 nAlarmType, System.UInt32 nCapTime, int index,
            System.UInt32 u32ResultHigh, System.UInt32 u32ResultLow)
        {
            if (m_bExit)
            {
                return;
            }
            //ICE_VDC_PICTRUE_INFO_S
            UInt64 u64Value = (((UInt64)u32ResultHigh) << 32) + u32ResultLow;
            // The extra result pointer arrives split into two 32-bit halves, which are joined into
            // one 64-bit address. For example, high 0x1 and low 0x2000 give 0x100002000.
            IntPtr lAddr = (IntPtr)u64Value;

            //结果判断，避免指针异常
            if (lAddr != IntPtr.Zero)
            {
                // The marshalled structs are kept in the vdcInfo and vbrResult fields, and the
                // picture-saving code below reads them again.
                vdcInfo = (ICE_VDC_PICTRUE_INFO_S)Marshal.PtrToStructure(lAddr, typeof(ICE_VDC_PICTRUE_INFO_S));

                if (vdcInfo.pstVbrResult != IntPtr.Zero)
                {
                    vbrResult = (ICE_VBR_RESULT_S)Marshal.PtrToStructure(vdcInfo.pstVbrResult, typeof(ICE_VBR_RESULT_S));

                    // An empty log name is replaced with 未知 before being posted.
                    if (vbrResult.szLogName.Length == 0)
                        vbrResult.szLogName = "未知";
                    // BeginInvoke posts updatePlateInfo to the form's thread without waiting, so
                    // the pictures below are saved on the calling thread while the UI update runs
                    // later.
                    BeginInvoke(updatePlateInfo, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType, nVehicleType, nVehicleDir, nCapTime, index, vbrResult.szLogName, vdcInfo.stPlateInfo.stPlateRect);
                }
                else
                    BeginInvoke(updatePlateInfo, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType, nVehicleType, nVehicleDir, nCapTime, index, "", vdcInfo.stPlateInfo.stPlateRect);
            }
            else
                BeginInvoke(updatePlateInfo, bstrIP, bstrNumber, bstrColor, nVehicleColor, nAlarmType, nVehicleType, nVehicleDir, nCapTime, index, "", null);




            // 打印车牌信息
            if (nPicLen != 0)
            {
                // The full scene picture is copied from native memory and saved as a non-close-up
                // image. The feature vector is passed only when a vehicle result was read.
                IntPtr tempPtr = vPicData;
                byte[] by = new byte[nPicLen];
                Marshal.Copy(tempPtr, by, 0, by.Length);
                if (vdcInfo.pstVbrResult != IntPtr.Zero)
                    StorePic(by, bstrIP, bstrNumber, false, nCapTime, vbrResult.fResFeature, vbrResult.szLogName);
                else
                    StorePic(by, bstrIP, bstrNumber, false, nCapTime, null, "");
            }
            if (nCloseUpPicLen != 0)
            {
                // The close-up picture is saved with the _plateCloseUp suffix.
                IntPtr tempPtr2 = vCloseUpPicData;
                byte[] by2 = new byte[nCloseUpPicLen];
                Marshal.Copy(tempPtr2, by2, 0, by2.Length);
                if (vdcInfo.pstVbrResult != IntPtr.Zero)
                    StorePic(by2, bstrIP, bstrNumber, true, nCapTime, null, vbrResult.szLogName);
                else
                    StorePic(by2, bstrIP, bstrNumber, true, nCapTime, null, "");
            }
        }

        //ICE算法结果回调
        public void SDK_OnPlate(
            System.IntPtr pvParam,  
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP, //相机IP
            [MarshalAs(UnmanagedType.LPStr), In] string pcNumber, //车牌号
            [MarshalAs(UnmanagedType.LPStr), In] string pcColor, //结果车牌颜色
            IntPtr pcPicData, System.UInt32 u32PicLen,
            IntPtr pcCloseUpPicData, System.UInt32 u32CloseUpPicLen,
            Int16 nSpeed, Int16 nVehicleType, Int16 nReserved1, Int16 nReserved2,
            float fPlateConfidence, System.UInt32 u32VehicleColor, System.UInt32 u32PlateType, System.UInt32 u32VehicleDir, System.UInt32 u32AlarmType, System.UInt32 u32SerialNum,
            System.UInt32 uCapTime,
            System.UInt32 u32ResultHigh, System.UInt32 u32ResultLow)
        {
            // pvParam is the slot index given when the plate callback was registered. Results are
            // dropped during shutdown or after CameraDisarm marks the slot closed.
            int index = (int)pvParam;
            if (m_bExit || bClose[index])
            {
                return;
            }

            // 0 is passed as the capture time instead of uCapTime, so StorePic names the files by
            // the current time.
            On_plate(pcIP, pcNumber, pcColor, pcPicData, u32PicLen, pcCloseUpPicData, u32CloseUpPicLen, nSpeed, nVehicleType, nReserved1, nReserved2, fPlateConfidence, u32VehicleColor, u32PlateType, u32VehicleDir, u32AlarmType, 0, index, u32ResultHigh, u32ResultLow);
        }

        //通知主线程更新信息到界面显示
        public void ShowCount(string strIP, string strNum, string strColor, UInt32 nVehicleColor, UInt32 nAlarmType, Int16 nVehiclType, UInt32 nVehicleDir, UInt32 nCapTime, int index, string strLogName, ICE_RECT_S stRect)
        {
            // Results are counted only for slots that still have an open device and whose nCapTime
            // is 0.
            if (pUid[index] != IntPtr.Zero)
            {
                if (nCapTime == 0)
                {
                    count[index]++;
                    totalCount++;
                    string strInfo = totalCount.ToString() + ". " +
                    strIP + " " +
                                   strNum + " " +
                                   strColor + " ";


                    // Without a log name, the older color table is indexed directly; with one, the
                    // newer table is indexed one higher. For example, nVehicleColor 2 reads
                    // strVehicleColor_old[2] or strVehicleColor[3].
                    if (strLogName.Length == 0)
                    {

                        strInfo += strVehicleColor_old[nVehicleColor];
                    }
                    else
                    {
                        strInfo += strVehicleColor[nVehicleColor + 1];
                    }
                    if (strInfo == null)
                    {
                        return;
                    }
                    string patternstr = "^[京津沪渝冀豫云辽黑湘皖鲁新苏浙赣鄂桂甘晋蒙陕吉闽贵粤青藏川宁琼使领A-Z]{1}[A-Z]{1}[A-Z0-9]{4}[A-Z0-9挂学警港澳]{1}$";

                    if (RecognitionCameraIP1_1 == strIP | RecognitionCameraIP1_2 == strIP)
                    {
                        // && binds tighter than ||, so the test is (Count <= 5 && valid) || 无牌车.
                        // An unplated-vehicle marker is therefore enqueued even when the queue
                        // already holds more than 5.
                        if (car_number1.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strNum, patternstr) || strNum == "无牌车")
                        {
                            car_number1.Enqueue(new string[] { strNum, strIP, strColor, DateTime.Now.ToString("s") });
                        }
                    }

                    if (RecognitionCameraIP2_1 == strIP | RecognitionCameraIP2_2 == strIP)
                    {
                        if (car_number2.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strNum, patternstr) || strNum == "无牌车")
                        {
                            car_number2.Enqueue(new string[] { strNum, strIP, strColor, DateTime.Now.ToString("s") });
                        }

                    }

                    if (RecognitionCameraIP3_1 == strIP | RecognitionCameraIP3_2 == strIP)
                    {
                        if (car_number3.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strNum, patternstr) || strNum == "无牌车")
                        {
                            car_number3.Enqueue(new string[] { strNum, strIP, strColor, DateTime.Now.ToString("s") });
                        }

                    }
                    if (RecognitionCameraIP4_1 == strIP | RecognitionCameraIP4_2 == strIP)
                    {
                        if (car_number4.Count <= 5 && System.Text.RegularExpressions.Regex.IsMatch(strNum, patternstr) || strNum == "无牌车")
                        {
                            car_number4.Enqueue(new string[] { strNum, strIP, strColor, DateTime.Now.ToString("s") });
                        }

                    }
                }
            }
        }
    }
}
