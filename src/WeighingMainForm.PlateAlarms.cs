/*
 * Turns license-plate results from network cameras, remote-card reads and face-recognition pins
 * into CarInfo data for the weighing flow. The CHCNetSDK callbacks marshal the native result
 * struct, decode the plate text and write each non-empty picture buffer to a path from
 * FileNaming.BuildRecordPath, numbered by the camera's position. They then route the plate by the
 * sending device's IP, either to one of four lanes through SendToLaneAsync or into one of four
 * capped string-array queues. HandleCarArrival and HandleFacePin first compare the chosen
 * weighbridge's instrument weight with per-bridge thresholds. Only then do they attach a CarInfo
 * to the WeighingSession passed by ref, creating the session when it is null. The Update* helpers
 * replace the session's CarInfo, and the Query* helpers look up a plate from the newest matching
 * weight_information row.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using System.Data;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Weighing;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.DB;
using Weighing.Entity;
using Weighbridge;
using static Weighing.CHCNetSDK;
using Weighing.BLL;

using System.Linq.Expressions;

using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.InteropServices;
using NLog;
using System.Diagnostics;
using LogHelper = Weighing.LogHelper;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Callback for a NET_DVR_PLATE_RESULT alarm. pAlarmInfo_V30 is read as that struct, while
    /// dwBufLen and pUser are not read. It saves up to three pictures, then dispatches the plate by
    /// the device IP to lanes, queues and, optionally, the axle-meter background work.
    /// </summary>
    private void OnPlateAlarm(ref CHCNetSDK.NET_DVR_ALARMER lStruAlarmer, IntPtr pAlarmInfo_V30, uint dwBufLen, IntPtr pUser)
    {
        // The device IP arrives as a fixed-size byte array padded with NULs. Trimming them lets
        // the string compare equal to the configured lane and queue IPs below.
        string ipa = System.Text.Encoding.Default.GetString(lStruAlarmer.sDeviceIP).TrimEnd('\0');
        CHCNetSDK.NET_DVR_PLATE_RESULT struPlateInfo = (CHCNetSDK.NET_DVR_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo_V30, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT));
        // The plate is decoded as GB2312, trailing NULs are removed, and then the first decoded
        // character is always dropped. OnItsPlateResult makes that drop depend on AreaCode.
        string strLicense = System.Text.Encoding.GetEncoding("GB2312").GetString(struPlateInfo.struPlateInfo.sLicense).TrimEnd('\0').Substring(1);
        string pr = CHCNetSDK.GetPlateColor(struPlateInfo.struPlateInfo.byColor);
        CHCNetSDK.NET_DVR_VEHICLE_INFO car = struPlateInfo.struVehicleInfo;

        string pp = CHCNetSDK.GetVehicleColor(car.byColor);
        string cx = CHCNetSDK.GetVehicleType(car.byVehicleType);
        // The scene picture in pBuffer1 is saved only when byResultType is 1 and its length is
        // non-zero. The close-up and far-car pictures below depend only on their own lengths. Each
        // buffer is copied from unmanaged memory into a managed array of exactly the reported
        // length before it is written.
        if (struPlateInfo.byResultType == 1 && struPlateInfo.dwPicLen != 0)
        {
            // cameraOrder is 1 to 8 for a configured lane camera and -1 for any other IP. This
            // callback passes it to the path builder without testing it, unlike OnItsPlateResult.
            int cameraOrder = GetCameraIndex(ipa);
            string path = FileNaming.BuildRecordPath(CaptureKind.Plate, cameraOrder, ShotKind.CloseShot, EntryDirection.HK, strLicense, false);
            // FileMode.Create replaces any file already at the built path.
            FileStream FS = new FileStream(path, FileMode.Create);
            int iLen = (int)struPlateInfo.dwPicLen;
            byte[] by = new byte[iLen];
            Marshal.Copy(struPlateInfo.pBuffer1, by, 0, iLen);
            FS.Write(by, 0, iLen);
            FS.Close();
            Weighing.StaticClass.ImageToBase64(path, true);
        }
        // The plate close-up comes from pBuffer2, is sized by dwPicPlateLen and is filed as
        // ShotKind.CloseUp.
        if (struPlateInfo.dwPicPlateLen != 0)
        {

            int cameraOrder = GetCameraIndex(ipa);
            string path = FileNaming.BuildRecordPath(CaptureKind.Plate, cameraOrder, ShotKind.CloseUp, EntryDirection.HK, strLicense, false);
            FileStream FS = new FileStream(path, FileMode.Create);
            int iLen = (int)struPlateInfo.dwPicPlateLen;
            byte[] by = new byte[iLen];
            Marshal.Copy(struPlateInfo.pBuffer2, by, 0, iLen);
            FS.Write(by, 0, iLen);
            FS.Close();
            Weighing.StaticClass.ImageToBase64(path, true);
        }
        // The far-car picture comes from pBuffer5, is sized by dwFarCarPicLen and is filed as
        // ShotKind.Panoramic.
        if (struPlateInfo.dwFarCarPicLen != 0)
        {
            int cameraOrder = GetCameraIndex(ipa);
            string path = FileNaming.BuildRecordPath(CaptureKind.Plate, cameraOrder, ShotKind.Panoramic, EntryDirection.HK, strLicense, false);
            FileStream FS = new FileStream(path, FileMode.Create);
            int iLen = (int)struPlateInfo.dwFarCarPicLen;
            byte[] by = new byte[iLen];
            Marshal.Copy(struPlateInfo.pBuffer5, by, 0, iLen);
            FS.Write(by, 0, iLen);
            FS.Close();
            Weighing.StaticClass.ImageToBase64(path, true);
        }

        // Matching is computed once per event. The third argument is an empty string when
        // FilterCarNumber is on and "-" when it is off. A plate that fails the match still has its
        // pictures saved above but is neither sent to a lane nor queued.
        bool plateMatch = Weighing.Comm.PlateUtils.IsPlateMatch(strLicense, sysOptions.AreaCode, sysOptions.FilterCarNumber ? string.Empty : "-");
        // Each lane has two camera IPs, A and B. The four lane checks are separate ifs rather than
        // else-ifs, so an IP configured on two lanes is sent to both. The three dimension
        // arguments are 0 because this struct carries no size data.
        if (Lane1CameraIpA == ipa || Lane1CameraIpB == ipa)
        {
            if (plateMatch)
            {
                SendToLaneAsync(1, CarContextOne, strLicense, ipa, pr, 0, 0, 0, pp, cx);
            }
        }
        if (Lane2CameraIpA == ipa || Lane2CameraIpB == ipa)
        {
            if (plateMatch)
            {
                SendToLaneAsync(2, CarContextTwo, strLicense, ipa, pr, 0, 0, 0, pp, cx);
            }
        }
        if (Lane3CameraIpA == ipa || Lane3CameraIpB == ipa)
        {
            if (plateMatch)
            {
                SendToLaneAsync(3, CarContextThree, strLicense, ipa, pr, 0, 0, 0, pp, cx);
            }
        }
        if (Lane4CameraIpA == ipa || Lane4CameraIpB == ipa)
        {
            if (plateMatch)
            {
                SendToLaneAsync(4, CarContextFour, strLicense, ipa, pr, 0, 0, 0, pp, cx);
            }
        }

        // The second routing table pairs eight IPs into four queues. Because Count <= 5 is tested
        // before the enqueue, a queue can reach six entries: at Count 5 one more is added, and at
        // 6 the plate is dropped. Each entry is {plate, IP, plate colour, local time as
        // yyyyMMddHHmmss}, for example a 14-digit stamp.
        if (CurrentOperator == ipa || CurrentGoods == ipa)
        {
            if (ErrorPackets.Count <= 5 & plateMatch)
                ErrorPackets.Enqueue(new string[] { strLicense, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
        }
        if (CurrentVehicle == ipa || CurrentDriver == ipa)
        {
            if (AckPackets.Count <= 5 & plateMatch)
                AckPackets.Enqueue(new string[] { strLicense, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
        }

        if (CurrentCustomer == ipa || CurrentTicket == ipa)
        {
            if (CommandPackets.Count <= 5 & plateMatch)
                CommandPackets.Enqueue(new string[] { strLicense, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
        }

        if (CurrentRecord == ipa || CurrentNote == ipa)
        {
            if (GateFourQueue.Count <= 5 & plateMatch)
                GateFourQueue.Enqueue(new string[] { strLicense, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
        }
        // This step runs for every decoded plate when IsAxleMeter is on. It is not gated by
        // plateMatch or by which camera sent the event.
        if (sysOptions.IsAxleMeter)
        {
            StartBackgroundWork(null, strLicense, false);
        }
    }

    /// <summary>
    /// Callback for the V50 result. Its pictures come as an array of NET_ITS_PICTURE_INFO, and its
    /// weight-result part supplies vehicle dimensions that are forwarded to the lanes. It routes
    /// only to lanes, never to the four queues.
    /// </summary>
    private void OnPlateAlarmV50(ref CHCNetSDK.NET_DVR_ALARMER lStruAlarmer, IntPtr pAlarmInfo_V30, uint dwBufLen, IntPtr pUser)
    {
        CHCNetSDK.NET_DVR_PLATE_RESULT_V50 struPlateInfoV50 = new CHCNetSDK.NET_DVR_PLATE_RESULT_V50();
        Marshal.SizeOf(struPlateInfoV50);
        struPlateInfoV50 = (CHCNetSDK.NET_DVR_PLATE_RESULT_V50)Marshal.PtrToStructure(pAlarmInfo_V30, typeof(CHCNetSDK.NET_DVR_PLATE_RESULT_V50));

        // The IP is decoded as UTF-8 here and with Encoding.Default in the other callbacks. For a
        // dotted address in ASCII both give the same string, so the lane comparisons still hold.
        string ipa = System.Text.Encoding.UTF8.GetString(lStruAlarmer.sDeviceIP).TrimEnd('\0');
        string strLicense = System.Text.Encoding.GetEncoding("GB2312").GetString(struPlateInfoV50.struPlateInfo.sLicense).TrimEnd('\0').Substring(1);
        // The plate colour is passed as the raw byColor number in text form. The other two
        // callbacks map it through GetPlateColor, so lanes receive a different form from this
        // path.
        string pr = struPlateInfoV50.struPlateInfo.byColor.ToString();
        // length holds dwHeight and width holds dwLength. They are passed to SendToLaneAsync in
        // the order (width, carWidth, length), which is (dwLength, dwWidth, dwHeight).
        uint length = struPlateInfoV50.struWeightResult.dwHeight;// 车辆高度
        uint width = struPlateInfoV50.struWeightResult.dwLength;// 车辆长度
        uint carWidth = struPlateInfoV50.struWeightResult.dwWidth;// 车辆宽度
        CHCNetSDK.NET_DVR_VEHICLE_INFO car = struPlateInfoV50.struVehicleInfo;

        string pp = CHCNetSDK.GetVehicleColor(car.byColor);
        string cx = CHCNetSDK.GetVehicleType(car.byVehicleType);
        string strFileName;
        // The loop runs over the whole struPicInfo array rather than a reported picture count.
        // Empty slots are skipped by the length test inside the loop.
        uint dwUploadAllPicNum = (uint)struPlateInfoV50.struPicInfo.Length;
        // The camera position is looked up once per event. It is -1 when the IP is not a lane
        // camera, and it is used unchecked in every path below.
        int cameraOrder = GetCameraIndex(ipa);
        for (int i = 0; i < dwUploadAllPicNum; i++)
        {
            CHCNetSDK.NET_ITS_PICTURE_INFO pictureInfoV50 = struPlateInfoV50.struPicInfo[i];
            int iLen = (int)pictureInfoV50.dwDataLen;
            if (iLen < 1)//没有图片就不用抓拍了
                continue;
            // A picture of byType 0 is filed as the close-up. Every other type is filed as
            // panoramic.
            if (pictureInfoV50.byType == 0)
                strFileName = FileNaming.BuildRecordPath(CaptureKind.Plate, cameraOrder, ShotKind.CloseUp, EntryDirection.HK, strLicense, false);
            else
                strFileName = FileNaming.BuildRecordPath(CaptureKind.Plate, cameraOrder, ShotKind.Panoramic, EntryDirection.HK, strLicense, false);

            FileStream fs = new FileStream(strFileName, FileMode.Create);
            byte[] data = new byte[iLen];
            Marshal.Copy(pictureInfoV50.pBuffer, data, 0, iLen);
            fs.Write(data, 0, iLen);
            fs.Close();

            Weighing.StaticClass.ImageToBase64(strFileName, true);
        }


        // Unlike the other callbacks, a plate reading exactly "无车牌" is dispatched even when
        // IsPlateMatch rejects it. The dimensions from this struct are forwarded as well.
        bool plateMatch = Weighing.Comm.PlateUtils.IsPlateMatch(strLicense, sysOptions.AreaCode, sysOptions.FilterCarNumber ? string.Empty : "-");
        if (Lane1CameraIpA == ipa || Lane1CameraIpB == ipa)
        {
            if (plateMatch || strLicense == "无车牌")
            {
                SendToLaneAsync(1, CarContextOne, strLicense, ipa, pr, width, carWidth, length, pp, cx);

            }
        }

        if (Lane2CameraIpA == ipa || Lane2CameraIpB == ipa)
        {
            if (plateMatch || strLicense == "无车牌")
            {

                SendToLaneAsync(2, CarContextTwo, strLicense, ipa, pr, width, carWidth, length, pp, cx);

            }
        }
        if (Lane3CameraIpA == ipa || Lane3CameraIpB == ipa)
        {
            if (plateMatch || strLicense == "无车牌")
            {

                SendToLaneAsync(3, CarContextThree, strLicense, ipa, pr, width, carWidth, length, pp, cx);

            }
        }
        if (Lane4CameraIpA == ipa || Lane4CameraIpB == ipa)
        {
            if (plateMatch || strLicense == "无车牌")
            {

                SendToLaneAsync(4, CarContextFour, strLicense, ipa, pr, width, carWidth, length, pp, cx);

            }
        }
    }

    /// <summary>
    /// Handles a remote-card read. orderTollgate is not read: the weighbridge, thresholds and slot
    /// come from weighParams.Weighbridge_Clicked. The steps run in order: a weight/PLC gate, a
    /// preset lookup for the card, a repeated-read confirmation, FixedInOut order checks, and
    /// finally storing data.CarInfo. Each rejection returns early.
    /// </summary>
    public void HandleCarArrival(int orderTollgate, ref WeighingSession data, string remoteCardNumber, string ip)
    {
        NLog.Logger logger;
        Weighbridge.Weighbridge weighbridge;
        float moreThan = 0f;
        float lessThan = 0f;
        int slot = 0;
        // The values 2, 3 and 4 pick the matching bridge and thresholds, with ActiveChannel,
        // ActiveSlot and ActiveRelay as the slot. Any other value, including 1, falls back to
        // bridge one and ActiveCarSlot. The slot is tested later as slot < 1 in the empty-scale
        // gate and as slot < 2 for re-reading a card.
        switch (weighParams.Weighbridge_Clicked)
        {
            case 2:
                weighbridge = weighbridgeTwo;
                moreThan = weighParams.Morethan2;
                lessThan = weighParams.Lessthan2;
                slot = ActiveChannel;
                break;
            case 3:
                weighbridge = weighbridgeThree;
                moreThan = weighParams.Morethan3;
                lessThan = weighParams.Lessthan3;
                slot = ActiveSlot;
                break;
            case 4:
                weighbridge = weighbridgeFour;
                moreThan = weighParams.Morethan4;
                lessThan = weighParams.Lessthan4;
                slot = ActiveRelay;
                break;
            default:
                weighbridge = weighbridgeOne;
                moreThan = weighParams.Morethan1;
                lessThan = weighParams.Lessthan1;
                slot = ActiveCarSlot;
                break;
        }
        logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        // When the first instrument string does not parse, weight stays 0. For example, "abc" with
        // lessThan 0.5 gives 0 <= 0.5, so the empty-scale condition can still pass.
        float.TryParse(weighbridge.InstrumentSignal[0], out var weight);
        if (data == null)
        {
            data = new WeighingSession();
        }
        logger.Trace(string.Format(StringResources.gwx(1031758617), weighbridge.PlcSignal[0].ToString(), weighbridge.PlcSignal[1].ToString(), ip));
        bool accepted = false;
        // With ReadCardOnSignal on, two things must both hold. First, the weight condition: above
        // moreThan when GetCarNumAfterStable is on, or at most lessThan with slot < 1 when it is
        // off. Second, PLC input 0 must be set for one configured IP, or input 1 for another.
        // Otherwise FixedInOut alone accepts, or else the same weight condition without the PLC
        // test. Example: stable-read off, lessThan 0.2, weight 0.1 is accepted with slot 0 but
        // rejected with slot 1.
        if (sysOptions.ReadCardOnSignal)
        {
            if ((weight > moreThan && sysOptions.GetCarNumAfterStable || weight <= lessThan && !sysOptions.GetCarNumAfterStable && slot < 1)
                && (weighbridge.PlcSignal[0] && ip == StringResources.gwx(1031709718) || weighbridge.PlcSignal[1] && ip == StringResources.gwx(1031787125)))
            {
                logger.Trace(StringResources.gwx(1031758760));
                accepted = true;
            }
        }
        else if (sysOptions.FixedInOut || (weight <= lessThan && !sysOptions.GetCarNumAfterStable && slot < 1 || weight > moreThan && sysOptions.GetCarNumAfterStable))
        {
            logger.Trace(string.Format(StringResources.gwx(1031758433), weight, lessThan));
            accepted = true;
        }
        else
        {
            logger.Trace(string.Format(StringResources.gwx(1031758372), weight, moreThan, remoteCardNumber));
        }
        if (!accepted)
            return;

        // Lookup proceeds when the session has no card yet, when slot < 2, or when FixedInOut is
        // on. When slot is 2 or more and a card is already recorded, the new read is only logged
        // in the else branch.
        if (data.CarInfo == null || string.IsNullOrEmpty(data.CarInfo.RemoteCardNumber) || slot < 2 || sysOptions.FixedInOut)
        {
            PresetInfoBLL presetBll = new PresetInfoBLL(PresetType.RemoteCard);
            // The preset matches when Field1 contains the card number as a substring, so a short
            // card number can match a longer stored value. Field2 of the preset supplies the
            // plate.
            PresetInfoEntity preset = presetBll.Get(p => p.Field1.Contains(remoteCardNumber));
            string carNumber = preset?.Field2;
            if (preset == null)
            {
                // lastAlarm limits the screen, voice and LED messages to one per five seconds,
                // shared by both rejection cases, while the trace log and the return happen on
                // every read. Example: reads at 0 s, 3 s and 6 s show messages at 0 s and at 6 s,
                // because 0 + 5 < 6.
                if (lastAlarm.AddSeconds(5d) < DateTime.Now)
                {
                    lastAlarm = DateTime.Now;
                    ShowMsg(StringResources.gwx(1031771612) + remoteCardNumber + StringResources.gwx(1031758549));
                    messageQueue.Enqueue(StringResources.gwx(1031758522));
                    LedDisplay(StringResources.gwx(1031771612) + remoteCardNumber + StringResources.gwx(1031758503), StringResources.gwx(1031758480), string.Empty, string.Empty);
                }
                logger.Trace(StringResources.gwx(1031758465) + remoteCardNumber);
                return;
            }
            // A preset whose Field11 equals the configured resource string is refused with its own
            // message. The comparison is ordinal and exact.
            if (preset.Field11 == StringResources.gwx(1031699317))
            {
                if (lastAlarm.AddSeconds(5d) < DateTime.Now)
                {
                    lastAlarm = DateTime.Now;
                    ShowMsg(StringResources.gwx(1031758178) + preset.Field5 + StringResources.gwx(1031758161) + preset.Field1 + StringResources.gwx(1031758158));
                    messageQueue.Enqueue(StringResources.gwx(1031758125));
                    LedDisplay(StringResources.gwx(1031758088), StringResources.gwx(1031794707), string.Empty, string.Empty);
                }
                logger.Trace(StringResources.gwx(1031698687) + remoteCardNumber + StringResources.gwx(1031758329));
                return;
            }
            logger.Trace(StringResources.gwx(1031758306) + remoteCardNumber + StringResources.gwx(1031758267));
            CarInfo carInfo = CreateRemoteCarInfo(remoteCardNumber, ip);
            carInfo.CarNumber = preset.Field2;
            // The card's plate is shown at once only in stable-read or FixedInOut mode.
            if (sysOptions.GetCarNumAfterStable || sysOptions.FixedInOut)
            {
                ShowCarInfo(carInfo);
            }
            // In dual-reader mode, the same card must be read carsPerWeigh times before the flow
            // continues, and the list is created lazily. Example with carsPerWeigh 3: reads A, A
            // return with counts 1 and 2, and a third A reaches 3, clears the list and goes on.
            // Reads A then B clear the list on B, because 1 < 2 and the last card differs.
            if (!sysOptions.SingleCardReaderMode && !sysOptions.FixedInOut)
            {
                if (data.RecognitionResultList == null)
                {
                    data.RecognitionResultList = new List<CarInfo>();
                }
                List<CarInfo> results = data.RecognitionResultList;
                if (results.Count > 0 && results.Count < carsPerWeigh - 1 && results[results.Count - 1].RemoteCardNumber != remoteCardNumber)
                {
                    logger.Trace(StringResources.gwx(1031758250));
                    results.Clear();
                    return;
                }
                results.Add(carInfo);
                logger.Trace(StringResources.gwx(1031758229) + remoteCardNumber + StringResources.gwx(1031758212) + results.Count.ToString() + StringResources.gwx(1031757939));
                if (results.Count < carsPerWeigh)
                {
                    logger.Trace(string.Format(StringResources.gwx(1031757930), carsPerWeigh));
                    return;
                }
                results.Clear();
                logger.Trace(string.Format(StringResources.gwx(1031757893), carsPerWeigh));
            }
            // Both FixedInOut rejections depend on whether an incomplete order exists for the
            // preset plate. With IsInOut on, an open order rejects the card; with IsInOut off, the
            // absence of one rejects it. Either way ActiveCarSlot is set to 4 and a StatusFlags
            // entry to true, whichever bridge is selected, and data.CarInfo is left unchanged.
            if (sysOptions.FixedInOut)
            {
                bool hasOpenOrder = Weighing.BLL.weight_informationBLL.Instance.ExistsIncompletedOrder(carNumber);
                if ((sysOptions.FixedInOut && sysOptions.IsInOut) & hasOpenOrder)
                {
                    ShowMsg(StringResources.gwx(1031757824));
                    messageQueue.Enqueue(StringResources.gwx(1031757824));
                    LedDisplay(StringResources.gwx(1031758043), StringResources.gwx(1031758038), StringResources.gwx(1031758023), StringResources.gwx(1031794707));
                    logger.Trace(StringResources.gwx(1031758002) + remoteCardNumber);
                    ActiveCarSlot = 4;
                    StatusFlags[StringResources.gwx(1031788917)] = true;
                    return;
                }
                if (sysOptions.FixedInOut && !sysOptions.IsInOut && !hasOpenOrder)
                {
                    ShowMsg(carNumber + StringResources.gwx(1031757973));
                    messageQueue.Enqueue(StringResources.gwx(1031757973));
                    LedDisplay(carNumber, StringResources.gwx(1031761778), StringResources.gwx(1031761761), StringResources.gwx(1031794707));
                    logger.Trace(StringResources.gwx(1031761758) + remoteCardNumber);
                    ActiveCarSlot = 4;
                    StatusFlags[StringResources.gwx(1031788917)] = true;
                    return;
                }
            }
            logger.Trace(StringResources.gwx(1031758306) + remoteCardNumber + StringResources.gwx(1031758267));
            // This is the only point where the card's CarInfo is stored on the session. Every
            // earlier rejection leaves the previous value in place.
            data.CarInfo = carInfo;
            if (sysOptions.FixedInOut && sysOptions.IsInOut)
            {
                ShowMessageThrottled(StringResources.gwx(1031792653), 15, new string[] { StringResources.gwx(1031792894) });
                return;
            }
        }
        else
        {
            // A card is already held and the slot is 2 or more, so the read is only logged.
            logger.Trace(StringResources.gwx(1031761725) + remoteCardNumber + StringResources.gwx(1031761708));
        }
    }

    /// <summary>
    /// Handles a face-recognition pin. Unlike HandleCarArrival, it picks the bridge and the
    /// Morethan threshold from orderTollgate. The pin is copied onto an existing CarInfo before the
    /// weight gate, so it is recorded even when the gate later returns.
    /// </summary>
    public void HandleFacePin(int orderTollgate, ref WeighingSession data, string faceRecognitionPin)
    {
        float threshold = 0;
        Weighbridge.Weighbridge weighbridge;
        switch (orderTollgate)
        {
            case 2:
                weighbridge = weighbridgeTwo;
                threshold = weighParams.Morethan2;
                break;
            case 3:
                weighbridge = weighbridgeThree;
                threshold = weighParams.Morethan3;
                break;
            case 4:
                weighbridge = weighbridgeFour;
                threshold = weighParams.Morethan4;
                break;
            default:
                weighbridge = weighbridgeOne;
                threshold = weighParams.Morethan1;
                break;
        }
        NLog.Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        float.TryParse(weighbridge.InstrumentSignal[0], out var result);
        if (data == null)
        {
            data = new WeighingSession();
        }
        else if (data.CarInfo != null)
        {
            data.CarInfo.FaceFaceRecognitionPin = faceRecognitionPin;
        }
        // The method continues when the weight is below the threshold or when stable-read is on.
        // Example: with a threshold of 0.5, a weight of 0.3 continues, while 0.8 with stable-read
        // off returns.
        if (!(result < threshold) && !sysOptions.GetCarNumAfterStable)
        {
            return;
        }
        // A face-based CarInfo is created only when the session has none. Pending recognition
        // reads are cleared first, so a new face starts a fresh confirmation sequence.
        if (data.CarInfo == null)
        {
            logger.Trace(StringResources.gwx(1031761913) + faceRecognitionPin + StringResources.gwx(1031758267));
            CarInfo carInfo = CreateFaceCarInfo(faceRecognitionPin);
            data.RecognitionResultList.Clear();
            if (carInfo != null)
            {
                data.CarInfo = carInfo;
            }
        }
    }

    /// <summary>
    /// Every '-' is removed from the plate, so "AB-123" is stored as "AB123". Each result is
    /// stamped with the current time and marked IsNewPlate.
    /// </summary>
    private CarInfo BuildPlateCarInfo(string license, string ip, string plateColor, uint carLength, uint carWidth, uint carHeight, string vehicleColor, string carType)
    {
        license = license.Replace("-", string.Empty);
        return new CarInfo
        {
            CarNumber = license,
            Ip = ip,
            PlateColor = plateColor,
            CarLength = carLength,
            CarWidth = carWidth,
            CarHeight = carHeight,
            VehicleColor = vehicleColor,
            CarType = carType,
            CreateDate = DateTime.Now,
            IsNewPlate = true,
        };
    }

    /// <summary>
    /// A card-based CarInfo has no plate; callers fill CarNumber afterwards when they have one.
    /// </summary>
    private CarInfo CreateRemoteCarInfo(string remoteCardNumber, string ip)
    {
        return new CarInfo
        {
            RemoteCardNumber = remoteCardNumber,
            Ip = ip,
            IsNewPlate = true
        };
    }

    private CarInfo CreateFaceCarInfo(string faceFaceRecognitionPin)
    {
        return new CarInfo
        {
            FaceFaceRecognitionPin = faceFaceRecognitionPin,
            IsNewPlate = true,
        };
    }

    /// <summary>
    /// Returns the plate from the newest weight_information row for the card whose Field3 is null
    /// or '0', and an empty string when no row matches. A null card is treated as empty. Each
    /// single quote is doubled so the value stays one SQL string literal, for example O'B becomes
    /// O''B.
    /// </summary>
    private string QueryCarNumber(string remoteCardNumber)
    {
        string safeCardNumber = (remoteCardNumber ?? string.Empty).Replace("'", "''");
        string sql = $"select RemoteCardNumber,CarNumber,NVR from weight_information where isnull(RemoteCardNumber,'') = '{safeCardNumber}' and isnull(Field3,'0') = '0'  order by CreateDate desc";
        DataTable dataTable = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql);
        string carNumber = string.Empty;
        if (dataTable.Rows.Count > 0)
        {
            carNumber = dataTable.Rows[0].Field<string>(StringResources.gwx(1031704834));
        }
        return carNumber;
    }

    private string QueryPresetCarNumber(string faceFaceRecognitionPin)
    {
        string safePin = (faceFaceRecognitionPin ?? string.Empty).Replace("'", "''");
        // The selected columns come from the recognizer's PresetTable. The cast throws
        // InvalidCastException when FaceRecognizer is not a FaceRecognition_ZK. The plate is read
        // from the same resource-named column as in QueryCarNumber.
        string sql = $"select {((FaceRecognition_ZK)FaceRecognizer).PresetTable} from weight_information where isnull(FaceFaceRecognitionPin,'') = '{safePin}'  and isnull(Field3,'0') = '0'  order by CreateDate desc";
        DataTable dataTable = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql);
        string carNumber = string.Empty;
        if (dataTable.Rows.Count > 0)
        {
            carNumber = dataTable.Rows[0].Field<string>(StringResources.gwx(1031704834));
        }
        return carNumber;
    }

    /// <summary>
    /// Takes effect only when GetCarNumAfterStable is off. When the session has no CarInfo, it
    /// clears the pending reads and stores the plate-based info. Otherwise it replaces the existing
    /// CarInfo with a newly built one, without clearing the reads.
    /// </summary>
    private void UpdateCarInfo(ref WeighingSession data, string license, string ip, string plateColor, uint carLength, uint carWidth, uint carHeight, string vehicleColor, string carType)
    {
        NLog.Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        if (!sysOptions.GetCarNumAfterStable)
        {
            if (data.CarInfo == null)
            {
                logger.Trace("车牌号" + license + "远程卡号：" + carLength.ToString() + "  包含【-V-6】摄像头名称：" + carWidth.ToString() + "  车辆类型：" + carHeight.ToString());
                data.RecognitionResultList.Clear();
                CarInfo carInfo = BuildPlateCarInfo(license, ip, plateColor, carLength, carWidth, carHeight, vehicleColor, carType);
                data.CarInfo = carInfo;
                return;
            }
            logger.Trace("车牌号 " + license + "远程卡号没有包含【-V-6】摄像头名称");
            CarInfo carInfo2 = BuildPlateCarInfo(license, ip, plateColor, carLength, carWidth, carHeight, vehicleColor, carType);
            data.CarInfo = carInfo2;
            if (data.CarInfo != null && !string.IsNullOrEmpty(data.CarInfo.RemoteCardNumber) && string.IsNullOrEmpty(data.CarInfo.CarNumber))
            {
                data.CarInfo.CarNumber = QueryCarNumber(data.CarInfo.RemoteCardNumber);
            }
        }
    }

    /// <summary>
    /// Takes effect only when GetCarNumAfterStable is off. With no CarInfo yet, it clears the
    /// pending reads and stores the card info. Otherwise it replaces the existing object only when
    /// the card number or the IP differs. Example: card 100 read again from the same IP keeps the
    /// existing object and any fields set on it, while card 100 from another IP replaces it.
    /// </summary>
    private void UpdateRemoteCarInfo(ref WeighingSession data, string remoteCardNumber, string ip)
    {
        NLog.Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        if (!sysOptions.GetCarNumAfterStable)
        {
            if (data.CarInfo == null)
            {
                logger.Trace("远程卡号：" + remoteCardNumber + StringResources.gwx(1031761421));
                data.RecognitionResultList.Clear();
                CarInfo carInfo = CreateRemoteCarInfo(remoteCardNumber, ip);
                if (carInfo != null)
                {
                    data.CarInfo = carInfo;

                }
                return;
            }
            logger.Trace("远程卡号 " + remoteCardNumber + "远程卡号没有包含【-V-6】摄像头名称");
            CarInfo carInfo2 = CreateRemoteCarInfo(remoteCardNumber, ip);
            if (carInfo2 != null
                && (data.CarInfo == null
                || data.CarInfo.RemoteCardNumber != carInfo2.RemoteCardNumber
                || data.CarInfo.Ip != ip))
            {
                data.CarInfo = carInfo2;
            }

        }
    }

    /// <summary>
    /// Callback for NET_ITS_PLATE_RESULT. It chooses the plate encoding by a UTF-8 byte test, drops
    /// the first character only when AreaCode equals a configured value, and can reshape the plate
    /// with PlateFormat. It then routes the plate like OnPlateAlarm, adding trace logs, without the
    /// axle-meter step.
    /// </summary>
    private void OnItsPlateResult(ref CHCNetSDK.NET_DVR_ALARMER lStruAlarmer, IntPtr pAlarmInfo_V30, uint dwBufLen, IntPtr pUser)
    {
        CHCNetSDK.NET_ITS_PLATE_RESULT plateResult = (CHCNetSDK.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo_V30, typeof(CHCNetSDK.NET_ITS_PLATE_RESULT));
        CHCNetSDK.NET_DVR_PLATE_INFO struPlateInfo = plateResult.struPlateInfo;
        string ipa = System.Text.Encoding.Default.GetString(lStruAlarmer.sDeviceIP).TrimEnd('\0');
        bool skipFirstChar = sysOptions.AreaCode == StringResources.gwx(1031761639);
        string licensePlate = System.Text.Encoding.GetEncoding((Weighing.Comm.EncodingUtils.IsUTF8Bytes(plateResult.struPlateInfo.sLicense) ? StringResources.gwx(1031761630) : "GB2312")).GetString(plateResult.struPlateInfo.sLicense).TrimEnd('\0')
            .Substring(skipFirstChar ? 1 : 0);
        string pr = CHCNetSDK.GetPlateColor(plateResult.struPlateInfo.byColor);
        byte byCountry = struPlateInfo.byCountry;
        // The province comes from the plate's byCountry together with the first custom-info byte
        // of the vehicle struct.
        int byProvince = plateResult.struVehicleInfo.byCustomInfo[0];
        string provinceName = Weighing.HIKHelper.GetProvinceName(byCountry, byProvince);
        CHCNetSDK.NET_DVR_VEHICLE_INFO car = plateResult.struVehicleInfo;
        // cx holds the vehicle colour and vehicleType the type here. They fill the same
        // SendToLaneAsync positions as pp and cx in OnPlateAlarm.
        string cx = CHCNetSDK.GetVehicleColor(car.byColor);
        string vehicleType = CHCNetSDK.GetVehicleType(car.byVehicleType);
        // PlateFormat is applied only when both it and the province name are non-blank. The first
        // placeholder is replaced by the plate and the second by the province name.
        if (!string.IsNullOrWhiteSpace(sysOptions.PlateFormat) && !string.IsNullOrWhiteSpace(provinceName))
        {
            licensePlate = sysOptions.PlateFormat.Replace(StringResources.gwx(1031761610), licensePlate).Replace(StringResources.gwx(1031761596), provinceName);
        }
        for (int i = 0; i < plateResult.dwPicNum; i++)
        {
            if (plateResult.struPicInfo[i].dwDataLen == 0)
                continue;
            // A lane camera files its pictures as Plate, numbered 1 to 8. Otherwise the IP's
            // position among the queue IPs is used and the pictures are filed as Frame. An IP
            // found in neither table saves nothing. Every picture is filed as panoramic.
            CaptureKind picType = CaptureKind.Plate;
            int cameraOrder = GetCameraIndex(ipa);
            if (cameraOrder < 1)
            {
                cameraOrder = GetSensorIndex(ipa);
                picType = CaptureKind.Frame;
            }
            if (cameraOrder > 0)
            {
                string path = FileNaming.BuildRecordPath(picType, cameraOrder, ShotKind.Panoramic, EntryDirection.HK, licensePlate, false);

                FileStream FS = new FileStream(path, FileMode.Create);
                int iLen = (int)plateResult.struPicInfo[i].dwDataLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(plateResult.struPicInfo[i].pBuffer, by, 0, iLen);
                FS.Write(by, 0, iLen);
                FS.Close();

                Weighing.StaticClass.ImageToBase64(path, true);
            }
        }

        bool plateMatch = Weighing.Comm.PlateUtils.IsPlateMatch(licensePlate, sysOptions.AreaCode, sysOptions.FilterCarNumber ? string.Empty : "-");
        if (Lane1CameraIpA == ipa || Lane1CameraIpB == ipa)
        {
            if (plateMatch)
            {
                LogHelper.Trace("插入1号摄像头识别数据，IP=" + ipa + ",车牌号码：" + licensePlate + "，车牌颜色" + pr + ",车辆类型" + vehicleType + "，车辆颜色:" + cx);
                SendToLaneAsync(1, CarContextOne, licensePlate, ipa, pr, 0, 0, 0, cx, vehicleType);
            }
        }

        if (Lane2CameraIpA == ipa || Lane2CameraIpB == ipa)
        {
            if (plateMatch)
            {
                LogHelper.Trace("插入2号摄像头识别数据，IP=" + ipa + ",车牌号码：" + licensePlate + "，车牌颜色" + pr + ",车辆类型" + vehicleType + "，车辆颜色:" + cx);
                SendToLaneAsync(2, CarContextTwo, licensePlate, ipa, pr, 0, 0, 0, cx, vehicleType);
            }
        }

        if (Lane3CameraIpA == ipa || Lane3CameraIpB == ipa)
        {
            if (plateMatch)
            {
                LogHelper.Trace("插入3号摄像头识别数据，IP=" + ipa + ",车牌号码：" + licensePlate + "，车牌颜色" + pr + ",车辆类型" + vehicleType + "，车辆颜色:" + cx);
                SendToLaneAsync(3, CarContextThree, licensePlate, ipa, pr, 0, 0, 0, cx, vehicleType);
            }
        }

        if (Lane4CameraIpA == ipa || Lane4CameraIpB == ipa)
        {
            if (plateMatch)
            {
                LogHelper.Trace("插入4号摄像头识别数据，IP=" + ipa + ",车牌号码：" + licensePlate + "，车牌颜色" + pr + ",车辆类型" + vehicleType + "，车辆颜色:" + cx);
                SendToLaneAsync(4, CarContextFour, licensePlate, ipa, pr, 0, 0, 0, cx, vehicleType);
            }
        }

        if (CurrentOperator == ipa || CurrentGoods == ipa)
        {
            if (ErrorPackets.Count <= 5 & plateMatch)
                ErrorPackets.Enqueue(new string[] { licensePlate, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
            // This log runs for every event from these IPs, including plates that failed the match
            // or arrived while the queue was full.
            LogHelper.Trace(StringResources.gwx(1031761384) + ipa + StringResources.gwx(1031761359) + licensePlate);
        }

        if (CurrentVehicle == ipa || CurrentDriver == ipa)
        {
            if (AckPackets.Count <= 5 & plateMatch)
                AckPackets.Enqueue(new string[] { licensePlate, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
            LogHelper.Trace(StringResources.gwx(1031761384) + ipa + StringResources.gwx(1031761359) + licensePlate);
        }

        if (CurrentCustomer == ipa || CurrentTicket == ipa)
        {
            if (CommandPackets.Count <= 5 & plateMatch)
                CommandPackets.Enqueue(new string[] { licensePlate, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
            LogHelper.Trace(StringResources.gwx(1031761384) + ipa + StringResources.gwx(1031761359) + licensePlate);
        }

        if (CurrentRecord == ipa || CurrentNote == ipa)
        {
            if (GateFourQueue.Count <= 5 & plateMatch)
                GateFourQueue.Enqueue(new string[] { licensePlate, ipa, pr, DateTime.Now.ToString("yyyyMMddHHmmss") });
            LogHelper.Trace(StringResources.gwx(1031761384) + ipa + StringResources.gwx(1031761359) + licensePlate);
        }
    }


    /// <summary>
    /// 车牌识别后取图片索引
    /// </summary>
    /// <param name="ip">车牌识别IP</param>
    /// <returns></returns>
    private int GetCameraIndex(string ip)
    {
        // Lane N's camera A maps to 2N−1 and camera B to 2N, so lane 3 B maps to 6. The first
        // equal match wins, so an IP configured twice gets the lower number. Any other IP returns
        // -1, which callers test with > 0 or < 1.
        if (ip == Lane1CameraIpA)
        {
            return 1;
        }

        if (ip == Lane1CameraIpB)
        {
            return 2;
        }

        if (ip == Lane2CameraIpA)
        {
            return 3;
        }

        if (ip == Lane2CameraIpB)
        {
            return 4;
        }

        if (ip == Lane3CameraIpA)
        {
            return 5;
        }

        if (ip == Lane3CameraIpB)
        {
            return 6;
        }

        if (ip == Lane4CameraIpA)
        {
            return 7;
        }

        if (ip == Lane4CameraIpB)
        {
            return 8;
        }
        return -1;
    }

    /// <summary>
    /// 车牌识别后取图片索引
    /// </summary>
    /// <param name="ip">车牌识别IP</param>
    /// <returns></returns>
    private int GetSensorIndex(string ip)
    {
        // The same numbering scheme applied to the queue-routing IPs. Positions 1–2 feed
        // ErrorPackets, 3–4 AckPackets, 5–6 CommandPackets and 7–8 GateFourQueue, and any other IP
        // returns -1.
        if (ip == CurrentOperator)
        {
            return 1;
        }

        if (ip == CurrentGoods)
        {
            return 2;
        }

        if (ip == CurrentVehicle)
        {
            return 3;
        }

        if (ip == CurrentDriver)
        {
            return 4;
        }

        if (ip == CurrentCustomer)
        {
            return 5;
        }

        if (ip == CurrentTicket)
        {
            return 6;
        }

        if (ip == CurrentRecord)
        {
            return 7;
        }

        if (ip == CurrentNote)
        {
            return 8;
        }
        return -1;
    }

    /// <summary>
    /// Saves one snapshot for a lane camera: a close-up when isClose is true, otherwise panoramic.
    /// An IP that is not a lane camera saves nothing. seriesNumber, weight and userToken are not
    /// read.
    /// </summary>
    public void SaveSnapshot(byte[] data, string ip, string carNum, bool isClose, uint seriesNumber, float[] weight, string userToken)
    {
        ShotKind isCloseUpLens = ShotKind.CloseUp;
        if (!isClose)
        {
            isCloseUpLens = ShotKind.Panoramic;
        }

        int index = GetCameraIndex(ip);
        if (index > 0)
        {

            // A blank plate is replaced by DefaultPlate so the built file name still contains a
            // plate part.
            if (string.IsNullOrWhiteSpace(carNum))
                carNum = DefaultPlate;
            string path = FileNaming.BuildRecordPath(CaptureKind.Plate, index, isCloseUpLens, EntryDirection.HK, carNum, false);
            // Any exception from the path, the write or ImageToBase64 is logged with its message
            // and not rethrown, so the caller is not told that the save failed.
            try
            {
                FileStream fsToWrite = new FileStream(path, FileMode.Create, FileAccess.Write);
                BinaryWriter binaryWriter = new BinaryWriter(fsToWrite);
                binaryWriter.Write(data);
                binaryWriter.Close();
                fsToWrite.Close();
                Weighing.StaticClass.ImageToBase64(path, true);
            }
            catch (Exception e)
            {
                LogHelper.Error("抓拍失败:" + e.Message.ToString());
            }
        }
    }
}
