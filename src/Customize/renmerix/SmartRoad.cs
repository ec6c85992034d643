/*
 * Sends finished weighing records and their images to an external weighing service, right after a
 * save and again from a periodic timer. ProcessAfterSaving starts UploadWeighInfo on a background
 * task; UploadWeighInfo maps a record with TransToReqModel, posts it through Request, and records
 * the outcome as the record's upload state. When the picture state is still None it then calls
 * UploadPicutre, which gathers images with GetPictureData and stores its own outcome in
 * uploadZcState2. Request wraps items with account, token, timestamp and signature and logs the
 * exchange with the token masked. OnTimer calls ResetErrorZcUploadState at most every ten minutes
 * and retries both kinds of upload.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Weighing;
using BhwPictureModel;
namespace Customize.renmerix
{

    [CustomizeKey("79F64B2D-371D-4BB6-B003-1C6943EAF321", "renmerix")]
    public class SmartRoad : CustomizerBase
    {
        private static SmartRoad _smartRoad;
        readonly Weighing.BLL.weight_informationBLL _wiBll = Weighing.BLL.weight_informationBLL.Instance;
        /// <summary>
        /// Starts one hour in the past so the first ResetSendingState call already exceeds the
        /// ten-minute gap and resets immediately.
        /// </summary>
        private DateTime _lastResetSendState = DateTime.Now.AddHours(-1);

        private string _apiDomain = $"http://192.168.3.139:8992";
        /// <summary>
        /// 上传接口域名
        /// </summary>
        [Weighing.Option("SYTARIXApiDomain")]
        public string ApiDomain { get => _apiDomain; set => _apiDomain = value; }
        public SmartRoad()
        {

        }
        private static readonly object _lock = new object();
        /// <summary>
        /// Double-checked lock: the outer null test avoids locking after creation, the inner one
        /// stops two threads that both saw null from creating two instances.
        /// </summary>
        public static SmartRoad Instance
        {
            get
            {
                if (_smartRoad == null)
                {
                    lock (_lock)
                    {
                        if (_smartRoad == null)
                        {
                            _smartRoad = new SmartRoad();
                        }
                    }
                }
                return _smartRoad;
            }
        }

        private string _apiUploadWeigh = $"/api/google/uploadweigh";
        /// <summary>
        /// 数据上传路由
        /// </summary>
        [Weighing.Option("SYTARIXApiApiUploadWeigh")]
        public string ApiUploadWeigh { get => _apiUploadWeigh; set => _apiUploadWeigh = value; }

        private string _apiUploadPicture = $"/api/google/uploadpicture";
        [Weighing.Option("SYTARIXApiUploadPicture")]
        public string ApiUploadPicture { get => _apiUploadPicture; set => _apiUploadPicture = value; }

        private string _apiAccount = $"951567";
        /// <summary>
        /// 接口账户
        /// </summary>
        [Weighing.Option("SYTARIXApiAccount")]
        public string ApiAccount { get => _apiAccount; set => _apiAccount = value; }

        private string _apiSecret = $"888888";
        /// <summary>
        /// 接口密码
        /// </summary>
        [Weighing.Option("SYTARIXApiSecret")]
        public string ApiSecret { get => _apiSecret; set => _apiSecret = value; }

        private string _apiToken = $"f34cc59561ba40d6b7af24c602e1e338";
        /// <summary>
        /// 接口Token
        /// </summary>
        [Weighing.Option("SYTARIXApiToken")]
        public string ApiToken { get => _apiToken; set => _apiToken = value; }

        /// <summary>
        /// Read-only from outside; Validate rejects uploads when this is blank.
        /// </summary>
        private string _apiClientTicketId = $"951567-MTZ-001";
        /// <summary>
        /// 接口客户唯一编码ID【账户-电子地磅编号】
        /// </summary>
        public string ApiClientTicketId { get => _apiClientTicketId; }
        private void SetApiClientTicketId(string no)
        {
            _apiClientTicketId = no;
        }

        /// <summary>
        /// The upload runs on a thread-pool task, so saving does not wait for the network and this
        /// always returns null.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            Task.Run(() => { UploadWeighInfo(serialNumber); });
            return null;
        }

        protected override void OnTimer()
        {
            try
            {
                // When re-uploading is disabled nothing runs, including the periodic state reset.
                if (!ReuploadEnable) return;
                ResetSendingState();

                //重传
                var sns = _wiBll.GetZcUploadSerialNumbers(100, true, false);
                // cou is null when the BLL returns null, and null > 0 is false, so the retry loop
                // is skipped.
                int? cou = sns?.Count();
                if (cou > 0)
                {
                    TraceLog($"重上传【{cou}】流水记录");
                    foreach (var sn in sns)
                    {
                        // Retries run one after another on the timer thread, each a full
                        // synchronous request.
                        UploadWeighInfo(sn);
                    }
                }

                // Second pass: records selected by picture state get only the picture upload,
                // which itself skips any whose picture state is not None.
                sns = _wiBll.GetUploadSerialsByZcState2(100, true);
                cou = sns?.Count();
                if (cou > 0)
                {
                    TraceLog($"上传图片【脱皮上传】【共{cou}张】");
                    foreach (var sn in sns)
                    {
                        var wi = _wiBll.GetModelByNo(sn);
                        this.UploadPicutre(wi);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog($"【上传异常】" + e.Message);
            }
        }

        /// <summary>
        /// 上传物流信息
        /// </summary>
        /// <param name="sn"></param>
        public void UploadWeighInfo(string sn)
        {

            // Blank serial numbers are ignored silently; configuration problems below are logged.
            if (string.IsNullOrWhiteSpace(sn))
                return;

            if (!Validate())
            {
                TraceLog($"上传数据失败：接口配置校验未通过");
                return;
            }

            if (string.IsNullOrWhiteSpace(ApiUploadWeigh))
            {
                TraceLog($"上传数据失败：未配置过磅数据上传路由");
                return;
            }

            var wi = _wiBll.GetModelByNo(sn);
            // Only records whose data_status is "fleet" (case-insensitive) are sent; any other
            // record leaves its upload state untouched.
            if (wi == null || wi.data_status?.ToLower() != "fleet")
            {
                return;
            }

            var item = TransToReqModel(wi);
            // The service takes an array, so a single record is wrapped in a one-element array.
            var items = new BhwsrWeigh[] { item };

            var r = Request(ApiDomain.Trim('/') + ApiUploadWeigh, items);

            if (!string.IsNullOrWhiteSpace(r))
            {
                var rm = r.DeserializeObject<BhrsrResponse>(false);
                if (rm?.success == true)
                {
                    TraceLog($"{sn}【上传成功】");
                    this.SetZcUploadState(sn, ThirdUploadState.Success);

                    // Uses the picture state read before this upload, so pictures are sent once
                    // right after the first successful record upload; later retries go through
                    // OnTimer.
                    if (wi.uploadZcState2.GetValueOrDefault().ToInt32() == ThirdUploadState.None.ToInt32())
                    {
                        UploadPicutre(wi);
                    }
                }
                else
                {
                    TraceLog($"{sn}【上传失败】失败原因：" + rm?.msg);
                    this.SetZcUploadState(sn, ThirdUploadState.Rejected);
                }
            }
            else
            {
                // A null or blank reply from Request covers both a silent server and an exception
                // inside Request, and both are marked NoAnswer.
                this.SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                TraceLog($"{sn}【上传失败】" + "失败原因：对接方无响应");
            }
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="items">参数模型</param>
        /// <returns></returns>
        private string Request<TItems>(string url, IEnumerable<TItems> items)
        {
            // Stays null when items is null or when building or posting the request throws;
            // callers treat that as no answer.
            string resp = null;
            try
            {
                var t = DateTime.Now;
                string ts = t.ToString("yyyyMMddHHmmss");
                if (items != null)
                {
                    // The signature covers exactly the string placed in dataItems, since both use
                    // the same serializer settings and date format.
                    var sn = CreateSignature(t, items.SerializeObject(false, "yyyy-MM-dd HH:mm:ss"));

                    BhrsrRequest req = new BhrsrRequest()
                    {
                        pno = ApiAccount,
                        tn = ApiToken,
                        ts = ts,
                        sn = sn,
                        dataItems = items.SerializeObject(false, "yyyy-MM-dd HH:mm:ss"),
                    };

                    var data = req.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");

                    // The real token is sent here; masking happens only afterwards for the log
                    // copy.
                    resp = HttpHelper.PostText(url, data, "application/json", null, null);

                    req.tn = "******";
                    data = req.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");

                    // For picture uploads the photo fields are replaced before logging, so the log
                    // does not hold the image strings; this changes the caller's items, which must
                    // not be reused for sending afterwards.
                    if (items as IEnumerable<BhwPictureData> is IEnumerable<BhwPictureData> list)
                    {
                        MarkSuffix(list);
                        req.dataItems = items.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                        data = req.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                    }


                    // The log tag is the last URL path segment, e.g. "uploadweigh" for the weigh
                    // route.
                    TraceLog($"["
                        + url?.Split('/').LastOrDefault()
                        + $"] 请求参数：{data}\r\n响应结果：{resp}");
                }
            }
            catch (Exception e)
            {
                ErrorLog($"【请求异常】" + e.Message);
            }
            return resp;
        }



        /// <summary>
        /// 上图片数据时忽略
        /// </summary>
        /// <param name="list"></param>
        private void MarkSuffix(IEnumerable<BhwPictureData> list)
        {
            if (list != null && list.Count() > 0)
            {
                foreach (var item in list)
                {
                    // Replaces each photo with a note stating the original length, used only for
                    // the logged request body.
                    item.photo = $"，之前属性photo为base64编码，共产生base64进制长度为{item.photo?.Length}的问题，上传时已自动忽略";
                }
            }
        }

        /// <summary>
        /// 生成数据列表的签名
        /// </summary>
        /// <param name="time"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string CreateSignature(DateTime time, string data)
        {
            // Hashes the secret, the DateTime's default string form for the current culture and
            // the serialized data concatenated, not the yyyyMMddHHmmss ts field.
            return Weighing.Comm.Md5Helper.GetMD5String($"{ApiSecret}{time}{data}", System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// Returns null when the record is not "fleet" or when mapping throws, for example a serial
        /// number shorter than eight characters.
        /// </summary>
        private BhwsrWeigh TransToReqModel(Weighing.Entity.weight_informationEntity wi)
        {
            BhwsrWeigh item = null;
            if (wi?.data_status == "fleet")
            {
                try
                {
                    var sn = wi.serial_number;
                    var stationId = wi.stationid;
                    if (string.IsNullOrWhiteSpace(stationId))
                    {
                        // Falls back to the configured station id when the record has none.
                        stationId = this.Options.stationid;
                    }
                    // Splits the serial number into 4/2/2 characters, e.g. "ABCDEFGH12" gives
                    // "/Images/upload/ABCD/EF/GH/ABCDEFGH12/".
                    var picPre = $"/Images/upload/{sn.Substring(0, 4)}/{sn.Substring(4, 2)}/{sn.Substring(6, 2)}/{sn}/";
                    // The id loses its hyphens, ticketSn gets a "T" suffix matching
                    // GetPictureData, addTime falls back to the gross time when there is no tare
                    // time, and photo names use suffixes _0 to _3 as in GetPictureData.
                    item = new BhwsrWeigh()
                    {
                        id = wi.id.Replace("-", string.Empty),
                        ticketSn = wi.serial_number + "T",
                        stationName = Options.StationName,
                        clientTicketId = ApiClientTicketId,
                        stationId = stationId.ToInt32(),
                        lorryNumber = wi.car_number,
                        roughWeight = wi.gross_weight?.ToString(),
                        tareWeight = wi.tare_weight?.ToString(),
                        netWeight = wi.net_weight?.ToString(),
                        roughTime = wi.gross_weight_time,
                        addTime = wi.tare_weight_time ?? wi.gross_weight_time,
                        photoLorryNumber = $"{picPre}{sn}_0.jpg",
                        photoFront = $"{picPre}{sn}_1.jpg",
                        photoGoods = $"{picPre}{sn}_3.jpg",
                        photoBehind = $"{picPre}{sn}_2.jpg",
                    };
                }
                catch (Exception e)
                {
                    ErrorLog($"【转换请求体错误】" + e.Message);
                }
            }

            return item;
        }

        /// <summary>
        /// Checks domain, account, secret and ticket id in that order and logs only the first
        /// missing one.
        /// </summary>
        private bool Validate()
        {
            bool r = true;
            if (string.IsNullOrWhiteSpace(ApiDomain))
            {
                r = false;
                TraceLog($"请求请求失败：未配置上传接口域名");
            }
            else if (string.IsNullOrWhiteSpace(ApiAccount))
            {
                r = false;
                TraceLog($"请求请求失败：未配置上传接口账户");

            }
            else if (string.IsNullOrWhiteSpace(ApiSecret))
            {
                r = false;
                TraceLog($"请求请求失败：未配置上传接口密码");
            }
            else if (string.IsNullOrWhiteSpace(ApiClientTicketId))
            {
                r = false;
                TraceLog($"请求请求失败：接口客户唯一编码ID【账户-电子地磅编号】");
            }
            return r;
        }

        /// <summary>
        /// Always returns a BwhWeighPictures object; it is left unfilled when the serial is blank,
        /// no files are found, or an error is caught.
        /// </summary>
        private BwhWeighPictures GetPictureData(Weighing.Entity.weight_informationEntity wi)
        {
            BwhWeighPictures wp = new BwhWeighPictures();
            string sn = wi?.serial_number;
            if (!string.IsNullOrWhiteSpace(sn))
            {
                try
                {
                    var pre = $"/Images/upload/{sn.Substring(0, 4)}/{sn.Substring(4, 2)}/{sn.Substring(6, 2)}/{sn}/";

                    IEnumerable<string> pl = PictureManager.GetFileListBySerial(sn, this.Options.PicturePath);



                    if (pl != null && pl.Count() > 0)
                    {
                        var stationId = wi.stationid;
                        if (string.IsNullOrWhiteSpace(stationId))
                        {
                            stationId = this.Options.stationid;
                        }

                        // Files containing "_" are preferred; if none do, all files are kept and
                        // matched by suffix as they are.
                        if (pl.Any(v => v.Contains("_")))
                        {
                            pl = pl.Where(v => v.Contains("_"));
                        }

                        string file = null;
                        var ticketSn = sn + "T";
                        //车牌图片
                        file = pl.FirstOrDefault(v => v.EndsWith("_0"));
                        if (file != null)
                        {
                            wp.PhotoLorryNumber.ticketSn = ticketSn;
                            wp.PhotoLorryNumber.stationId = stationId;
                            wp.PhotoLorryNumber.photoName = pre + $"{sn}_0.jpg";
                            wp.PhotoLorryNumber.photo = Weighing.KDImage.DecodeToBase64(file);
                        }


                        //货物图片
                        file = pl.FirstOrDefault(v => v.EndsWith("_1"));
                        if (file != null)
                        {
                            wp.PhotoFront.ticketSn = ticketSn;
                            wp.PhotoFront.stationId = stationId;
                            wp.PhotoFront.photoName = pre + $"{sn}_1.jpg";
                            wp.PhotoFront.photo = Weighing.KDImage.DecodeToBase64(file);
                        }

                        //货物后图片
                        file = pl.FirstOrDefault(v => v.EndsWith("_2"));
                        if (file != null)
                        {
                            wp.PhotoBehind.ticketSn = ticketSn;
                            wp.PhotoBehind.stationId = stationId;
                            wp.PhotoBehind.photoName = pre + $"{sn}_2.jpg";
                            wp.PhotoBehind.photo = Weighing.KDImage.DecodeToBase64(file);
                        }
                        //摄像头照片
                        file = pl.FirstOrDefault(v => v.EndsWith("_3"));
                        if (file != null)
                        {
                            wp.PhotoGoods.ticketSn = ticketSn;
                            wp.PhotoGoods.stationId = stationId;
                            wp.PhotoGoods.photoName = pre + $"{sn}_3.jpg";
                            wp.PhotoGoods.photo = Weighing.KDImage.DecodeToBase64(file);
                        }

                    }
                }
                catch (Exception e)
                {
                    ErrorLog(sn + "【转换图片错误】" + e.Message);
                }
            }

            return wp;
        }

        /// <summary>
        /// 校正十分钟一次之前发送中状态
        /// </summary>
        private void ResetSendingState()
        {
            // Runs the BLL reset only when more than ten minutes have passed since the last reset,
            // e.g. a call eleven minutes later resets and restarts the window.
            if ((DateTime.Now - _lastResetSendState).TotalMinutes > 10d)
            {
                _lastResetSendState = DateTime.Now;
                _wiBll.ResetErrorZcUploadState();
            }
        }

        private int SetPictureUploadState(string no, int state)
        {
            // Writes the picture state column directly; callers pass values converted from
            // ThirdUploadState.
            return this._wiBll.UpdateField(no, "uploadZcState2", state.ToInt32());
        }

        /// <summary>
        /// Expects a non-null record; the serial number is read before any check.
        /// </summary>
        public void UploadPicutre(Weighing.Entity.weight_informationEntity wi)
        {
            string sn = wi.serial_number;
            if (string.IsNullOrWhiteSpace(sn))
            {
                return;
            }

            if (!Validate())
                return;

            if (string.IsNullOrWhiteSpace(ApiUploadPicture))
            {
                TraceLog($"上传图片失败：未配置图片路由");
                return;
            }

            // Only pictures still in state None are sent, so a recorded outcome (Success,
            // Rejected, NoAnswer, NoPictureOnServer) prevents resending here.
            if (wi.uploadZcState2.ToInt32() == ThirdUploadState.None.ToInt32())
            {
                var pl = GetPictureData(wi).Photos;
                // A null or empty photo list lands in the else branch and is recorded as
                // NoPictureOnServer.
                if (pl?.Count() > 0)
                {
                    // After this call the photo fields of pl have been overwritten for logging by
                    // Request.
                    var r = Request(ApiDomain.Trim('/') + ApiUploadPicture, pl);
                    if (!string.IsNullOrWhiteSpace(r))
                    {
                        var rm = r.DeserializeObject<BhrsrResponse>(false);
                        if (rm?.success == true)
                        {
                            TraceLog($"{sn} 【图片上传完成】");
                            SetPictureUploadState(sn, ThirdUploadState.Success.ToInt32());
                        }
                        else
                        {
                            TraceLog($"{sn}【图片上传】失败原因：" + rm?.msg);
                            SetPictureUploadState(sn, ThirdUploadState.Rejected.ToInt32());
                        }
                    }
                    else
                    {
                        SetPictureUploadState(sn, ThirdUploadState.NoAnswer.ToInt32());
                        TraceLog($"{sn}【图片上传失败】" + "失败原因：对接方无响应");
                    }
                }
                else
                {
                    SetPictureUploadState(sn, ThirdUploadState.NoPictureOnServer.ToInt32());
                    TraceLog($"{sn}【解析无图片数据】" + "失败原因：未找到二次称重图片");
                }
            }
        }
    }
}
