/*
 * Uploads finished weighing records and their photos to a remote platform over HTTP, and records
 * each outcome in the weighing table's upload-state fields. Upload starts in two ways:
 * ProcessAfterSaving queues UploadWeighInfo for a newly saved serial, and OnTimer retries pending
 * weigh uploads and pending photo uploads in batches. A weigh upload that succeeds goes on to
 * UploadPicutre when the record's photo state is still 0. PostToPlatform wraps every payload in a
 * signed request built by CreateSignature, posts it, then logs a copy with the token masked and
 * photo Base64 replaced by its length. The option properties supply the domain, endpoint paths,
 * account, secret, token and ticket id that every call reads.
 */
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using Customize.renmerix;
using BhwPictureModel;

namespace Customize.SYTARIX
{
    [CustomizeKeyAttribute("79F64B2D-371D-4BB6-B003-1C6943EAF321", "示例交通数据上传", IsPublic = true)]
    public class MeldeFenSmartRoad : CustomizerBase
    {
        #region Singleton implementaion

        /// <summary>
        /// Created lazily by Instance; the second null check inside the lock stops two threads that
        /// both saw null from each building an instance.
        /// </summary>
        private static MeldeFenSmartRoad instance = null;
        private static readonly object instanceLock = new object();

        public static MeldeFenSmartRoad Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (instanceLock)
                    {
                        if (instance == null)
                        {
                            instance = new MeldeFenSmartRoad();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion Singleton implementaion

        /// <summary>
        /// The constructor is public, so instances can exist apart from Instance, and each one
        /// holds its own copies of the option fields below.
        /// </summary>
        public MeldeFenSmartRoad()
        {
        }

        /// <summary>
        /// Every read and state update in this class goes through this shared business-layer
        /// instance.
        /// </summary>
        private readonly weight_informationBLL weightBll = weight_informationBLL.Instance;

        /// <summary>
        /// Set one hour in the past so the first timer tick sees more than 10 minutes elapsed and
        /// runs the error-state reset at once.
        /// </summary>
        private DateTime errorResetTime = DateTime.Now.AddHours(-1);

        private string apiDomain = global::az.sf(333116996);

        /// <summary>
        /// 平台域名 这个值需要操作员配置
        /// </summary>
        [OptionAttribute("SYTARIXApiDomain")]
        public string ApiDomain
        {
            get { return apiDomain; }
            set { apiDomain = value; }
        }

        /// <summary>
        /// Appended directly to ApiDomain after the domain's slashes are trimmed, so this path must
        /// begin with "/" or the two parts run together.
        /// </summary>
        private string apiUploadWeigh = /*/api/zhuangcai/uploadWeigh*/global::az.sf(333116987);

        /// <summary>
        /// 称重数据接口
        /// </summary>
        [OptionAttribute("SYTARIXApiApiUploadWeigh")]
        public string ApiUploadWeigh
        {
            get { return apiUploadWeigh; }
            set { apiUploadWeigh = value; }
        }

        private string apiUploadPicture = /*/api/zhuangcai/uploadPhoto*/global::az.sf(333117164);

        /// <summary>
        /// 图片接口
        /// </summary>
        [OptionAttribute("SYTARIXApiUploadPicture")]
        public string ApiUploadPicture
        {
            get { return apiUploadPicture; }
            set { apiUploadPicture = value; }
        }

        private string apiAccount = global::az.sf(333117141);

        /// <summary>
        /// 分配的pno
        /// </summary>
        [OptionAttribute("SYTARIXApiAccount")]
        public string ApiAccount
        {
            get { return apiAccount; }
            set { apiAccount = value; }
        }

        private string apiSecret = global::az.sf(333117113);

        /// <summary>
        /// 平台发放的密钥
        /// </summary>
        [OptionAttribute("SYTARIXApiSecret")]
        public string ApiSecret
        {
            get { return apiSecret; }
            set { apiSecret = value; }
        }

        /// <summary>
        /// Sent as the request's tn field, and replaced by asterisks in the logged copy of each
        /// request.
        /// </summary>
        private string apiToken = global::az.sf(333117074);

        /// <summary>
        /// 建模计算后得到的Token，24小时有效性，尽量不要手动调整
        /// </summary>
        [OptionAttribute("SYTARIXApiToken")]
        public string ApiToken
        {
            get { return apiToken; }
            set { apiToken = value; }
        }

        /// <summary>
        /// Only the private setter can change this; CheckApiSettings refuses to upload while it is
        /// blank, and ConvertToWeigh copies it into every weigh record.
        /// </summary>
        private string apiClientTicketId = global::az.sf(333113675);

        public string ApiClientTicketId
        {
            get { return apiClientTicketId; }
        }

        private void SetApiClientTicketId(string value)
        {
            apiClientTicketId = value;
        }

        /// <summary>
        /// 称重数据确认后异步直接上传信息
        /// </summary>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The upload runs on a thread-pool task and is not awaited, so saving is never held up
            // by the network; null is returned at once.
            Task.Run(() =>
            {
                UploadWeighInfo(serialNumber);
            });

            return null;
        }

        protected override void OnTimer()
        {
            try
            {
                // With re-upload disabled the timer does nothing, including the periodic reset of
                // error states.
                if (!this.ReuploadEnable) return;
                // Runs before the query so that records just reset from an error state can be
                // picked up in this same pass.
                ResetErrorUploadState();
                IEnumerable<string> items = weightBll.GetZcUploadSerialNumbers(100, true, false);
                // count is null when the query returns null, and a null int? compared with 0 is
                // false, so the loop is skipped.
                int? count = items?.Count();
                if (count > 0)
                {
                    TraceLog(string.Format(global::az.sf(333116377), count), false);
                    foreach (var sn in items)
                    {
                        UploadWeighInfo(sn);
                    }
                }

                // 补上传图片
                items = weightBll.GetUploadSerialsByZcState2(100, true);
                // Second pass: serials whose photo upload is still pending are sent through
                // UploadPicutre directly, without re-sending the weigh data.
                count = items?.Count();
                if (count > 0)
                {
                    TraceLog(string.Format(global::az.sf(333113644), count), false);
                    foreach (var sn in items)
                    {
                        // UploadPicutre reads serial_number from the entity without a null check,
                        // so a serial that no longer loads throws here and the catch below ends
                        // the whole pass.
                        weight_informationEntity wi = weightBll.GetModelByNo(sn);
                        UploadPicutre(wi);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the current pass; the remaining serials wait for the next
                // tick.
                ErrorLog(global::az.sf(333113631) + ex.Message);
            }
        }

        /// <summary>
        /// 上传称重信息
        /// </summary>
        /// <param name="sn"></param>
        public void UploadWeighInfo(string sn)
        {
            // Settings are checked before the record is loaded, so a blank endpoint or missing
            // credentials are logged without touching the database.
            if (string.IsNullOrWhiteSpace(sn)) return;

            if (CheckApiSettings())
            {
                if (!string.IsNullOrWhiteSpace(ApiUploadWeigh))
                {
                    weight_informationEntity wi = weightBll.GetModelByNo(sn);
                    // The status is lowercased before comparison, so records in any other state
                    // are skipped silently and their upload state is left unchanged.
                    if (wi?.data_status?.ToLower() == /*processed*/global::az.sf(333108463))
                    {
                        BhwsrWeigh bhw = ConvertToWeigh(wi);
                        BhwsrWeigh[] items = new BhwsrWeigh[] { bhw };
                        // Trim removes slashes at both ends of the domain; for example "host/"
                        // plus "/path" yields "host/path".
                        string u = ApiDomain.Trim('/') + ApiUploadWeigh;

                        // The platform takes an array, so the single record is wrapped in a
                        // one-element array.
                        string response = PostToPlatform(u, items);
                        if (!string.IsNullOrWhiteSpace(response))
                        {
                            // A reply that does not parse leaves rp null, and rp?.success == true
                            // is then false, so it is marked Rejected just like an explicit
                            // failure.
                            BhrsrResponse rp = response.DeserializeObject<BhrsrResponse>(false);
                            if (rp?.success == true)
                            {
                                TraceLog(sn + /* 数据上传成功 */global::az.sf(333113838), false);
                                SetZcUploadState(sn, ThirdUploadState.Success);
                                // GetValueOrDefault treats a null photo state as 0, so photos go
                                // out right after the first successful weigh upload and are not
                                // re-sent once their state is set.
                                if (wi.uploadZcState2.GetValueOrDefault() == 0)
                                {
                                    UploadPicutre(wi);
                                }
                            }
                            else
                            {
                                TraceLog(sn + /* 数据上传发生错误 */global::az.sf(333113841) + rp?.msg, false);
                                SetZcUploadState(sn, ThirdUploadState.Rejected);
                            }
                        }
                        else
                        {
                            // PostToPlatform returns null both on an empty reply and on an
                            // exception, and both cases end up as NoAnswer.
                            SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                            TraceLog(sn + /* 接口上传失败 */global::az.sf(333113818), false);
                        }
                    }
                }
                else
                {
                    TraceLog(global::az.sf(333113763), false);
                }
            }
            else
            {
                TraceLog(global::az.sf(333113742), false);
            }
        }

        /// <summary>
        /// 上传称重图片
        /// </summary>
        /// <param name="wi"></param>
        public void UploadPicutre(weight_informationEntity wi)
        {
            // wi must not be null; the serial is read before any check.
            string sn = wi.serial_number;
            if (string.IsNullOrWhiteSpace(sn)) return;

            if (CheckApiSettings())
            {
                if (!string.IsNullOrWhiteSpace(ApiUploadPicture))
                {
                    // Only a photo state of 0 starts an upload; any other state skips silently
                    // without logging.
                    if (wi.uploadZcState2.ToInt32() == 0)
                    {
                        // GetPictures returns an object with no photos filled in when the serial
                        // is blank, no files are found, or reading fails, so all three cases land
                        // in the NoPictureOnServer branch.
                        IEnumerable<BhwPictureData> items = GetPictures(wi).Photos;
                        if (items != null && items.Count() > 0)
                        {
                            string u = ApiDomain.Trim('/') + ApiUploadPicture;
                            // The photo objects posted here have their Base64 replaced inside
                            // PostToPlatform after the post, so this collection must not be reused
                            // for another upload.
                            string response = PostToPlatform(u, items);
                            if (!string.IsNullOrWhiteSpace(response))
                            {
                                BhrsrResponse rp = response.DeserializeObject<BhrsrResponse>(false);
                                if (rp?.success == true)
                                {
                                    TraceLog(sn + /*图片同步上传成功*/global::az.sf(333113443), false);
                                    SetPictureUploadState(sn, ThirdUploadState.Success);
                                    return;
                                }
                                else
                                {
                                    TraceLog(sn + /*图片同步上传失败：*/ global::az.sf(333113462) + rp?.msg, false);
                                    SetPictureUploadState(sn, ThirdUploadState.Rejected);
                                    return;
                                }
                            }
                            else
                            {
                                SetPictureUploadState(sn, ThirdUploadState.NoAnswer);
                                TraceLog(sn + global::az.sf(333113439), false);
                                return;
                            }
                        }
                        else
                        {
                            // A record with no photo files is marked NoPictureOnServer rather than
                            // staying at 0.
                            SetPictureUploadState(sn, ThirdUploadState.NoPictureOnServer);
                            TraceLog(sn + global::az.sf(333113376), false);
                            return;
                        }
                    }
                }
                else
                {
                    TraceLog(global::az.sf(333113399), false);
                }
            }
        }

        /// <summary>
        /// 调用接口上传数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private string PostToPlatform<TItems>(string url, IEnumerable<TItems> items)
        {
            // Stays null when items is null or any step throws, which callers read as no answer.
            string ret = null;
            try
            {
                DateTime v = DateTime.Now;
                // One DateTime feeds both the ts field and the signature, so the two describe the
                // same moment.
                string s = v.ToString(/*yyyy-MM-dd HH:mm:ss*/global::az.sf(333113362));
                if (items != null)
                {
                    // The signature covers the serialized items, so dataItems below must be
                    // serialized with the same settings to match the string that was signed.
                    var sign = CreateSignature(v, items.SerializeObject(false, /*yyyy-MM-dd HH:mm:ss*/ global::az.sf(333105490)));

                    var req = new BhrsrRequest()
                    {
                        pno = ApiAccount,
                        tn = ApiToken,
                        ts = s,
                        sn = sign,
                        dataItems = items.SerializeObject(false, /*yyyy-MM-dd HH:mm:ss*/ global::az.sf(333105490))
                    };
                    string reqStr = req.SerializeObject(false, /*yyyy-MM-dd HH:mm:ss*/ global::az.sf(333105490));
                    // The request is posted before any masking below; only the logged copy is
                    // altered.
                    ret = HttpHelper.PostText(url, reqStr, HttpContentType.app_json);

                    // For photo uploads the Base64 bodies are swapped for a length note so the log
                    // does not hold whole images; this changes the caller's objects.
                    if (items is IEnumerable<BhwPictureData> ps)
                    {
                        ClearPhotoData(ps);
                        req.dataItems = items.SerializeObject(false, /*yyyy-MM-dd HH:mm:ss*/ global::az.sf(333105490));
                        reqStr = req.SerializeObject(false, /*yyyy-MM-dd HH:mm:ss*/ global::az.sf(333105490));
                    }

                    // The token is masked after the post, so only the logged string carries
                    // asterisks.
                    req.tn = "******";
                    reqStr = req.SerializeObject(false, /*yyyy-MM-dd HH:mm:ss*/ global::az.sf(333105490));

                    // Only the last segment of the URL is logged, as the endpoint name.
                    TraceLog(global::az.sf(333108927) + url?.Split('/').LastOrDefault()
                        + /*\r\n请求数据：*/ global::az.sf(333113594) + reqStr
                        + /*\r\n返回数据：*/ global::az.sf(333116030) + ret, false);
                }
            }
            catch (Exception ex)
            {
                ErrorLog(global::az.sf(333113545) + ex.Message);
            }

            // The raw reply text is returned unparsed; callers deserialize and check success
            // themselves.
            return ret;
        }

        private void ClearPhotoData(IEnumerable<BhwPictureData> photos)
        {
            if (photos != null && photos.Count() > 0)
            {
                foreach (var ph in photos)
                {
                    // A null photo yields a null length, which string.Format writes as an empty
                    // value.
                    ph.photo = string.Format(/*已删除BASE64字符串，长度为：{0}*/global::az.sf(333113506), ph.photo?.Length);
                }
            }
        }

        public string CreateSignature(DateTime time, string data)
        {
            // The secret, the DateTime formatted by string.Format's default conversion and the
            // serialized data are combined, then hashed with MD5 over the UTF-8 bytes.
            string sg = string.Format(/*secret={0}&timestamp={1}&{2}*/global::az.sf(333113483), ApiSecret, time, data);
            return Weighing.Comm.Md5Helper.GetMD5String(sg, Encoding.UTF8);
        }

        /// <summary>
        /// 执行称重数据实体类转换
        /// </summary>
        /// <param name="wi"></param>
        /// <returns></returns>
        private BhwsrWeigh ConvertToWeigh(weight_informationEntity wi)
        {
            // Stays null when the status does not match exactly, with no lowercasing unlike
            // UploadWeighInfo, or when building throws.
            BhwsrWeigh bhw = null;
            if (wi?.data_status == /*processed*/global::az.sf(333108463))
            {
                try
                {
                    string sn = wi.serial_number;
                    string stid = wi.stationid;
                    // A blank station id on the record falls back to the configured station id.
                    if (string.IsNullOrWhiteSpace(stid))
                    {
                        stid = Options.stationid;
                    }
                    // The serial is cut into a 4-, 2- and 2-character folder path, for example
                    // "ABCDEFGH12" gives "ABCD", "EF", "GH"; a serial shorter than 8 characters
                    // throws here and the catch leaves the result null.
                    string path = /*D:/weighingplateform/*/global::az.sf(333114217) + sn.Substring(0, 4) + /*/*/global::az.sf(333116100)
                                        + sn.Substring(4, 2) + /*/*/global::az.sf(333116100)
                                        + sn.Substring(6, 2) + /*/*/global::az.sf(333116100)
                                        + sn + /*/*/global::az.sf(333117866);

                    // addTime falls back to the gross time when no tare time exists, and id drops
                    // its separator characters; stid.ToInt32 converts the station id text into the
                    // numeric stationId.
                    bhw = new BhwsrWeigh()
                    {
                        id = wi.id.Replace(/*-*/global::az.sf(333116489), string.Empty),
                        ticketSn = wi.serial_number + /*-Z*/global::az.sf(333114227),
                        stationName = Options.StationName,
                        clientTicketId = ApiClientTicketId,
                        stationId = stid.ToInt32(),
                        lorryNumber = wi.car_number,
                        roughWeight = wi.gross_weight?.ToString(),
                        tareWeight = wi.tare_weight?.ToString(),
                        netWeight = wi.net_weight?.ToString(),
                        roughTime = wi.gross_weight_time,
                        addTime = wi.tare_weight_time ?? wi.gross_weight_time,

                        photoLorryNumber = path + /*LorryNumber.jgp*/global::az.sf(333114186),
                        photoFront = path + /*Front.jpg*/global::az.sf(333114197),
                        photoGoods = path + /*Goods.jpg*/global::az.sf(333114175),
                        photoBehind = path + /*Behind.jpg*/global::az.sf(333114113)
                    };
                }
                catch (Exception ex)
                {
                    ErrorLog(global::az.sf(333114346) + ex.Message);
                }
            }
            return bhw;
        }

        /// <summary>
        /// 保证接口设置准确无误
        /// </summary>
        /// <returns></returns>
        private bool CheckApiSettings()
        {
            // The checks run in a fixed order and stop at the first blank value, so only one
            // missing setting is logged per call; ApiToken is not checked.
            bool ret = true;
            if (string.IsNullOrWhiteSpace(ApiDomain))
            {
                ret = false;
                TraceLog(global::az.sf(333114311), false);
            }
            else if (string.IsNullOrWhiteSpace(ApiAccount))
            {
                ret = false;
                TraceLog(global::az.sf(333114286), false);
            }
            else if (string.IsNullOrWhiteSpace(ApiSecret))
            {
                ret = false;
                TraceLog(global::az.sf(333114255), false);
            }
            else if (string.IsNullOrWhiteSpace(ApiClientTicketId))
            {
                ret = false;
                TraceLog(global::az.sf(333113960), false);
            }
            return ret;
        }

        /// <summary>
        /// 读取称重记录的图片
        /// </summary>
        /// <param name="wi"></param>
        /// <returns></returns>
        private BwhWeighPictures GetPictures(weight_informationEntity wi)
        {
            // Always returns a non-null object, so callers can read Photos without a null check.
            BwhWeighPictures ret = new BwhWeighPictures();
            string sn = wi?.serial_number;
            if (!string.IsNullOrWhiteSpace(sn))
            {
                try
                {
                    // Uses the same folder scheme as ConvertToWeigh, so a photo's photoName
                    // matches the path given in the weigh record.
                    var path = /*D:/weighingplateform/*/global::az.sf(333114217) + sn.Substring(0, 4) + /*/*/global::az.sf(333116100)
                                        + sn.Substring(4, 2) + /*/*/global::az.sf(333116100)
                                        + sn.Substring(6, 2) + /*/*/global::az.sf(333116100)
                                        + sn + /*/*/global::az.sf(333117866);
                    IEnumerable<string> files = PictureManager.GetFileListBySerial(sn, Options.PicturePath);
                    if (files != null && files.Count() > 0)
                    {
                        string stid = wi.stationid;
                        if (string.IsNullOrWhiteSpace(stid))
                        {
                            stid = Options.stationid;
                        }
                        //优先使用新格式图片
                        if (files.Any(x => x.EndsWith("mg"))) //兼容bmp、jpg、jpeg格式的图片
                        {
                            // Files ending in "mg" are preferred when any exist; otherwise every
                            // file found is kept.
                            files = files.Where(x => x.EndsWith("mg"));
                        }
                        string file = null;
                        string tkSn = sn + /*-Z*/global::az.sf(333114227);
                        // Each photo slot takes the first file whose whole path contains the given
                        // case-sensitive letter; a file matching no letter is ignored, and one
                        // file can fill more than one slot.
                        file = files.FirstOrDefault(x => x.Contains("L"));
                        if (file != null)
                        {
                            ret.PhotoLorryNumber.ticketSn = tkSn;
                            ret.PhotoLorryNumber.stationId = stid;
                            ret.PhotoLorryNumber.photoName = path + /*LorryNumber.jgp*/global::az.sf(333114186);
                            ret.PhotoLorryNumber.photo = KDImage.DecodeToBase64(file);
                        }

                        file = files.FirstOrDefault(x => x.Contains("F"));
                        if (file != null)
                        {
                            ret.PhotoFront.ticketSn = tkSn;
                            ret.PhotoFront.stationId = stid;
                            ret.PhotoFront.photoName = path + /*Front.jpg*/global::az.sf(333114197);
                            ret.PhotoFront.photo = KDImage.DecodeToBase64(file);
                        }

                        file = files.FirstOrDefault(x => x.Contains("P"));
                        if (file != null)
                        {
                            ret.PhotoBehind.ticketSn = tkSn;
                            ret.PhotoBehind.stationId = stid;
                            ret.PhotoBehind.photoName = path + /*Behind.jpg*/global::az.sf(333114113);
                            ret.PhotoBehind.photo = KDImage.DecodeToBase64(file);
                        }
                        file = files.FirstOrDefault(x => x.Contains("G"));
                        if (file != null)
                        {
                            ret.PhotoGoods.ticketSn = tkSn;
                            ret.PhotoGoods.stationId = stid;
                            ret.PhotoGoods.photoName = path + /*Goods.jpg*/global::az.sf(333114175);
                            ret.PhotoGoods.photo = KDImage.DecodeToBase64(file);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog(sn + /*图片转换出错：*/global::az.sf(333113933) + ex.Message);
                }
            }
            return ret;
        }

        /// <summary>
        /// 操作台账数据
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        private int SetPictureUploadState(string sn, ThirdUploadState state)
        {
            // Writes the state's integer value to the photo-state column; this is the state read
            // as uploadZcState2 before each photo upload.
            return weightBll.UpdateField(sn, global::az.sf(333113898), state.ToInt32());
        }

        private void ResetErrorUploadState()
        {
            // Runs at most once every 10 minutes; for example, ticks 3 and 7 minutes after a reset
            // do nothing, and the first tick after 10 minutes resets again.
            if ((DateTime.Now - this.errorResetTime).TotalMinutes > 10)
            {
                errorResetTime = DateTime.Now;
                weightBll.ResetErrorZcUploadState();
            }
        }
    }
}
