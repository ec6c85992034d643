/*
 * A plate-recognition customizer that decides whether a truck may proceed on the scale. When the
 * plate has an incomplete weighing order in NotNotifyOut state and unload checking applies, it
 * requests pictures and uploads the photos taken since that moment through SendUnloadConfirm. It
 * can also text contacts through UnloadConfirmSMS, records both outcomes in a preset table keyed
 * by serial number, and cancels the plate event. When there is no incomplete order, it can require
 * a reported plan under sign-in weighing and a sample confirmation before weighing. Behaviour is
 * switched by the Option-bound properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing;
using Weighing.Entity;
using Weighing.Comm;
using Weighing.BLL;
using JalleLix;
using System.IO;
using Picture = Customize.beldeto.Picture;

namespace Customize.NorviTro
{
    [CustomizeKey("02e141b6-b126-468f-a16f-86a41c0362ee", "新疆众和智能过磅")]
    public class NorviTro : CustomizerBase
    {
        public NorviTro()
        {

        }

        /// <summary>
        /// An eagerly created instance is exposed through Instanse, though the public constructor
        /// still allows separate instances.
        /// </summary>
        private static NorviTro _instance = new NorviTro();
        protected static SysOptions opt = SysOptions.Instance;

        public static NorviTro Instanse
        {
            get { return NorviTro._instance; }
        }

        private readonly weight_informationBLL _weightInfoBLL = weight_informationBLL.Instance;
        private readonly car_planBLL _carplanBLL = car_planBLL.Instance;
        /// <summary>
        /// Material presets are looked up by variety in Field2, and a Field30 value of "否" switches
        /// off unload confirmation for that material.
        /// </summary>
        private PresetInfoBLL unloadPresetBLL = new PresetInfoBLL(PresetType.KD_PlateCarNumberUnloadNotice);
        /// <summary>
        /// Holds one notice row per weighing serial (Field1) and plate (Field2), with the time and
        /// the upload and SMS outcomes in Field3 to Field7.
        /// </summary>
        private PresetInfoBLL kdCarNumberBLL = new PresetInfoBLL(PresetType.KD_PlateCarNumber);
        private readonly NetPortBLL _netportBLL = NetPortBLL.Instance;
        #region charsetionfactors
        private string _noticeApi;
        [Option("XJZHLoadingStatusNoticeApi")]
        public string NoticeApi
        {
            get
            {
                return _noticeApi;
            }
            set
            {
                _noticeApi = value;
            }
        }

        /// <summary>
        /// This is a nullable backing field, so an option that was never set reads as false,
        /// because Convert.ToBoolean of a null value returns false.
        /// </summary>
        private bool? _sampleCheckFlag;
        [Option("XJZHSampleCheckFlag")]
        public bool SampleCheckFlag
        {
            get
            {
                return Convert.ToBoolean(_sampleCheckFlag);
            }
            set
            {
                _sampleCheckFlag = value;
            }
        }

        private bool? _unloadCheckFlag;
        [Option("XJZHUnloadCheckFlag")]
        public bool UnloadCheckFlag
        {
            get
            {
                return Convert.ToBoolean(_unloadCheckFlag);
            }
            set
            {
                _unloadCheckFlag = value;
            }
        }

        private bool? _cPCompleteStatuFlag;
        [Option("XJZHCPCompleteStatuFlag")]
        public bool CPCompleteStatuFlag
        {
            get
            {
                return Convert.ToBoolean(_cPCompleteStatuFlag);
            }
            set
            {
                _cPCompleteStatuFlag = value;
            }
        }

        private bool? _xJZHUnloadSMSFlag;
        [Option("XJZHUnloadSMSFlag")]
        public bool XJZHUnloadSMSFlag
        {
            get
            {
                return Convert.ToBoolean(_xJZHUnloadSMSFlag);
            }
            set
            {
                _xJZHUnloadSMSFlag = value;
            }
        }

        /// <summary>
        /// Id of the enabled net port whose face_tailback_image_ pictures are uploaded by
        /// SendUnloadConfirm.
        /// </summary>
        private int _plateCameraID;
        [Option("XJZHPlateCameraID")]
        public int PlateCameraID
        {
            get
            {
                return _plateCameraID;
            }
            set
            {
                _plateCameraID = value;
            }
        }

        /// <summary>
        /// Id of the net port whose PortName, with 监控相机 removed, selects which weight_ pictures are
        /// uploaded.
        /// </summary>
        private int _captureCameraID;
        [Option("XJZHCaptureCameraID")]
        public int CaptureCameraID
        {
            get
            {
                return _captureCameraID;
            }
            set
            {
                _captureCameraID = value;
            }
        }
        #endregion

        public override CustomizePlateResponse AfterNewPlate(PlateInfo pi)
        {
            string plate = pi.Plate;
            var res = new CustomizePlateResponse() { Cancel = false };

            // A non-null order selects the unload-confirmation branch, and null selects the
            // sign-in and sampling checks.
            var firstWeighInfo = _weightInfoBLL.GetIncompletedOrderByCarNumber(plate);
            try
            {
                if (firstWeighInfo != null)
                {
                    if (UnloadCheckFlag)
                    {
                        var carPlan = _carplanBLL.GetPlanById(firstWeighInfo.car_serial);
                        var material3 = unloadPresetBLL.Get(it => it.Field2 == firstWeighInfo.variety);
                        // Confirmation defaults to on, and only a matching preset whose Field30 is
                        // exactly "否" turns it off, so a variety with no preset keeps it on.
                        string offcr3 = "是";
                        if (material3 != null && material3.Field30 == "否")
                        {
                            offcr3 = "否";
                        }
                        if (offcr3 == "是")
                        {
                            string cphmb3 = firstWeighInfo.serial_number;
                            // Only orders still in NotNotifyOut trigger the notice; in any other
                            // state res stays uncancelled and the plate proceeds.
                            if (firstWeighInfo.loadingStatus == (int)LoadingStatus.NotNotifyOut)
                            {
                                // An existing row for this serial and plate is updated below
                                // rather than a second one being created.
                                var record = this.kdCarNumberBLL.Get(it => it.Field1 == firstWeighInfo.serial_number && it.Field2 == plate);
                                var result = new CustomizePlateResponse();
                                // The time is taken before GetPicture and passed to
                                // SendUnloadConfirm, which gathers pictures by this time; the same
                                // value is stored in Field3.
                                var dt0 = DateTime.Now;
                                this.IMain.GetPicture(plate, cphmb3);
                                result = SendUnloadConfirm(dt0, firstWeighInfo, plate);

                                // When the SMS option is off, this fresh response is what Field6
                                // and Field7 record.
                                CustomizePlateResponse sendSMSRes = new CustomizePlateResponse();
                                if (XJZHUnloadSMSFlag)
                                {
                                    sendSMSRes = UnloadConfirmSMS(firstWeighInfo);
                                }
                                if (record != null)
                                {
                                    record.Field3 = dt0.ToString();
                                    // Field4 and Field5 hold the upload flag and message, and
                                    // Field6 and Field7 hold the SMS flag and message, with
                                    // "false" marking a cancelled step. On full success only the
                                    // flags are rewritten, so messages left in an existing row
                                    // from an earlier failure remain.
                                    if (result.Cancel || sendSMSRes.Cancel)
                                    {
                                        record.Field4 = result.Cancel ? "false" : "true";
                                        record.Field5 = result.NotifyMessage;
                                        record.Field6 = sendSMSRes.Cancel ? "false" : "true";
                                        record.Field7 = sendSMSRes.NotifyMessage;
                                        this.kdCarNumberBLL.Save(record, "Field1", record.Field1, false);
                                    }
                                    else
                                    {
                                        record.Field4 = "true";
                                        record.Field6 = "true";
                                        this.kdCarNumberBLL.Save(record, "Field1", record.Field1, false);
                                    }
                                }
                                else
                                {
                                    // When no row exists yet for this serial and plate, a new one
                                    // is built with the same fields and saved under the same
                                    // Field1 key.
                                    var onlyInfo = new PresetInfoEntity();
                                    onlyInfo.Field1 = firstWeighInfo.serial_number;
                                    onlyInfo.Field2 = plate;
                                    onlyInfo.Field3 = dt0.ToString();
                                    if (result.Cancel || sendSMSRes.Cancel)
                                    {
                                        onlyInfo.Field4 = result.Cancel ? "false" : "true";
                                        onlyInfo.Field5 = result.NotifyMessage;
                                        onlyInfo.Field6 = sendSMSRes.Cancel ? "false" : "true";
                                        onlyInfo.Field7 = sendSMSRes.NotifyMessage;
                                        this.kdCarNumberBLL.Save(onlyInfo, "Field1", onlyInfo.Field1, false);
                                    }
                                    else
                                    {
                                        onlyInfo.Field4 = "true";
                                        onlyInfo.Field6 = "true";
                                        this.kdCarNumberBLL.Save(onlyInfo, "Field1", onlyInfo.Field1, false);
                                    }
                                }

                                // The plate event is cancelled with a success message whatever the
                                // upload and SMS results were, so failures show only in the preset
                                // row.
                                res.Cancel = true;
                                res.LEDMessage = pi.Plate + "上传取样确认信息";
                                res.VoiceMessage = pi.Plate + "上传取样确认信息成功";
                                res.NotifyMessage = pi.Plate + "上传取样确认信息成功";
                            }
                        }
                    }
                }
                else
                {
                    // With sign-in weighing on, the plate is rejected and the method returns early
                    // if there is no matched plan. It is also rejected if the first matched row's
                    // reported column is not the exact string "true".
                    if (SysOptions.Instance.SignInWeighing)
                    {
                        base.TraceLog("" + pi.Plate + "车牌报到过磅");

                        int iResult;
                        var dtStatus = _carplanBLL.MathPlanCarNo(pi.Plate, out iResult, true);
                        if (dtStatus == null || dtStatus.Rows.Count <= 0)
                        {
                            res.LEDMessage = pi.Plate + "未有收货计划";
                            res.NotifyMessage = pi.Plate + "未收货发送计划";
                            res.VoiceMessage = pi.Plate + "未收货发送计划";
                            res.Cancel = true;
                            return res;
                        }
                        else
                        {
                            if (dtStatus.Rows[0]["reported"].ToString() != "true")
                            {
                                res.LEDMessage = pi.Plate + "未有收货计划";
                                res.NotifyMessage = pi.Plate + "未收货发送计划";
                                res.VoiceMessage = pi.Plate + "未收货发送计划";
                                res.Cancel = true;
                                return res;
                            }
                        }
                    }

                    // This check runs when sign-in weighing is off or has passed. The plate is
                    // cancelled when the first plan row has offcr equal to "是" and orgunit not
                    // equal to "是", and the message reports a missing sample confirmation.
                    if (SampleCheckFlag)
                    {
                        var dt = _carplanBLL.MathPlanCarNo(plate, out int iResult, true);
                        var dtRow = dt.Rows[0];
                        if (dtRow["offcr"].ToString() == "是" && dtRow["orgunit"].ToString() != "是")
                        {
                            res.Cancel = true;
                            res.LEDMessage = plate + "未取样确认";
                            res.VoiceMessage = plate + "未取样确认，请先取样确认后再上磅";
                            res.NotifyMessage = plate + "未取样确认，请先取样确认后再上磅";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception in either branch cancels the plate and puts the message in both
                // the response and the error log.
                res.Cancel = true;
                res.NotifyMessage = "AfterNewPlate：" + ex.Message;
                LogHelper.Error("AfterNewPlate：" + ex.Message);
            }
            return res;

        }

        /// <summary>
        /// Uploads the photos found from dateTime onward to the cloud image URL and logs one upload
        /// row per returned URL. Cancel is set on an expired token, an exception, a failed upload
        /// result or a count mismatch.
        /// </summary>
        public CustomizePlateResponse SendUnloadConfirm(DateTime dateTime, weight_informationEntity firstWeighInfo, string carNumber)
        {
            var res = new CustomizePlateResponse() { Cancel = false };
            string cphmb = firstWeighInfo.serial_number;

            try
            {
                // These are the enabled ports in their configured order, and both camera lookups
                // below search this sequence.
                var netportList = _netportBLL.GetList().Where(it => it.Enble == true).OrderBy(it => it.order);
                // A failed token check returns a cancelled response before any picture is read or
                // uploaded.
                if (!DorsaNexUpload.Instance.CheckTokenV1())
                {
                    LogHelper.Trace("检测到可达Token已超时，重新进行写入");
                    res.Cancel = true;
                    res.NotifyMessage = "检测到可达Token已超时，重新进行写入";
                    return res;
                }

                var faceTailbackNetPort = netportList.Where(it => it.id == this.PlateCameraID).FirstOrDefault();//人脸摄像头
                var allImageNetPort = netportList.Where(it => it.id == this.CaptureCameraID).FirstOrDefault();//全景摄像头

                Picture pic;

                // Every picture path found for dateTime is read as base64, but a path is kept only
                // if it matches one of the two configured cameras.
                var picPaths = PictureManager.GetPicturesByDateTime(dateTime);

                var photoes = new List<Picture>();

                foreach (string path in picPaths)
                {
                    var dataStr = KDImage.DecodeToBase64(path);
                    pic = new Picture();

                    // With PlateCameraID 3, for example, a path containing face_tailback_image_3
                    // is added as face_tailback and skips the weight test. A face_tailback path
                    // from another camera still falls through to that test.
                    if (path.Contains("face_tailback"))
                    {
                        if (path.Contains("face_tailback_image_" + faceTailbackNetPort.id.ToString()))
                        {
                            pic.photoType = "face_tailback";
                            pic.photoDesc = "零磅司机脸部识别抓拍";
                            pic.photoData = dataStr;

                            photoes.Add(pic);
                            continue;
                        }
                    }
                    // A capture port named X监控相机, for example, matches paths containing weight_X.
                    if (path.Contains("weight_" + allImageNetPort.PortName.Replace("监控相机", string.Empty)))
                    {
                        pic.photoType = "weight";
                        pic.photoDesc = "过磅现场抓拍";
                        pic.photoData = dataStr;
                        photoes.Add(pic);
                    }
                }
                var requestData = new Dictionary<string, object>();
                // The work unit code joins the station id and the serial number, followed by a
                // trailing dash.
                requestData.Add("workUnitCode", $"{base.Options.DordadorStationId}-{cphmb}-");

                var img_count = photoes.Count;
                var fileKeys = new string[img_count];//图片键

                string[] photoData;

                var imgDescArr = new string[img_count];//描述
                photoData = new string[img_count];
                // The three arrays stay index-aligned with photoes: for serial S, element i holds
                // the key S_face_tailback or S_weight, the photo type, and the base64 data.
                for (int i = 0; i < img_count; i++)
                {
                    pic = photoes[i];

                    fileKeys[i] = cphmb + "_" + pic.photoType;
                    imgDescArr[i] = pic.photoType;
                    photoData[i] = pic.photoData;
                }

                // The fileKeys entry is sent the photo types, while imgCodes is sent the
                // serial-prefixed keys.
                requestData.Add("fileKeys", imgDescArr);
                requestData.Add("photoData", photoData);
                requestData.Add("imgCodes", fileKeys);
                requestData["AuthorizeKey"] = DownloadData.Instance.AuthorizeKey;

                JalleLix.JalleLix jalleLixApi = new JalleLix.JalleLix();

                LogHelper.Trace(string.Format("上传{0}图片", fileKeys.Length));
                var result = jalleLixApi.UploadImage(base.Options.DordadorImageURL, requestData, DorsaNexUpload.Instance.Kedatoken);//上传图片至可达云
                if (result.Type == ResultType.Success)
                {
                    // The returned data is parsed as an array of URLs. A null array makes
                    // sources?.Length null, which never equals the count, so it takes the mismatch
                    // branch.
                    var sources = Weighing.Json.ToObject<string[]>(result.Data?.ToString());
                    // URLs are paired with photos by position, so the counts must match exactly.
                    // With zero photos and an empty array, the branch still runs and bulk-saves an
                    // empty list.
                    if (sources?.Length == fileKeys.Length)
                    {
                        List<Sys_UploadEntity> bill = new List<Sys_UploadEntity>();

                        for (int i = 0; i < sources.Length; i++)
                        {
                            var kdLog = new Sys_UploadEntity();
                            kdLog.Create();
                            kdLog.F_SerialNumber = cphmb;
                            kdLog.F_Type = "NoticeUnloadData";
                            kdLog.F_PicType = imgDescArr[i];
                            // The stored path is the key with any backslashes turned into forward
                            // slashes.
                            kdLog.F_FilePath = fileKeys[i].Replace("\\", "/");
                            kdLog.F_DownloadUrl = sources[i];

                            bill.Add(kdLog);
                        }
                        Sys_UploadBLL.Instance.BulkSave(bill);
                        LogHelper.Trace("" + cphmb + "图片数据保存可达空间" + base.Options.DordadorImageURL);
                    }
                    else
                    {
                        res.Cancel = true;
                        res.NotifyMessage = "SendUnloadConfirm：图片地址数量与图片数量不一致";
                        LogHelper.Error(res.NotifyMessage);
                    }
                }
                else
                {
                    res.Cancel = true;
                    res.NotifyMessage = "SendUnloadConfirm：图片上传失败";
                    LogHelper.Error(res.NotifyMessage);
                }
            }
            catch (Exception ex)
            {
                res.Cancel = true;
                res.NotifyMessage = "SendUnloadConfirm：" + ex.Message;
                LogHelper.Error("SendUnloadConfirm：" + ex.Message);
            }

            return res;
        }

        /// <summary>
        /// Sends the ACCEPT_GOODS notice for the order's serial to the station's contacts. The
        /// response starts cancelled and is cleared only when SendToContacts returns true. An
        /// exception is logged, and its message is returned with Cancel set.
        /// </summary>
        public CustomizePlateResponse UnloadConfirmSMS(weight_informationEntity firstWeighInfo)
        {
            var res = new CustomizePlateResponse() { Cancel = true };

            try
            {
                if (DorsaNexUpload.Instance.SendToContacts(base.Options.DordadorStationId, "ACCEPT_GOODS", firstWeighInfo.serial_number))//推送消息成功
                {
                    res.Cancel = false;
                    res.NotifyMessage = "卸货确认短信提醒发送成功";
                }
                else
                {
                    res.Cancel = true;
                    res.NotifyMessage = "卸货确认短信提醒发送失败";
                }

            }
            catch (Exception e)
            {
                LogHelper.CustomizeError("" + e.Message);
                res.Cancel = true;
                res.NotifyMessage = e.Message;
            }
            return res;
        }
    }
}
