/*
 * Pushes weighing records and their pictures from the local weighing table to a remote web API,
 * and records each outcome in that table. Saving, editing, obsoleting and deleting a record all
 * call UploadWeighInfo, which chooses add, update, cancel or delete from memo19 and data_status.
 * ReUpload and two grid menu items retry records and pictures later. Every data request goes
 * through ApiPostText, which reuses or renews the cached _token and sends its code as the
 * Authorization header. Outcomes are written back as the record's upload state, memo19 (already
 * added), memo10 (picture state) and memo20 (pictures sent).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.TaltaRio
{
    [CustomizeKey("990DAC87-11D2-4D09-85DD-2F450AB5CF5F", "示例客户单位")]
    public partial class TaltaRio : CustomizerBase
    {
        /// <summary>
        /// 仅有Domain有面板维护，其余项必须和面板配置中对应
        /// </summary>
        # region 属性配置

        [Option("TaltaRioAppKey")]
        public string AppKey { get; set; } = "YOUR_APP_KEY";

        [Option("TaltaRioAppSecret")]
        public string AppSecret { get; set; } = "YOUR_APP_SECRET";

        /// <summary>
        /// 接口域名，不含api名称
        /// </summary>
        [Option("TaltaRioApiDomain")]
        public string ApiDomain { get; set; }

        /// <summary>
        /// Relative API paths. They are appended directly after ApiDomain with its slashes trimmed,
        /// so each begins with the '/' that separates it from the domain.
        /// </summary>
        public string ApiCreateToken { get; } = @"/systemApi/user/createUser";
        public string ApiAddWeighInfo { get; } = @"/systemApi/weighInfoData/add";
        public string ApiUpdateWeighInfo { get; } = @"/systemApi/weighInfoData/update";
        public string ApiCancelWeighInfo { get; } = @"/systemApi/weighInfoData/invalidWeighinfo";
        public string ApiDeleteWeighInfo { get; } = @"/systemApi/weighInfoData/deleteWeighinfo";
        public string ApiUploadWeighPic { get; } = @"/systemApi/weighInfoData/addnotesPhotos";

        /// <summary>
        /// Sent as operatorName with cancel and delete requests, and read at the moment each
        /// request body is built.
        /// </summary>
        public string CurrentOperator => UserLoginManager.UserName;

        #endregion

        #region 单例模式
        /// <summary>
        /// The constructor is private, so Instance is the only object of this class. Its _token,
        /// _batchSNs and _upErrLastResetTime are therefore shared by every hook, menu click and
        /// background task.
        /// </summary>
        private TaltaRio()
        {

        }

        public static readonly TaltaRio Instance = new TaltaRio();

        #endregion

        #region token
        /// <summary>
        /// Token定义
        /// </summary>
        public class RKToken
        {
            private string _code;

            /// <summary>
            /// Token（赋值时自动设置失效时间为1700秒后）
            /// </summary>
            public string Code
            {
                get => _code;
                // A blank value moves ExpireTime one second into the past, so IsValid turns false
                // at once. A new non-blank value gets 1700 seconds of life. Assigning the same
                // value again leaves ExpireTime unchanged: a token set at time t expires at
                // t+1700s, even if it is assigned again at t+1200s.
                set
                {
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        ExpireTime = DateTime.Now.AddSeconds(-1);
                    }
                    else if (value != _code)
                    {
                        ExpireTime = DateTime.Now.AddSeconds(1700);
                    }
                    _code = value;
                }
            }

            /// <summary>
            /// 失效时间
            /// </summary>
            public DateTime ExpireTime { get; set; }

            /// <summary>
            /// Needs both a non-blank code and an unexpired time. An object whose Code was never
            /// set is invalid because Code is null.
            /// </summary>
            public bool IsValid => !string.IsNullOrWhiteSpace(Code) && DateTime.Now < ExpireTime;
        }
        /// <summary>
        /// Token缓存
        /// </summary>
        readonly RKToken _token = new RKToken();
        #endregion
        #region 私有字段
        /// <summary>
        /// Shared data-access object: every read of a record and every state, flag or count write
        /// in this class goes through it.
        /// </summary>
        readonly weight_informationBLL _wd = weight_informationBLL.Instance;
        /// <summary>
        /// Serial numbers that a ProcessAfterSaving task is uploading at this moment. ReUpload
        /// skips them so a record is not sent by both paths at the same time.
        /// </summary>
        readonly List<string> _batchSNs = new List<string>();
        #endregion
        #region 挂接
        /// <summary>
        /// 数据作废
        /// </summary>
        /// <param name="serialNumber"></param>
        public override void AfterWeighDataObsoleted(string serialNumber)
        {
            // Obsoleting, deleting and editing all call Process. UploadWeighInfo then reads the
            // record's current data_status and decides whether the change goes out as an update, a
            // cancel or a delete.
            Process(serialNumber);
        }

        public override void AfterWeighDataDeleted(string serialNumber)
        {
            Process(serialNumber);
        }

        public override void AfterWeighDataEdited(string serialNumber)
        {
            Process(serialNumber);
        }

        /// <summary>
        /// Resets the upload state to None before sending. The bool result of UploadWeighInfo is
        /// dropped, so the outcome survives only in the state fields the web API methods write.
        /// </summary>
        private void Process(string sn)
        {
            _wd.SetZcUploadState(sn, (int)ThirdUploadState.None, string.Empty);
            UploadWeighInfo(sn);
        }

        /// <summary>
        /// Strips memo19 and memo20 from the save dictionary, so a normal save cannot overwrite
        /// the update flag or the uploaded-picture count written by this class.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var dict = args.DataDic;
            if (dict != null)
            {
                if (dict.Count() > 0)
                {
                    // nameof yields the exact keys "memo19" and "memo20". Other keys pass through
                    // untouched, and returning null lets the save continue.
                    foreach (var key in new[] { nameof(weight_informationEntity.memo19), nameof(weight_informationEntity.memo20) })
                    {
                        if (dict.ContainsKey(key))
                        {
                            dict.Remove(key);
                            TraceLog(key + "已剔除称重数据集合");
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// 称重数据保存完成动作
        /// </summary>
        /// <param name="serialNumber">流水号</param>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The upload runs on a thread-pool task so the save returns at once. The method always
            // returns null, and a failure is only logged.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(serialNumber))
                    {
                        // The serial is listed before the upload and removed after it, which keeps
                        // ReUpload away from it while the task runs.
                        _batchSNs.Add(serialNumber);
                        var success = UploadWeighInfo(serialNumber);
                        if (!success)
                        {
                            TraceLog($"{serialNumber}上传重称数据失败，流水号放入缓存集合，等待下一次适合时间上传");
                        }
                        _batchSNs.Remove(serialNumber);
                    }
                }
                catch (Exception e)
                {
                    ErrorLog($"单号{serialNumber}传输数据异常{e.Message}");
                }
            });
            return null;
        }
        #endregion
        #region 补点
        public override void ReUpload()
        {
            try
            {

                // Each call retries up to 100 record serials, then up to 10 picture serials from
                // GetSerialNumbersToUploadPic. Both loops skip serials that a save task still
                // holds.
                ResetHashUploadErrorState();
                var serialNumbers = _wd.GetZcUploadSerialNumbers(100);
                foreach (var serialNumber in serialNumbers)
                {
                    if (_batchSNs.Contains(serialNumber))
                        continue;
                    UploadWeighInfo(serialNumber);
                }

                foreach (var serialNumber in GetSerialNumbersToUploadPic())
                {
                    if (_batchSNs.Contains(serialNumber))
                        continue;
                    UploadPicsBySn(serialNumber);
                }
            }
            catch (System.Exception e)
            {
                ErrorLog("补传重称数据异常：" + e.Message);
            }
        }

        private void ResetHashUploadErrorState()
        {
            // _upErrLastResetTime starts at DateTime.MinValue, so the first call always resets.
            // After that, resets happen at most once every 300 seconds. Example: a reset at t
            // skips calls at t+240s and runs again at t+301s.
            if ((DateTime.Now - _upErrLastResetTime).TotalSeconds > 300)
            {
                var count1 = _wd.ResetErrorZcUploadState();
                var count2 = _wd.ResetErrorZcUploadState2();
                if (count1 + count2 > 0)
                {
                    TraceLog($"重置出错区间-->确认:{count1},取消{count2}");
                }
                _upErrLastResetTime = DateTime.Now;
            }
        }
        #endregion
        #region 界面菜单
        /// <summary>
        /// Creates new items on each read. The handlers take the grid from the clicked item's Tag,
        /// which this getter does not set.
        /// </summary>
        public override IEnumerable<ToolStripMenuItem> GridMenus
        {
            get
            {
                var item1 = new ToolStripMenuItem("上传称重信息");
                item1.Click += ReUpload_Click;
                var item2 = new ToolStripMenuItem("补传图片");
                item2.Click += ReUploadPic_Click;
                return new List<ToolStripMenuItem>() { item1, item2 };
            }
        }

        private void ReUploadPic_Click(object sender, EventArgs e)
        {
            try
            {
                // If Tag is not a DataGridView, reading CurrentRow throws. The catch below shows
                // that message. A blank or missing serial_number cell shows "无效数据" instead.
                var sn = ((sender as ToolStripMenuItem)?.Tag as DataGridView).CurrentRow?.Cells["serial_number"]?.Value?.ToString();
                if (!string.IsNullOrWhiteSpace(sn))
                {
                    MessageBox.Show(UploadPicsBySn(sn) ? $"{sn}补传图片成功" : $"{sn}补传图片失败");
                }
                else
                {
                    MessageBox.Show("无效数据");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 上传称重明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs UploadWeighInfo synchronously in the click handler and shows its bool
                // result. The picture handler above does the same with UploadPicsBySn.
                var sn = ((sender as ToolStripMenuItem)?.Tag as DataGridView).CurrentRow?.Cells["serial_number"]?.Value?.ToString();
                if (!string.IsNullOrWhiteSpace(sn))
                {
                    MessageBox.Show(UploadWeighInfo(sn) ? $"{sn}上传称重信息成功" : $"{sn}上传称重信息失败");
                }
                else
                {
                    MessageBox.Show("无效数据");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
        #region 共用方法

        /// <summary>
        /// Returns false for an unknown serial. A null DTO from CreateWeighInfoDto also gives
        /// false, because then neither add nor update sends anything.
        /// </summary>
        public bool UploadWeighInfo(string sn)
        {
            var success = false;
            var weighInfo = _wd.GetWeighInfoBySerial(sn);
            if (weighInfo != null)
            {
                var state = weighInfo.data_status?.ToLower();
                var dto = CreateWeighInfoDto(weighInfo);
                // memo19 becomes true after any add that got a parsed reply, whether accepted or
                // rejected.
                var isUpdate = weighInfo.memo19.ToBoolean();
                var notUpdateAndAdd = false;
                // While memo19 is not true, the add request is sent first, whatever data_status
                // says. A record first seen as "valid" or "invalid" is therefore added before it
                // is cancelled or deleted.
                if (!isUpdate)
                {
                    notUpdateAndAdd = AddWeighInfo(dto);
                }

                // data_status is compared in lower case. Any status other than the four below
                // returns false, even after an add. Example: memo19 false and status "partial"
                // sends only the add and returns its result. memo19 true and status "partial"
                // sends only the update.
                if (state == "init" || state == "partial")
                {
                    if (isUpdate)
                        success = UpdateWeighInfo(dto);
                    else
                        success = notUpdateAndAdd;
                }
                else if (state == "valid")
                {
                    //从确认到取消
                    success = CancelWeighInfo(sn);
                }
                else if (state == "invalid")
                {
                    //物理删除(不会存在物理删除和更新参数的情况，参数为物理删除)
                    success = DeleteWeighInfo(sn);
                }
            }

            return success;
        }

        #region token

        /// <summary>
        /// Posts appKey and appSecret as JSON with no Authorization header. Returns null when a
        /// setting is blank, the reply is empty, the token field is blank, or an exception occurs.
        /// </summary>
        private string CreateToken()
        {
            string token = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(AppKey) && !string.IsNullOrWhiteSpace(AppSecret))
                {
                    // Only slashes at the ends of ApiDomain are trimmed; the path brings its own
                    // leading '/'.
                    var url = ApiDomain.Trim('/') + ApiCreateToken;
                    var data = new Dictionary<string, object>()
                        {
                            { "appKey", AppKey },
                            { "appSecret", AppSecret },
                        }.SerializeObject();
                    var response = HttpHelper.PostText(url, data, HttpContentType.app_json);
                    TraceLog("response length " + (response?.Length ?? 0));
                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        var responseData = response.DeserializeObject<TokenResponse>();
                        if (!string.IsNullOrWhiteSpace(responseData?.token))
                        {
                            token = responseData.token;
                        }
                    }
                    else
                    {
                        TraceLog($"获取token失败，返回空值");
                    }
                }
                else
                {
                    ErrorLog("获取token参数错误");
                }
            }
            catch (Exception e)
            {
                ErrorLog("获取token异常：" + e.Message);
            }

            return token;
        }

        #endregion

        #region webapi方法

        /// <summary>
        /// Sends the full DTO to the add path. Upload state becomes Success on code 200, Rejected
        /// on any other code, and None when there is no parsed reply.
        /// </summary>
        private bool AddWeighInfo(RkWeighInfo dto)
        {
            var success = false;
            string sn = null;
            try
            {
                if (dto != null && !string.IsNullOrWhiteSpace(ApiDomain))
                {
                    var url = ApiDomain.Trim('/') + ApiAddWeighInfo;

                    if (dto != null)
                    {
                        sn = dto.serialNumber;
                        var data = dto.SerializeObject();
                        var responseText = ApiPostText(url, data);
                        TraceLog("param " + data + " response " + responseText);
                        var response = responseText?.DeserializeObject<RkResponse>();
                        if (response != null)
                        {
                            if (response.code == 200)
                            {
                                success = true;
                                TraceLog("上传单号" + sn + "称重数据成功");
                                SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Success);
                                // memo19 is set to true on success and also on a rejected add.
                                SetWeighInfoUpdateFlagBySn(sn, true);
                            }
                            else
                            {
                                // Because a rejected add also sets memo19, a later retry of this
                                // record takes the update path instead of adding again.
                                SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Rejected);
                                SetWeighInfoUpdateFlagBySn(sn, true);
                                TraceLog("上传单号" + sn + "称重数据失败");
                            }
                        }
                        else
                        {
                            // memo19 is left alone here, so the next UploadWeighInfo tries the add
                            // again. A reply without a code keeps RkResponse's -1 and lands in the
                            // Rejected branch above.
                            SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.None);
                            TraceLog("上传单号" + sn + "称重数据失败，未收到响应");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog($"上传称重数据流水号{sn}异常{e.Message}");
            }

            return success;
        }

        /// <summary>
        /// Uses the same state mapping as AddWeighInfo but never touches memo19. It is reached only
        /// once memo19 is true.
        /// </summary>
        private bool UpdateWeighInfo(RkWeighInfo dto)
        {
            var success = false;
            var sn = dto?.serialNumber;
            try
            {
                if (dto != null && !string.IsNullOrWhiteSpace(ApiDomain))
                {
                    var url = ApiDomain.Trim('/') + ApiUpdateWeighInfo;
                    var data = dto.SerializeObject();
                    var responseText = ApiPostText(url, data);
                    TraceLog("param " + data + " response " + responseText);
                    var response = responseText?.DeserializeObject<RkResponse>();
                    if (response != null)
                    {
                        if (response.code == 200)
                        {
                            success = true;
                            SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Success);
                            TraceLog("更新单号" + sn + "称重数据成功");
                        }
                        else
                        {
                            SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Rejected);
                            TraceLog("更新单号" + sn + "称重数据失败");
                        }
                    }
                    else
                    {
                        SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.None);
                        TraceLog("上传单号" + sn + "称重数据失败，未收到响应");
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog($"更新称重数据流水号{sn}异常{e.Message}");
            }

            return success;
        }

        /// <summary>
        /// Re-reads the record so its current update_time goes out with the serial and operator. An
        /// empty reply sets None. A non-empty reply sets Success only for code 200; a null parse
        /// result or any other code sets Rejected.
        /// </summary>
        private bool CancelWeighInfo(string sn)
        {
            var success = false;
            try
            {
                if (!string.IsNullOrWhiteSpace(ApiDomain) & !string.IsNullOrWhiteSpace(sn))
                {
                    var url = ApiDomain.Trim('/') + ApiCancelWeighInfo;
                    var weighInfo = _wd.GetWeighInfoBySerial(sn);
                    var data = new Dictionary<string, object>()
                    {
                        { "serialNumber", sn },
                        { "operatorName", CurrentOperator },
                        { "updateTime", weighInfo?.update_time },
                    }.SerializeObject();
                    var responseText = ApiPostText(url, data);
                    TraceLog("param " + data + " response " + responseText);
                    if (!string.IsNullOrWhiteSpace(responseText))
                    {
                        var response = responseText.DeserializeObject<RkResponse>();
                        if (response?.code == 200)
                        {
                            success = true;
                            SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Success);
                            TraceLog("取消单号" + sn + "称重数据成功");
                        }
                        else
                        {
                            SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Rejected);
                            TraceLog("取消单号" + sn + "称重数据失败");
                        }
                    }
                    else
                    {
                        SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.None);
                        TraceLog("上传单号" + sn + "称重数据失败，未收到响应");
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog("取消称重数据异常" + e.Message);
            }
            return success;
        }
        /// <summary>
        /// Same request shape and state mapping as CancelWeighInfo, aimed at the delete path.
        /// UploadWeighInfo calls it for records whose status is "invalid".
        /// </summary>
        private bool DeleteWeighInfo(string sn)
        {
            var success = false;
            try
            {
                if (!string.IsNullOrWhiteSpace(sn) && !string.IsNullOrWhiteSpace(ApiDomain))
                {
                    var url = ApiDomain.Trim('/') + ApiDeleteWeighInfo;
                    var weighInfo = _wd.GetWeighInfoBySerial(sn);
                    var data = new Dictionary<string, object>()
                    {
                        { "serialNumber", sn },
                        { "operatorName", CurrentOperator },
                        { "updateTime", weighInfo?.update_time },
                    }.SerializeObject();
                    var responseText = ApiPostText(url, data);
                    TraceLog("param " + data + " response " + responseText);
                    if (!string.IsNullOrWhiteSpace(responseText))
                    {
                        var response = responseText.DeserializeObject<RkResponse>();
                        if (response?.code == 200)
                        {
                            success = true;
                            SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Success);
                            TraceLog("物理删除单号" + sn + "称重数据成功");
                        }
                        else
                        {
                            SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.Rejected);
                            TraceLog("物理删除单号" + sn + "称重数据失败");
                        }
                    }
                    else
                    {
                        SetWeighInfoRkUploadStateBySn(sn, ThirdUploadState.None);
                        TraceLog("上传单号" + sn + "称重数据失败，未收到响应");
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog($"物理删除单号{sn}称重数据时异常" + e.Message);
            }

            return success;
        }

        /// <summary>
        /// Returns true only when the API accepts a batch. Nothing to send, missing settings or an
        /// up-to-date count all return false, even where the picture state is set to Success.
        /// </summary>
        private bool UploadPicsBySn(string serialNumbers)
        {
            var success = false;
            try
            {
                if (string.IsNullOrWhiteSpace(ApiDomain)
                    || string.IsNullOrWhiteSpace(serialNumbers))
                    return success;
                var url = ApiDomain.Trim('/') + ApiUploadWeighPic;
                var urls = PictureManager.GetPicturesBySerialNumber(serialNumbers);
                var weighInfo = this._wd.GetModelByNo(serialNumbers);
                var weighingTime = weighInfo.weighing_time.ToDateTime();
                // A record weighed less than 5 seconds ago makes the method wait 5 seconds once
                // and re-read the record. The urls list fetched above is kept as it was.
                if ((DateTime.Now - weighingTime).TotalSeconds < 5)
                {
                    //头车完成，尾车暂未完成
                    System.Threading.Thread.Sleep(5000);
                    weighInfo = this._wd.GetModelByNo(serialNumbers);
                }
                var state = weighInfo.data_status;
                var uploadedPicCount = weighInfo.memo20.ToInt32(); //已上传图片数量
                // Example: 4 picture urls and memo20 "4" set the picture state to Success without
                // sending anything.
                if (uploadedPicCount >= urls.Count())
                {
                    //上传成功
                    SetWeighInfoRkPicUploadStateBySn(serialNumbers, ThirdUploadState.Success);
                    return success;
                }

                if (uploadedPicCount > 0)
                {
                    // On later passes the names already accepted are skipped and only non-blank
                    // entries containing "http" are kept. The log prints this filtered count twice.
                    urls = urls.Skip(uploadedPicCount).Where(m => !string.IsNullOrWhiteSpace(m) && m.Contains("http")).ToArray();
                    TraceLog(string.Format("serialNumbers:{0},拼接图片数量为{1}，有效地址数量{2}", serialNumbers,
                        urls?.ToList()?.Count, urls?.ToList()?.Count));
                }

                // Example: 5 urls with memo20 "2" skip the first 2. If all 3 remaining contain
                // "http", 3 names are sent, and on code 200 memo20 is set to 3 + 2 = 5.
                var count = urls.Count();
                // Also reached when every remaining entry was blank or lacked "http".
                if (count <= 0)
                {
                    SetWeighInfoRkPicUploadStateBySn(serialNumbers, ThirdUploadState.Success);
                    return success;
                }

                // Keeps the last '/' segment up to its first '.', so a url ending in "/pic1.jpg"
                // sends "pic1".
                var fileNames = urls
                    .Select(m => m.Split('/').LastOrDefault()?.Split('.').FirstOrDefault());
                var param = new Dictionary<string, object>()
                {
                    { "serialNumber", serialNumbers },
                    { "fileName", fileNames },
                };
                var data = param.SerializeObject();
                // data was serialized before this replacement, so the request still carries the
                // names. Only the logged copy shows the count in their place.
                param["fileName"] = string.Format("[共{0}张图片]", urls.Count());
                var paramStr = param.SerializeObject();
                var responseText = ApiPostText(url, data);
                TraceLog($"{serialNumbers}" + " param " + paramStr + " response " + responseText);
                var response = responseText?.DeserializeObject<RkResponse>();
                if (response != null)
                {
                    if (response?.code == 200)
                    {
                        // The stored count adds the filtered count sent now to the earlier count,
                        // so the next call skips all of them.
                        success = true;
                        //保存上传成功图片数量
                        SetWeighInfoUploadPicCount(serialNumbers, count + uploadedPicCount);
                        SetWeighInfoRkPicUploadStateBySn(serialNumbers, ThirdUploadState.Success);
                        TraceLog($"{serialNumbers}" + $"上传图片成功");
                    }
                    else
                    {
                        SetWeighInfoRkPicUploadStateBySn(serialNumbers, ThirdUploadState.Rejected);
                        TraceLog($"{serialNumbers}" + $"上传图片失败");
                    }
                }
                else
                {
                    SetWeighInfoRkPicUploadStateBySn(serialNumbers, ThirdUploadState.None);
                    TraceLog($"{serialNumbers}" + $"上传图片失败");
                }
            }
            catch (Exception e)
            {
                ErrorLog("上传图片异常：" + e.Message);
            }

            return success;
        }

        #endregion

        #region Postex

        /// <summary>
        /// Returns null without sending when url or data is blank or no valid token can be
        /// obtained. Callers record a null reply as state None.
        /// </summary>
        private string ApiPostText(string url, string data)
        {
            string responseText = null;
            if (!string.IsNullOrWhiteSpace(url)
                && !string.IsNullOrWhiteSpace(data))
            {
                var last = url.Trim('/').Split('/')?.LastOrDefault();

                if (CreateTokenSafety())
                {
                    // The raw token code is the whole Authorization value, with no scheme prefix.
                    var header = new Dictionary<string, string>() { { "Authorization", _token.Code } };
                    responseText = HttpHelper.PostText(url, data, HttpContentType.app_json, header);

                    // A 401 clears and refetches the token for later calls. This request is not
                    // resent, so the caller gets the 401 text and records it as Rejected.
                    var code = responseText.DeserializeObject<RkResponse>()?.code;
                    ValidateResponseCode(code);
                }
                else
                {
                    TraceLog("调用webapi获取token无效");
                }
            }

            return responseText;
        }

        /// <summary>
        /// Fetches a new token only when the cached one is invalid. A failed fetch leaves the cache
        /// invalid and returns false.
        /// </summary>
        private bool CreateTokenSafety()
        {
            if (!_token.IsValid)
            {
                var token = CreateToken();
                if (!string.IsNullOrWhiteSpace(token))
                {
                    _token.Code = token;
                }
            }

            return _token.IsValid;
        }

        /// <summary>
        /// Acts on 401 alone. A null code or any other code changes nothing.
        /// </summary>
        private void ValidateResponseCode(int? code)
        {
            switch (code)
            {
                case 401:
                    //重置token并重新获取
                    _token.Code = null;
                    CreateTokenSafety();
                    break;
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Copies the entity field by field and converts the weights to text. A null entity or a
        /// failed copy returns null, which makes add and update skip without a request or a state
        /// write.
        /// </summary>
        RkWeighInfo CreateWeighInfoDto(weight_informationEntity entityInfo)
        {
            RkWeighInfo weighInfo = null;
            if (entityInfo != null)
            {
                try
                {
                    weighInfo = new RkWeighInfo()
                    {
                        id = entityInfo.id,
                        serialNumber = entityInfo.serial_number,
                        stationid = entityInfo.stationid,
                        stationname = entityInfo.stationname,
                        carNumber = entityInfo.car_number,
                        variety = entityInfo.variety,
                        specification = entityInfo.specification,
                        poundType = entityInfo.pound_type,
                        weighingType = entityInfo.weighing_type,
                        grossWeighman = entityInfo.gross_weighman,
                        grossWeightTime = entityInfo.gross_weight_time,
                        grossWeight = entityInfo.gross_weight.ToString(),
                        tareWeighman = entityInfo.tare_weighman,
                        tareWeightTime = entityInfo.tare_weight_time,
                        tareWeight = entityInfo.tare_weight.ToString(),
                        netWeight = entityInfo.net_weight.ToString(),
                        deductionWeight = entityInfo.deduction_weight.ToString(),
                        actualWeight = entityInfo.actual_weight.ToString(),
                        unit1 = entityInfo.unit1,
                        consigner = entityInfo.consigner,
                        consignee = entityInfo.consignee,
                        remarks = entityInfo.remarks,
                        weighingTime = entityInfo.weighing_time,
                        updateTime = entityInfo.update_time,
                        dataStatus = entityInfo.data_status,
                    };
                }
                catch (Exception e)
                {
                    ErrorLog("弥补数据转换Dto失败：" + entityInfo?.SerializeObject() +
                        "-->" + e.Message);
                }
            }
            return weighInfo;
        }
        #endregion

        #region 私有数据库方法

        private int SetWeighInfoRkUploadStateBySn(string sn, ThirdUploadState stateCode)
        {
            // Writes the record's upload state with an empty message. This is the state Add,
            // Update, Cancel and Delete set from each reply.
            return _wd.SetZcUploadState(sn, (int)stateCode, string.Empty);
        }
        private int SetWeighInfoUpdateFlagBySn(string sn, bool updated)
        {
            // Stored as bool.ToString(), "True" or "False", and read back through ToBoolean in
            // UploadWeighInfo.
            return _wd.UpdateField(sn, nameof(weight_informationEntity.memo19), updated.ToString());
        }

        private int SetWeighInfoRkPicUploadStateBySn(string sn, ThirdUploadState stateCode)
        {
            // The picture state goes into memo10 as its int value. GetSerialNumbersToUploadPic
            // picks only records whose memo10 is null or empty.
            return _wd.UpdateField(sn, nameof(weight_informationEntity.memo10), (int)stateCode);
        }
        private int SetWeighInfoUploadPicCount(string sn, int count)
        {
            // Stored as text and read back with ToInt32 in UploadPicsBySn, where a value of 0
            // means no filtering on the first pass.
            return _wd.UpdateField(sn, nameof(weight_informationEntity.memo20), count.ToString());
        }
        #endregion
        #region SQL
        /// <summary>
        /// 获取需补传图片的车辆
        /// </summary>
        /// <returns></returns>
        private IEnumerable<string> GetSerialNumbersToUploadPic()
        {
            // top is passed to both _wd.TOP and _wd.LIMIT. Rows qualify when memo10 is null or
            // empty, data_status is neither 'Invalid' nor 'Partial', and weighing_time is after
            // 1900-01-01.
            var top = 10;
            string sql = $"select {_wd.TOP(top)} serial_number from  {_wd.TableName} " +
                $"WHERE {_wd.IsNull}({nameof(weight_informationEntity.memo10)},'')='' AND " +
                $"{_wd.IsNull}({nameof(weight_informationEntity.memo10)},'')='' AND " +
                $"data_status not in ('Invalid','Partial') " +
                $"and weighing_time > '1900-01-01' " +
                $"{_wd.LIMIT(top)}";
            // Query<string> maps the single serial_number column of each row to a string.
            return _wd.Dapper.Query<string>(sql);
        }
        #endregion
        #endregion
    }
}
