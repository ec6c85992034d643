/*
 * Customizes the weighing application for one WMS link: it adds a delivery-order button and field
 * labels to the main form, fills delivery fields from orders matched by plate, and can cancel a
 * save that has no delivery attached. After a finished weighing is saved, it marks the linked
 * delivery used, may insert an extra one-time weighing record for petrol lines, and uploads the
 * record to the WMS on a background task. Uploads need a token, fetched by posting credentials and
 * held in the shared Cache for TokenExpires seconds; pictures go first to an S3-compatible store
 * and are sent as presigned links. ReUpload resends the records returned by
 * GetZcUploadSerialNumbers, and the sendDelivery endpoint lets the outside system push the
 * delivery orders that later weighings match against.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ALVIMEX.Device;
using Alvimex.AWS;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using Customize.alnefen;

namespace Customize.MelvoTo
{
    /// <summary>
    /// The WebApi route is the prefix under which TextApi methods of this class, such as
    /// SendDelivery, are exposed once the constructor has registered the instance.
    /// </summary>
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377F300", "示例客户")]
    [WebApi("api/jalrezo")]
    public class JalreZo : CustomizerBase
    {
        /// <summary>
        /// Starts at DateTime.MinValue, so the first CheckForFailureReset call always resets the
        /// failure state.
        /// </summary>
        public DateTime _lastFailureResetTime;
        private readonly weight_informationBLL _weightBll = weight_informationBLL.Instance;
        private readonly DeliveryBLL _deliveryBll = DeliveryBLL.Instance;
        /// <summary>
        /// The constructor registers this object with ApiHelper so its TextApi methods can be
        /// called over HTTP; code reaches the single shared object through Instance, which returns
        /// Singleton&lt;JalreZo&gt;.Instance.
        /// </summary>
        private JalreZo() { Weighing.Comm.ApiHelper.Instance.RegisterApi(this); }
        public static JalreZo Instance { get { return Singleton<JalreZo>.Instance; } }

        #region 配置项
        /// <summary>
        /// 是否启用对外取提货单信息接口
        /// </summary>
        [Option("TeltarioIsDeliveryApiEnabled")]
        public bool IsDeliveryApiEnabled { get; set; }

        /// <summary>
        /// 是否称重时必须匹配提货单
        /// </summary>
        [Option("TeltarioIsDeliveryRequired")]
        public bool IsDeliveryRequired { get; set; }

        /// <summary>
        /// 人工称重时是否不要求匹配提货单
        /// </summary>
        [Option("TeltarioSkipDeliveryCheckInManualWeigh")]
        public bool SkipDeliveryCheckInManualWeigh { get; set; }

        /// <summary>
        /// Prefixed to every uploaded serial number in UploadWeight; for example StationId "S1" and
        /// serial "000123" are sent as "S1000123", and the empty default leaves the serial
        /// unchanged.
        /// </summary>
        [Option("JalrezoStationId")]
        public string StationId { get; set; } = string.Empty;

        private string _wmsDomain = "http://wms.customer.example";

        [Option("JalrezoWmsDomain")]
        public string WmsDomain
        {
            // Slashes are trimmed from both ends on get and set, so joining with an API path that
            // starts with "/" gives exactly one slash; a domain ending in "/" loses that slash.
            get { return _wmsDomain?.Trim('/'); }
            set { _wmsDomain = value?.Trim('/'); }
        }
        [Option("JalrezoApiAddWeightInfo")]
        public string ApiAddWeightInfo { get; set; } = "/wmsCarWeight/addData";

        [Option("JalrezoApiGetToken")]
        public string ApiGetToken { get; set; } = "/user/login1";

        [Option("JalrezoApiKey")]
        public string ApiKey { get; set; } = "YOUR_API_KEY";

        [Option("JalrezoApiUserName")]
        public string ApiUserName { get; set; } = "administrator";

        [Option("JalrezoApiPassword")]
        public string ApiPassword { get; set; } = "YOUR_API_PASSWORD";

        /// <summary>
        /// Lifetime in seconds of the cached token, counted from the moment the Token setter stores
        /// it.
        /// </summary>
        [Option("JalrezoTokenExpires")]
        public int TokenExpires { get; set; } = 300;

        /// <summary>
        /// The default is a new GUID text created with the object, used as the first segment of
        /// each S3 object key built in GetPicUrls.
        /// </summary>
        [Option("JalrezoPicturePathPrefix")]
        public string PicturePathPrefix { get; set; } = $"{Guid.NewGuid()}";

        [Option("JalrezoAwsDomain")]
        public string AwsDomain { get; set; } = "";

        [Option("JalrezoAwsSignatureVersion")]
        public string AwsSignatureVersion { get; set; } = "v4";

        [Option("AwsForcePathStyle")]
        public bool AwsForcePathStyle { get; set; } = true;

        [Option("JalrezoAwsAccessKey")]
        public string AwsAccessKey { get; set; } = "";

        [Option("JalrezoAwsSecretKey")]
        public string AwsSecretKey { get; set; } = "";

        [Option("JalrezoAwsBucketName")]
        public string AwsBucketName { get; set; } = "";

        [Option("JalrezoPresignedUrlExpires")]
        public int PresignedUrlExpires { get; set; } = 731;

        /// <summary>
        /// 是否上传自动称重出库单
        /// </summary>
        [Option("JalrezoIsDeliveryInAuto")]
        public bool IsDeliveryInAuto { get; set; }

        /// <summary>
        /// 是否上传人工称重出库单
        /// </summary>
        [Option("JalrezoIsDeliveryInManual")]
        public bool IsDeliveryInManual { get; set; }

        /// <summary>
        /// 是否忽略上传出库订单货物信息
        /// </summary>
        [Option("JalrezoIgnoreDeliveryGoods")]
        public bool IgnoreDeliveryGoods { get; set; }

        /// <summary>
        /// The delivery table (FormDelivery lists a field's values from it).
        /// </summary>
        public static string TableNamePrefix => DeliveryBLL.Instance.TableName;

        /// <summary>
        /// The cache key of the WMS token. Its text is not shown: a hidden string, taken through
        /// the part's hidden-string stand-in (an empty string).
        /// </summary>
        private static readonly string CacheKey = az.sf(0);

        /// <summary>
        /// 用过的提货单过期时间（精确到小时）
        /// </summary>
        [Option("JalrezoDeliveryExpires")]
        public int DeliveryExpires { get; set; } = 24;
        #endregion

        /// <summary>
        /// Reading returns null when the cache entry is missing or has expired, which makes
        /// EnsureToken log in again; writing stores with an absolute expiry of now plus
        /// TokenExpires seconds, so 300 keeps a token for five minutes.
        /// </summary>
        public string Token
        {
            get { return Cache.Get(CacheKey, null)?.ToString(); }
            set { Cache.Set(CacheKey, value, DateTime.Now.AddSeconds(TokenExpires)); }
        }

        #region 界面
        /// <summary>
        /// A new settings form is built on every read.
        /// </summary>
        public override Form SettingForm { get { return new FormSetting(); } }
        /// <summary>
        /// Each read builds a new list and a new Button wired to BtRef_Click, so callers should
        /// read it once when laying out the form.
        /// </summary>
        public override IEnumerable<Button> MainButtons
        {
            get
            {
                List<Button> bts = new List<Button>();
                var btRef = new Button() { Text = "关联提货单" };
                btRef.Click += BtRef_Click;
                bts.Add(btRef);

                return bts;
            }
        }

        /// <summary>
        /// Sets labels for the custom fields, hides ft_6018, pushes the labels to the language
        /// table and refreshes the field box; returns true only when SetHidenFields reports at
        /// least one field hidden.
        /// </summary>
        public override bool InitUI()
        {
            //系统语言配置参数
            Dictionary<string, string> dicLang = new Dictionary<string, string>()
            {
                {"ft_6009","烟箱数"},{"ft_6010","油气回收量"},{"ft_6011","监督编号"},{"field_width","30"},
                {"ft_6012","密封次数"},{"ft_6013","密封结果"},
                {"ft_6014","地磅码"},
                {"ft_6015","存储位置"},
                {"ft_6017","送货人"},
                {"ft_6018","磅单条码"}
            };
            var dbFd = FieldDefinitionBLL.Instance;
            dbFd.SetDisplay(dicLang.Keys.ToArray());
            var hidenCount = dbFd.SetHidenFields("ft_6018");
            MultiLanguage.Instance.UpdateCustLang(dicLang);
            IMain?.RefreshFieldBox();
            return hidenCount > 0;
        }

        #endregion

        #region 业务逻辑
        /// <summary>
        /// Fills the delivery fields once the scale settles, but only when a plate is entered, no
        /// unfinished weighing exists for that plate, and exactly one delivery matches it for
        /// today; zero or several matches leave the fields for the operator to pick with the
        /// button.
        /// </summary>
        public override void AfterWeighing(double weight, Dictionary<string, string> dic)
        {
            try
            {
                string carNumber = IMain.GetFieldText<string>(m => m.car_number);
                if (!string.IsNullOrWhiteSpace(carNumber))
                {
                    //按车牌匹配没有未完成的称重
                    var notDone = _weightBll.GetUndoneWeighByPlate(carNumber);
                    // A non-null result means an earlier pass for this plate is still open, so its
                    // fields are left as they are.
                    if (notDone == null)
                    {
                        var deliveries = _deliveryBll.MatchDelivery(carNumber, DateTime.Today);
                        if (deliveries.Count() == 1)
                        {
                            var dic2 = deliveries.FirstOrDefault().ToFieldDic();
                            IMain.SetFieldText(dic2, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so weighing goes on without a matched delivery.
                ErrorLog($"称重完成后匹配提货单失败：{ex}");
            }
        }

        /// <summary>
        /// Cancels the save when deliveries are required and either order_serial or memo11 is
        /// blank; the check covers every automatic weighing, and covers manual weighing unless
        /// SkipDeliveryCheckInManualWeigh is set.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            CustomizeResponse res = new CustomizeResponse();
            try
            {
                if (IsDeliveryRequired)
                {
                    // Example: manual weighing with the skip option on gives false || (true &&
                    // false) = false, so the save proceeds; automatic weighing gives true whatever
                    // the option.
                    bool weighCheck = args.IsManualWeigh == false || args.IsManualWeigh && !SkipDeliveryCheckInManualWeigh;
                    if (weighCheck)
                    {
                        string orderSn = IMain.GetFieldText<string>(m => m.order_serial);
                        string memo11 = IMain.GetFieldText<string>(m => m.memo11);
                        if (string.IsNullOrWhiteSpace(orderSn) || string.IsNullOrWhiteSpace(memo11))
                        {
                            res.Cancel = true;
                            res.NotifyMessage = "无提货单信息，不能进行计量";
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // On an exception the response is returned as created, without setting Cancel
                // here.
                ErrorLog(ex.Message);
            }
            return res;
        }

        /// <summary>
        /// 称重数据保存后处理，非第三方调用，绑定提货单
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            try
            {
                // Reloads the saved record by serial; only a record whose status is 称量结束 and that
                // carries an order serial marks its delivery used and records the match.
                var ent = _weightBll.GetModelByNo(sn);
                TraceLog($"称重数据保存后：{sn} {ent.car_number} Gross={ent?.gross_weight} Tare={ent?.tare_weight} Net={ent.net_weight}");
                string orderSn = ent.order_serial;
                // The status string is parsed into WeighDataStatus before comparing, so the check
                // is on the enum value rather than on raw text.
                bool processDone = ent.data_status.ToEnum<WeighDataStatus>(true) == WeighDataStatus.称量结束;
                if (!string.IsNullOrWhiteSpace(orderSn) && processDone)
                {
                    UpdateDeliveryUsedStatus(ent.order_serial, ent.memo11);
                    LogDeliveryMatchInfo(ent, orderSn);
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"后处理绑定提货单失败:{ex}");
            }
            // The upload always runs on a thread-pool task, even when binding failed; UploadWeight
            // then ignores records that are not finished, and this method returns before the
            // upload ends.
            Task.Run(work);
            void work()
            {
                UploadWeight(sn);
            }
            // A null response means nothing further for the caller to apply.
            return null;
        }
        #endregion

        public override void ReUpload()
        {
            try
            {
                // Failure states may be reset first, at most once every 300 seconds, so records
                // that failed earlier become eligible again.
                this.CheckForFailureReset();
                var numbers = _weightBll.GetZcUploadSerialNumbers(100, true, false);
                var count = numbers?.Count();
                // count is a nullable int; when numbers is null, count > 0 is false and nothing is
                // resent.
                if (count > 0 == true)
                {
                    TraceLog($"重传失败数{count}");
                    // Records are uploaded one after another on the calling thread; each call
                    // handles its own errors, so one failure does not stop the rest.
                    foreach (string no in numbers)
                    {
                        UploadWeight(no);
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorLog("重传数据异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 检查是否需要重置失败计数
        /// </summary>
        private void CheckForFailureReset()
        {
            var now = DateTime.Now;
            // Example: a reset done 200 seconds ago is skipped, one done 301 seconds ago runs
            // again.
            if ((now - _lastFailureResetTime).TotalSeconds > 300)
            {
                var count = _weightBll.ResetErrorZcUploadState();
                if (count > 0)
                    TraceLog($"重置失败计数到{count}");
                _lastFailureResetTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 上传单次称重数据
        /// </summary>
        /// <param name="sn"></param>
        public void UploadWeight(string sn)
        {
            // A missing record gives null, which the entity overload returns on at once.
            var ent = _weightBll.GetModelByNo(sn);
            UploadWeight(ent);
        }

        /// <summary>
        /// 上传单次称重数据
        /// </summary>
        /// <param name="wi"></param>
        public void UploadWeight(weight_informationEntity wi)
        {
            var sn = wi?.serial_number;
            try
            {
                // Unfinished or missing records return without touching their upload state, so
                // they are not marked failed.
                if (wi == null || wi.data_status?.ToEnum<WeighDataStatus>(true) != WeighDataStatus.称量结束) return;
                string url;
                string json;
                string content;
                Response resp;
                // Without a token nothing is posted and the state is left unchanged.
                if (!EnsureToken())
                {
                    TraceLog("未从客户WMS接口获取到有效的访问Token");
                    return;
                }
                var token = Token;
                var data = wi.ToYpWeight();
                // The WMS serial number is StationId joined to the local serial, overwriting the
                // value produced by ToYpWeight.
                data.serialNumber = StationId + wi.serial_number;
                // Gives an empty list when AWS is not configured or no picture is found, so
                // records still upload without images.
                var imgPaths = GetPicUrls(sn);
                data.carImage = imgPaths;
                url = WmsDomain + ApiAddWeightInfo;
                json = data.SerializeObject();
                // Each request carries the API key and the cached token in the form "bearer
                // <token>".
                var headers = new Dictionary<string, string>
                {
                    ["x-api-key"] = ApiKey,
                    ["x-access-token"] = $"bearer {token}"
                };
                content = HttpHelper.PostText(url, json, HttpContentType.app_json, headers);
                TraceLog($"客户WMS接口 {url} 上送 {json} 响应 {content}");
                resp = content.DeserializeObject<Response>();
                // Code 200 sets Success, any other code sets Rejected, and a response that cannot
                // be parsed sets NoAnswer; exceptions reach the catch, which only logs and sets no
                // state.
                if (resp != null)
                {
                    if (resp?.code == 200)
                    {
                        TraceLog($"{sn}客户WMS接口上传成功");
                        SetZcUploadState(sn, ThirdUploadState.Success);
                    }
                    else
                    {
                        TraceLog($"{sn}客户WMS接口上传失败 {resp?.message}");
                        SetZcUploadState(sn, ThirdUploadState.Rejected);
                    }
                }
                else
                {
                    TraceLog($"{sn}客户WMS接口响应为空");
                    SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                }
            }
            catch (Exception ex)
            {

                ErrorLog($"客户WMS接口 {sn} 处理异常 {ex.Message}");
            }
        }

        /// <summary>
        /// Uploads up to four pictures of the record to the S3 store and returns the presigned
        /// links; a helper is built per call from the configured options.
        /// </summary>
        private List<string> GetPicUrls(string sn)
        {
            List<string> links = new List<string>();
            try
            {
                if (!string.IsNullOrWhiteSpace(AwsDomain))
                {
                    var srcPaths = GetPicPath(sn);
                    if (srcPaths != null && srcPaths.Count() > 0)
                    {
                        var op = new S3Option()
                        {
                            ServiceURL = AwsDomain,
                            AccessKey = AwsAccessKey,
                            SecretKey = AwsSecretKey,
                            ForcePathStyle = AwsForcePathStyle,
                            SignatureVersion = AwsSignatureVersion
                        };
                        var s3 = new AWSS3Helper(op);
                        foreach (string path in srcPaths)
                        {
                            var fileName = Path.GetFileNameWithoutExtension(path);
                            // Example: prefix "abc" and source file "X_Front_T_.png" give key
                            // "abc/X_Front_T_.jpg"; the extension is always replaced by .jpg.
                            var key = PicturePathPrefix + "/" + fileName + ".jpg";
                            var bytes = KDImage.DecodeToBytes(path);
                            var link = s3.UploadObjectAndGetURL(bytes, key, AwsBucketName, PresignedUrlExpires);
                            // Blank links are dropped; an exception stops further uploads, but
                            // links gathered before it are still returned.
                            if (!string.IsNullOrWhiteSpace(link))
                                links.Add(link);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("上传图片过程异常：" + ex.Message);
            }
            return links;
        }

        /// <summary>
        /// Returns at most four existing picture files for the serial, taken in the order Front_T_,
        /// Back_T_, Front_F_, Back_F_; a blank serial or an error gives an empty list.
        /// </summary>
        private List<string> GetPicPath(string sn)
        {
            IEnumerable<string> paths;
            List<string> srcPaths = new List<string>();
            if (!string.IsNullOrWhiteSpace(sn))
            {
                try
                {
                    paths = PictureManager.GetFileListBySerial(sn, Options.PicturePath);
                    // The filter is deferred, so File.Exists runs again each time paths is
                    // enumerated below.
                    paths = paths.Where(m => !string.IsNullOrEmpty(m) && File.Exists(m));
                    //删除大图
                    if (paths.Count(m => m.Contains("_F_")) > 0)
                    {
                        // When any path contains "_F_", files ending in "_F_.jpg" are removed
                        // before the tag search.
                        paths = paths.Where(m => !m.Contains("_F_.jpg"));
                    }
                    string[] arrDir = new[] { "Front_T_", "Back_T_", "Front_F_", "Back_F_" };
                    for (int i = 0; i < arrDir.Length; i++)
                    {
                        // Only the first path holding each tag is kept, so several files with the
                        // same tag yield one entry.
                        var matchedPath = paths.FirstOrDefault(m => m.Contains(arrDir[i]));
                        if (!string.IsNullOrWhiteSpace(matchedPath))
                        {
                            srcPaths.Add(matchedPath);
                        }
                    }
                }
                catch (Exception ex)
                {

                    ErrorLog($"获取图片路径过程异常：{ex}");
                }
            }
            return srcPaths;
        }

        /// <summary>
        /// 客户WMS接口必须带Token参数
        /// </summary>
        /// <returns></returns>
        private bool EnsureToken()
        {
            // Logs in only when the cache holds no token, then reads Token again, so the result is
            // false when the login failed or returned a blank token.
            var token = Token;
            if (string.IsNullOrWhiteSpace(token))
            {
                GetToken();
            }
            return !string.IsNullOrWhiteSpace(Token);
        }

        /// <summary>
        /// Posts the user name and password as JSON with the API key header; a non-blank
        /// accessToken is cached through the Token setter, while any failure is logged and leaves
        /// the cache as it was.
        /// </summary>
        public void GetToken()
        {
            try
            {
                var url = WmsDomain + ApiGetToken;
                var dic = new Dictionary<string, object>()
                {
                    ["username"] = ApiUserName,
                    ["password"] = ApiPassword
                };
                var json = dic.SerializeObject();
                var headers = new Dictionary<string, string>()
                {
                    ["x-api-key"] = ApiKey,
                };
                var content = HttpHelper.PostText(url, json, HttpContentType.app_json, headers);
                var data = content.DeserializeObject<TokenResponse>();
                TraceLog($"获取Token {url} 响应 {data?.message}");
                var token = data?.accessToken;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    TraceLog("获取针对第三方接口的Token成功");
                    Token = token;
                }
                else
                {
                    TraceLog("获取针对第三方接口的Token失败：" + data?.message);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("获取Token " + ex.Message);
            }
        }

        /// <summary>
        /// 手工指定提货单匹配
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRef_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens or reuses the delivery form for the current plate and queries it at once
                // when a plate is entered; the selection is applied when the form closes.
                var car = IMain?.GetFieldText<string>(m => m.car_number);
                FormDelivery fm = FormHelper.ActivateOrCreateForm<FormDelivery>(false, car);
                //自动查询
                if (!string.IsNullOrWhiteSpace(car))
                {
                    fm.QueryDataForWeighing(car);
                }
                fm.FormClosed += Fm_FormClosed;
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        private void Fm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Nothing happens when the form is closed without a selected order.
                DeliveryEntity dn = (sender as FormDelivery)?.SelectedOrder;
                if (dn != null)
                {
                    string plate = dn.licensePlate;
                    string licensePlate = IMain.GetFieldText<string>(m => m.car_number);
                    // Plates are compared as exact strings, so a difference in case or spacing
                    // also counts as a mismatch; in that case the operator only gets a warning and
                    // no fields are filled.
                    if (plate != licensePlate)
                    {
                        IMain.ShowMsg("所选提货单车牌号只做参考，请以实际计量车辆的牌照核对值为准");
                    }
                    else
                    {
                        SelectedDeliveryEntityToMemo(dn);
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// 将指定的提货单信息填充到界面
        /// </summary>
        /// <param name="dn"></param>
        private void SelectedDeliveryEntityToMemo(DeliveryEntity dn)
        {
            // A null entity is ignored; otherwise its field dictionary is written to the form.
            if (dn != null)
            {
                var dicMao = dn.ToFieldDic();
                IMain.SetFieldText(dicMao, true);
            }
        }

        /// <summary>
        /// 已匹配提货单的单据状态字段赋值
        /// </summary>
        /// <param name="orderSn"></param>
        /// <param name="memo">单据状态</param>
        private void UpdateDeliveryUsedStatus(string orderSn, string memo)
        {
            try
            {
                // Example: order "A1" and memo11 "M5" give key "A1_M5", the same
                // orderNumber_materialCode shape that SendDelivery uses as the delivery id.
                string key = orderSn + "_" + memo;
                var count = _deliveryBll.SetUsedStatus(key, true);
                TraceLog($"更新提货单状态{key} {count}");
            }
            catch (Exception ex)
            {
                ErrorLog($"更新提货单状态错误：{ex}");
            }
        }

        /// <summary>
        /// 保存称重记录后记录和提货单的匹配记录
        /// </summary>
        /// <param name="ent"></param>
        /// <param name="orderSn"></param>
        private void LogDeliveryMatchInfo(weight_informationEntity ent, string orderSn)
        {

            // Inserts a separate one-time weighing record when the order has a delivery line whose
            // material name, with hyphens removed, contains 汽油; for example "92-汽油" becomes "92汽油"
            // and matches.
            if (ent.data_status.ToEnum<WeighDataStatus>(true) == WeighDataStatus.称量结束)
            {
                try
                {
                    var dns = _deliveryBll.GetDeliveryByOrder(orderSn);
                    var count = dns.Count();
                    var dn = dns.Where(m => m.materialName.Replace("-", "").Contains("汽油"));
                    if (dn != null && dn.Count() > 0)
                    {
                        // The new record takes its gross weight and every time from the second
                        // weighing, and its pound number and weigher from the tare side, with
                        // memo11 set to the order serial.
                        var approachTime = ent.second_weighing_time;
                        var approach = new weight_informationEntity()
                        {
                            id = Guid.NewGuid().ToString(),
                            stationid = ent.stationid,
                            stationname = ent.stationname,
                            car_number = ent.car_number,
                            pound_type = ent.pound_type,
                            data_status = "一次称重",
                            gross_weight = ent.second_weight_value,
                            gross_weight_time = approachTime,
                            first_weighing_time = approachTime,
                            weighing_time = approachTime,
                            update_time = approachTime,
                            gross_pound_number = ent.tare_pound_number,
                            gross_weighman = ent.tare_weighman,
                            first_weight_value = ent.second_weight_value,
                            update_user = ent.update_user,
                            weighing_type = ent.weighing_type,
                            unit1 = ent.unit1,
                            weighing_mode = ent.weighing_mode,
                            memo11 = orderSn,
                        };
                        // Delivery details are copied only when exactly one petrol line matches;
                        // with two or more, the record is inserted without them.
                        if (dn != null && dn.Count() == 1)
                        {
                            var dn1 = dn.FirstOrDefault();
                            if (dn1 != null)
                                dn1.FillDeliveryInWeight(approach);
                        }
                        // A fresh serial is assigned just before insert, so the new record never
                        // reuses the source record's serial.
                        approach.serial_number = _weightBll.GenSerialNumber();
                        if (_weightBll.Dapper.Insert(approach) > 0)
                        {
                            TraceLog($"{approach.serial_number}称重成功，毛重:{approach.gross_weight}，Insert成功");
                        }
                        else
                        {
                            TraceLog($"Insert失败");
                        }
                    }
                    else
                    {
                        TraceLog($"当前提货单不含有指定的材料信息{count}");
                    }
                }
                catch (Exception ex)
                {

                    ErrorLog($"保存称重数据后写日志到数据库失败：{ex}");
                }
            }
        }

        #region 接口和工具方法
        /// <summary>
        /// Stores pushed delivery orders, one DeliveryEntity per demand line, and reports how many
        /// were saved; it answers 404 while disabled, 200 when at least one line is saved, and 500
        /// otherwise.
        /// </summary>
        [TextApi("sendDelivery", "POST")]
        public Response SendDelivery(string json)
        {
            var res = new Response() { code = 500 };
            try
            {
                if (!IsDeliveryApiEnabled)
                {
                    res.code = 404;
                    res.message = "接口未启用";
                    return res;
                }
                var data = json.DeserializeObject<Delivery>(true);
                // A null body, header or line list makes the lifted comparison false, giving
                // "提货单为空" with code 500.
                if (data?.demandOrderSubtable?.Count() > 0 == true)
                {
                    int updated = 0;
                    foreach (alnefen.DemandOrder ord in data.demandOrderSubtable)
                    {
                        var dn = new DeliveryEntity();
                        // The line's serial-number subtable is replaced by its JSON text so it can
                        // be copied into the entity as one value.
                        ord.serialNumberSubtable = ord.serialNumberSubtable.SerializeObject();
                        ReflectionHelper.CopyProperties(data, dn);
                        // Line properties are copied after the header, so a property present on
                        // both takes the line's value.
                        ReflectionHelper.CopyProperties(ord, dn);
                        // The id is order number plus material code, so a repeated push of the
                        // same line targets the same id.
                        dn.id = dn.orderNumber + "_" + dn.materialCode;
                        if (_deliveryBll.SaveDelivery(dn) > 0)
                        {
                            DayLogBLL.Instance.WriteLog("接收提货单：" + dn.orderNumber + "_" + dn.materialName);
                            // Example: three lines with two saved give code 200 and message
                            // "保存2条".
                            updated++;
                        }
                    }
                    if (updated > 0)
                    {
                        res.code = 200;
                        res.message = $"保存{updated}条";
                    }
                    else
                    {
                        res.message = "保存失败";
                    }
                }
                else
                {
                    res.message = "提货单为空";
                }
            }
            catch (Exception ex)
            {
                // An exception keeps code 500 and returns its message to the caller.
                res.message = ex.Message;
                ErrorLog($"保存送货单发生错误：{ex}");
            }
            return res;
        }
        #endregion
    }
}
