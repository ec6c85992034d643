/*
 * Connects the weighing workflow to a remote HTTP platform and keeps a local tare store in step
 * with it. Before weighing, the plate must match a platform vehicle record. On exit, yield data is
 * fetched using the undone record's first weighing time and vin_number. On entry, a stored local
 * tare is required. Before saving, the net error percentage in the txt_wucha field is checked
 * against configured bounds, which can cancel the save or demand a second save click. After
 * saving, completed records upload a ticket on a background task, while unfinished ones post a
 * yield claim. A timer pass re-uploads records returned by GetZcUploadSerialNumbers. All platform
 * calls go through PostRequest, which returns null on any failure. Callers retry once only when
 * that null arrives in under three seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Caching;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using Weighing;
using Weighing.BLL;

using Weighing.Comm;
using Weighing.DB;
using Weighing.Entity;

namespace Customize.zenvovel
{
    /// <summary>
    /// Registers this customizer with the host under a fixed key and display label; the key string
    /// is matched as it stands and must not be edited.
    /// </summary>
    [CustomizeKey("D0278DFD-477D-4F68-ABEB-C1EDF10E1912", "佛山三水建友混凝土")]
    public class VelleLia : CustomizerBase
    {
        #region SingleInstance
        /// <summary>
        /// Sole instance; the private constructor below keeps callers from creating others, so
        /// option values and the cache are shared by every hook.
        /// </summary>
        public static readonly VelleLia Instance = new VelleLia();
        private VelleLia()
        {

        }
        #endregion
        #region Field
        /// <summary>
        /// Shared weighing-record service used for lookups by plate or serial number and for
        /// writing upload status.
        /// </summary>
        Weighing.BLL.weight_informationBLL wbll = Weighing.BLL.weight_informationBLL.Instance;
        /// <summary>
        /// 上传产量时是否保存WeighingApp本地的车辆皮重
        /// </summary>
        private bool saveLineEnable = false;
        /// <summary>
        /// 上传磅单时是否保存WeighingApp本地的车辆皮重
        /// </summary>
        private bool saveBangEnable = false;
        /// <summary>
        /// Holds raw JSON response strings, not parsed objects, under keys "VehicleInfo:"+plate and
        /// "YieldInfo:"+vehicleId, each with a 15-second absolute expiry.
        /// </summary>
        private MemoryCache cache = new MemoryCache("VelleLiaCache");
        /// <summary>
        /// Starts one hour in the past so the first OnTimer pass already exceeds the five-minute
        /// gap and resets error upload states at once.
        /// </summary>
        private DateTime dt = DateTime.Now.AddHours(-1);
        private bool _ModifyPlateByQRCode = true;
        private string _ApiDomain = "http://platform.example:8671";
        /// <summary>
        /// Lower bound, in percent, for the net error value; with the default of -1.5, a reading of
        /// -2 is below it and blocks the save.
        /// </summary>
        private float _MinNetErrorPercent = -1.5F;
        /// <summary>
        /// Upper bound, in percent; with the default of 2, a reading of 2.5 only needs a second
        /// save click rather than blocking outright.
        /// </summary>
        private float _MaxNetErrorPercent = 2;

        #endregion
        #region Option
        [Option("ModifyPlateByQRCode")]
        public bool ModifyPlateByQRCode
        {
            get { return _ModifyPlateByQRCode; }
            set { _ModifyPlateByQRCode = value; }
        }

        /// <summary>
        /// 接口访问域名，如http://platform.example
        /// </summary>
        [Option("VelleLiaDomain")]
        public string ApiDomain { get => _ApiDomain; set => _ApiDomain = (value ?? string.Empty).Trim().Trim('/'); }
        [Option("JyMinNetErrorPercent")]
        public float MinNetErrorPercent { get => _MinNetErrorPercent; set => _MinNetErrorPercent = value; }
        [Option("JyMaxNetErrorPercent")]
        public float MaxNetErrorPercent { get => _MaxNetErrorPercent; set => _MaxNetErrorPercent = value; }
        /// <summary>
        /// 上传产量时是否保存WeighingApp本地的车辆皮重
        /// </summary>
        [Option("JySaveLineEnable")]
        public bool SaveLineEnable { get => saveLineEnable; set => saveLineEnable = value; }

        /// <summary>
        /// 上传磅单时是否保存WeighingApp本地的车辆皮重
        /// </summary>
        [Option("JySaveBang")]
        public bool SaveBangEnable { get => saveBangEnable; set => saveBangEnable = value; }
        #endregion

        #region EndPoint
        /// <summary>
        /// Relative paths appended to ApiDomain by SaveLine, GetVehicle, GetYield and
        /// SaveVehicleBang respectively.
        /// </summary>
        string _updateSaveLine() => "/yp/saveClaimInfo1";
        string _getVehicle() => "/yp/getVehicleInfo";
        string _getYield() => "/yp/getYieldInfo";
        string _savebang() => "/yp/ticketReceive";
        /// <summary>
        /// This path starts with '/', like the others. ApiDomain has trailing slashes trimmed, so
        /// each path supplies its own separator.
        /// </summary>
        string _updateTare() => "/yp/saveModityWeight";

        #endregion
        #region Event

        /// <summary>
        /// Each read builds a new button and subscribes BtnSetTare_Click to it, so the host gets
        /// fresh controls every time it asks.
        /// </summary>
        public override IEnumerable<Button> MainButtons
        {
            get
            {
                var buttons = new System.Windows.Forms.Button[]
                {
                    new System.Windows.Forms.Button()
                    {
                        Text="设置皮重"
                    }
                };
                buttons[0].Click += BtnSetTare_Click;
                return buttons;
            }
        }
        /// <summary>
        /// Runs before each weighing and cancels it when the platform or the local tare store
        /// cannot support the weighing. A blank plate skips every check and returns an uncancelled
        /// response.
        /// </summary>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            CustomizeResponse response = new CustomizeResponse();
            string ErrWeighMsg;

            var plate = IMain.GetFieldText("license_plate");
            if (!string.IsNullOrWhiteSpace(plate))
            {
                // The platform vehicle record comes through the 15-second cache, so repeated
                // weighings of one plate within that window reuse a single HTTP response.
                var dic = GetVehicle(plate).ToFieldDic();
                // A plate the platform does not know cancels weighing in both directions, with
                // separate LED, voice and notify texts.
                if (dic == null || dic.Count < 1)
                {
                    response.LEDMessage = plate + "平台无记录";
                    response.VoiceMessage = plate + "不在送货计划";
                    response.NotifyMessage = plate + "不在送货计划";
                    response.Cancel = true;
                    return response;
                }
                else if (e.Direction == Weighing.InOutDirection.Exit)
                {
                    // An exit needs an undone weighing for this plate; its first_weighing_time and
                    // vin_number are the keys for the yield lookup below.
                    var wm = wbll.GetUndoneWeighByPlate(plate);
                    if (wm == null)
                    {
                        response.LEDMessage = plate + "入厂称重未完成";
                        response.VoiceMessage = plate + "不在送货计划";
                        response.NotifyMessage = plate + "入厂称重未完成，是否出厂已毛代皮";
                        response.Cancel = true;
                        return response;
                    }

                    var firstWeightTime = wm.first_weighing_time;
                    var vehicleId = wm.vin_number;

                    var yd = GetYield(vehicleId, firstWeightTime);
                    // Missing yield data cancels only in automatic weighing; in manual mode the
                    // operator just sees the notice and may continue.
                    if (yd == null)
                    {
                        response.NotifyMessage = "未获取到车辆" + plate + "毛重时间" + firstWeightTime + "的交易信息";
                        if (IMain.IsAutoWeighing)
                        {
                            response.Cancel = true;
                        }
                    }
                    else
                    {
                        var dict = yd.ToFieldDic();
                        this.IMain.SetFieldText(dict, true);
                    }
                }
                else
                {
                    //获取存储的上次毛重
                    if (IMain.FieldExists("TareWeight"))
                    {
                        // The entry path requires both a TareWeight field and a stored tare above
                        // zero; a missing field and a missing or zero tare cancel with the same
                        // message.
                        TareFile tareFile = TareFileBLL.Instance.GetValidTare(plate);
                        if (tareFile is not null && tareFile.Tare > 0)
                        {
                            IMain.SetFieldText("TareWeight", tareFile.Tare);
                        }
                        else
                        {
                            ErrWeighMsg = "无有效未超期离场皮重记录";
                            response.NotifyMessage = ErrWeighMsg;
                            response.Cancel = true;
                            LogHelper.Trace(ErrWeighMsg);
                            return response;
                        }
                    }
                    else
                    {
                        ErrWeighMsg = "无有效未超期离场皮重记录";
                        response.NotifyMessage = ErrWeighMsg;
                        response.Cancel = true;
                        LogHelper.Trace(ErrWeighMsg);
                        return response;
                    }


                    // Fields from the plate's last completed weighing are written first, and the
                    // platform vehicle dictionary is written after it, so the platform record is
                    // the later write for any field both contain.
                    var last = wbll.GetLastCompletedWeighByPlate(plate);
                    if (last != null)
                    {
                        var dic2 = last.ToFirstWeighFieldDic();
                        this.IMain.SetFieldText(dic2, true);
                    }
                    this.IMain.SetFieldText(dic, true);
                }
            }

            return response;
        }
        public override void AfterWeighing(double weight, Dictionary<string, string> dic)
        {
            MotifyNetColor();
        }
        /// <summary>
        /// Enforces the net error bounds at save time and colours txt_wucha by outcome. Checks run
        /// only when a plate is present and the field exists.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            CustomizeResponse r = new CustomizeResponse();
            try
            {
                var plate = IMain.GetFieldText("license_plate");
                var txt_wucha = IMain.GetFieldControl("txt_wucha");
                if (!string.IsNullOrWhiteSpace(plate) && txt_wucha != null)
                {
                    var txt = txt_wucha.GetText();
                    // Unparsable or empty text leaves f at 0, which lies inside the default range
                    // from -1.5 to 2, so such a value counts as in range.
                    float.TryParse(txt, out float f);

                    if (f < MinNetErrorPercent)
                    {
                        r.Cancel = true;
                        txt_wucha.SetBackColor(Color.Red);
                        r.VoiceMessage = plate + "误差未达标";
                        r.LEDMessage = plate + "误差未达标请加料";
                        r.NotifyMessage = $"净货偏差:{txt}%,请加料，系统约束最小净货偏差:{MinNetErrorPercent}%";
                    }
                    else if (f > MaxNetErrorPercent)
                    {
                        // Treats the attempt as a confirmation when the host's save counter is
                        // above 0 in automatic mode, or above 1 in manual mode. Otherwise the save
                        // is cancelled once with a yellow warning.
                        bool again = IMain.IsAutoWeighing && IMain.SaveClickCounter > 0 ||
                                !IMain.IsAutoWeighing && IMain.SaveClickCounter > 1;
                        if (!again)
                        {
                            r.Cancel = true;
                            r.NotifyMessage = string.Format("净货偏差:{0}%,请退料，系统约束最大净货偏差:{1}%,请重新点击“保存净重按钮”以确认", txt, MaxNetErrorPercent);
                            txt_wucha.SetBackColor(Color.Yellow);
                            IMain.OnceSaveClickChance = IMain.IsAutoWeighing;
                        }
                    }
                    else
                    {
                        txt_wucha.SetBackColor(Color.Green);
                    }
                    txt_wucha.SetForeColor(Color.Black);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the response is returned uncancelled, so the save
                // goes ahead.
                base.ErrorLog(ex.Message);
            }
            return r;
        }
        /// <summary>
        /// Completed records upload on a thread-pool task and finish the weighing only when the
        /// upload succeeds, so a failed upload leaves the weighing open. Other records post a yield
        /// claim for their vin_number synchronously. The method always returns null.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            var wm = wbll.GetModelByNo(serialNumber);
            if (wm != null)
            {
                if (wm.data_status?.ToLower() == "complete")
                {
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        if (UploadWeighInfo(wm))
                        {
                            if (IMain.IsAutoWeighing)
                            {
                                // Automatic mode calls Finish, and manual mode calls
                                // FinishProcedure; both are called from the background task, not
                                // the caller's thread.
                                IMain.Finish();
                            }
                            else
                            {
                                IMain.FinishProcedure();
                            }
                        }
                    });
                }
                else
                {
                    SaveLine(wm.vin_number);
                }
            }
            return null;
        }
        public override CustomizeResponse OnQRCodeReceived(string qrCode)
        {
            var r = new CustomizeResponse();
            // Cancelling every code keeps the host's own protocol parser out. The boolean from
            // QRCodeHandler is not used here.
            r.Cancel = true; //动态码均无需厂商协议框架解析，只需用相关类型进行自动分发即可
            QRCodeHandler(qrCode);
            return r;
        }
        /// <summary>
        /// Restores txt_wucha to the skin's operation-area colours after the base reset. Lookup or
        /// colouring errors are only logged.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            try
            {
                var txt_wucha = IMain?.GetFieldControl("txt_wucha");
                txt_wucha.SetBackColor(SkinHelper.ColorDic["操作区背景色"]);
                txt_wucha.SetForeColor(SkinHelper.ColorDic["操作区字体色"]);
            }
            catch (Exception ex)
            {
                base.ErrorLog(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Retries ticket uploads, but only when ReuploadEnable is set. Each record is uploaded in
        /// turn on the timer's thread, and UploadWeighInfo catches its own errors, so one failure
        /// does not stop the loop.
        /// </summary>
        protected override void OnTimer()
        {
            try
            {
                if (!ReuploadEnable)
                {
                    return;
                }
                // Error upload states are reset at most once per five minutes, which returns
                // failed records to the pool that GetZcUploadSerialNumbers draws from.
                if ((DateTime.Now - dt).TotalMinutes > 5)
                {
                    dt = DateTime.Now;
                    wbll.ResetErrorZcUploadState();
                }
                foreach (var no in wbll.GetZcUploadSerialNumbers(1000, true, false))
                {
                    var model = wbll.GetModelByNo(no);
                    UploadWeighInfo(model);

                }
            }
            catch (Exception ex)
            {
                ErrorLog("上传忙数据异常：" + ex.Message);
            }

        }

        /// <summary>
        /// Posts a yield claim for a vehicle id and always returns a response; only a platform
        /// reply that deserializes replaces the default failure message. A blank id, a closed
        /// SaveLineEnable switch, an empty reply, an unparsable reply and an exception each leave
        /// their own message.
        /// </summary>
        public ErpResponse SaveLine(string vehicleId)
        {
            var rsp = new ErpResponse();
            rsp.msg = "提交失败，请检查企业ERP配置地址是否正确,联系本公司技术人员";
            string url = null;
            string z;
            try
            {
                if (!string.IsNullOrWhiteSpace(vehicleId))
                {
                    if (SaveLineEnable)
                    {
                        var data = new { vehicleid = vehicleId }.SerializeObject(false);
                        url = ApiDomain + this._updateSaveLine();
                        var start = DateTime.Now;
                        z = this.PostRequest(url, data);
                        var span = (DateTime.Now - start).TotalSeconds;
                        // Retries once only when the first call returned null quickly. For
                        // example, a failure after 0.4 s is retried, but one after 10 s is not, so
                        // at most one slow call is made.
                        if ((z == null) && (span < 3))
                        {
                            z = this.PostRequest(url, data);
                        }
                        this.TraceLog($"上传产量请求:{data}\r\n响应:{z}");
                        if (string.IsNullOrWhiteSpace(z))
                        {
                            rsp.msg = "提交失败，请检查企业ERP配置地址是否正确,联系本公司技术人员";
                        }
                        else
                        {
                            var data1 = z.DeserializeObject<ErpResponse>(false);

                            if (data1 == null)
                            {
                                rsp.msg = "提交失败，企业ERP接口返回无法识别的数据";
                            }
                            else
                            {
                                rsp = data1;
                            }
                        }
                    }
                    else
                    {
                        rsp.msg = "上传产量开关被关闭";
                        this.TraceLog(rsp?.SerializeObject(false));
                    }

                }
                else
                {
                    rsp.msg = "提交失败，没有获取到合法的“送料ID”";
                }
            }
            catch (Exception ex)
            {
                rsp.msg = "提交失败:" + ex.Message;
                this.ErrorLog("提交失败:" + ex.Message + ",URL:" + url);
            }
            return rsp;
        }
        /// <summary>
        /// Looks up the platform vehicle record for a plate and returns the first element of the
        /// response's data list. It returns null on a blank plate, an empty list or any exception.
        /// </summary>
        public VehicleInfo GetVehicle(string plate)
        {
            VehicleInfo info = null;
            var key = "VehicleInfo:" + plate;
            string z;
            string url = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(plate))
                {
                    var data = new { plate = plate }.SerializeObject(false);
                    url = ApiDomain + this._getVehicle();

                    var start = DateTime.Now;
                    // A cached non-blank response skips the HTTP call entirely; the start time is
                    // still taken but only matters when a request is made.
                    z = cache.Get(key)?.ToString();
                    if (string.IsNullOrWhiteSpace(z))
                    {
                        z = this.PostRequest(url, data);
                        var span = (DateTime.Now - start).TotalSeconds;
                        if ((z == null) && (span < 3))
                        {
                            z = this.PostRequest(url, data);
                        }
                        this.TraceLog($"获取送料计划请求:{data}\r\n响应:{z}");
                        if (!string.IsNullOrWhiteSpace(z))
                        {
                            // Only non-blank responses are cached, so a failed lookup is attempted
                            // again on the next call instead of being remembered for 15 seconds.
                            var end = DateTime.Now.AddSeconds(15);
                            cache.Set(key, z, end);
                        }
                    }
                    var r = z.DeserializeObject<JyVehicleReseponse>(false);
                    info = r?.data?.FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                this.ErrorLog("获取送料计划接口异常:" + ex.Message + ",URL:" + url);
            }
            return info;
        }
        /// <summary>
        /// Fetches yield data for a vehicle id and a weighing time, with the same cache and retry
        /// rules as GetVehicle.
        /// </summary>
        public YieldInfo GetYield(string vehicleId, string tareTime)
        {
            YieldInfo info = null;

            // The cache key uses only the vehicle id, so within 15 seconds a call with a different
            // tareTime for the same vehicle returns the cached response.
            var key = "YieldInfo:" + vehicleId;
            string z;
            string url = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(vehicleId))
                {
                    var data = new { vehicleid = vehicleId, tiptime = tareTime }.SerializeObject(false);
                    url = ApiDomain + this._getYield();

                    var start = DateTime.Now;
                    z = cache.Get(key)?.ToString();
                    if (string.IsNullOrWhiteSpace(z))
                    {
                        z = this.PostRequest(url, data);
                        var span = (DateTime.Now - start).TotalSeconds;
                        if ((z == null) && (span < 3))
                        {
                            z = this.PostRequest(url, data);
                        }
                        this.TraceLog($"获取毛重产量信息请求:{data}\r\n响应:{z}");
                        if (!string.IsNullOrWhiteSpace(z))
                        {
                            var end = DateTime.Now.AddSeconds(15);
                            cache.Set(key, z, end);
                        }
                    }
                    var r = z.DeserializeObject<JyYieldResponse>(false);
                    info = r?.data?.FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                this.ErrorLog("获取毛重产量信息接口异常:" + ex.Message + ",URL:" + url);
            }
            return info;
        }
        /// <summary>
        /// Posts a weighing ticket and returns the platform's reply, or the default message when
        /// bang is null. An empty ApiDomain makes no request and reports the upload switch as
        /// closed.
        /// </summary>
        public ErpResponse SaveVehicleBang(VehicleBang bang)
        {
            var rsp = new ErpResponse
            {
                msg = @"上传磅单失败：API接口域名或IP地址错误"
            };
            string url = string.Empty;
            try
            {
                if (bang != null)
                {
                    if (!string.IsNullOrWhiteSpace(ApiDomain))
                    {
                        var data = bang.SerializeObject(true);
                        url = ApiDomain + _savebang();
                        var start = DateTime.Now;
                        var response = PostRequest(url, data);
                        var span = (DateTime.Now - start).TotalSeconds;
                        if ((response == null) && (span < 3))
                        {
                            response = this.PostRequest(url, data);
                        }
                        TraceLog($"上传磅单请求:{data}\r\n响应:{response}");
                        var r = response.DeserializeObject<ErpResponse>(false);

                        if (r != null)
                        {
                            rsp = r;
                        }
                        else
                        {
                            rsp.msg = "企业ERP提交失败：API响应的数据格式非法";
                        }
                    }
                    else
                    {
                        rsp.msg = "上传磅单开关被关闭";
                        this.TraceLog(rsp?.SerializeObject(false));
                    }

                }

            }
            catch (Exception ex)
            {
                rsp.msg = ex.Message;
                this.ErrorLog("上传磅单出错:" + ex.Message + ",URL:" + url);
            }

            return rsp;
        }
        /// <summary>
        /// Sends a plate's new tare to the platform with no retry and no cache. A blank plate, a
        /// weight of zero or less, or an empty ApiDomain returns the default failure message
        /// untouched.
        /// </summary>
        public ErpResponse UpdateTareWeight(string plate, decimal weight)
        {
            ErpResponse rsp = new ErpResponse
            {
                msg = "提交失败，请检查企业ERP配置地址是否正确,联系本公司技术人员"
            };

            try
            {
                if (!string.IsNullOrWhiteSpace(plate) && weight > 0 && !string.IsNullOrWhiteSpace(ApiDomain))
                {
                    var url = ApiDomain + this._updateTare();
                    var data = new { plate, weight }.SerializeObject(false);
                    var m = PostRequest(url, data);
                    this.TraceLog($"修改重量请求:{data}\r\n响应:{m}");
                    var obj = m.DeserializeObject<ErpResponse>(false);
                    if (obj != null)
                    {
                        rsp = obj;
                    }
                    else
                    {
                        rsp.msg = "企业ERP提交失败：API响应的数据格式非法";
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorLog("修改皮重数据异常：" + ex.Message);
            }
            return rsp;
        }


        /// <summary>
        /// Uploads a completed record's ticket and records the outcome with UpdateZCStatus. It
        /// returns true only when the platform answers with code 0 or 200, which both the timer and
        /// ProcessAfterSaving rely on.
        /// </summary>
        public bool UploadWeighInfo(weight_informationEntity wi)
        {
            var r = false;
            try
            {
                if (wi != null)
                {
                    var serialNumber = wi.serial_number;
                    int rc = 0;
                    if (wi.data_status?.ToLower() == "complete")
                    {
                        if (SaveBangEnable)
                        {
                            var bang = wi?.ToVehicleBang();
                            var rsp = SaveVehicleBang(bang);
                            this.TraceLog(rsp?.SerializeObject(false));

                            // Codes 0 and 200 store UploadSuccess. Any other positive code, for
                            // example 500, stores UploadFailed. Any other non-positive code, for
                            // example -1, stores UploadDenied.
                            if (rsp.code == 0 || rsp.code == 200)
                            {
                                r = true;
                                TraceLog($"磅单上传接口调用成功,重量{serialNumber}成功");
                                rc = wbll.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadSuccess, string.Empty);
                                TraceLog($"上传磅单[{serialNumber}]成功，尝试调用数据库接口 UpdateZCStatus ，结果:{rc > 0}");
                            }
                            else
                            {
                                TraceLog($"上传磅单[{serialNumber}]失败:{rsp?.msg}");
                                if (rsp.code > 0)
                                {
                                    rc = wbll.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadFailed, string.Empty);
                                    TraceLog($"上传磅单[{serialNumber}]失败，尝试调用数据库接口  UpdateZCStatus ，结果:{rc > 0}");
                                }
                                else
                                {
                                    rc = wbll.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadDenied, string.Empty);
                                    TraceLog($"上传磅单[{serialNumber}]失败，尝试调用数据库接口  UpdateZCStatus ，结果:{rc > 0}");
                                }
                            }
                        }
                        else
                        {
                            // With SaveBangEnable off, the record is marked UploadForbidden and
                            // the method still returns false, so a post-save upload does not
                            // finish the weighing.
                            rc = wbll.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadForbidden, string.Empty);
                            TraceLog($"上传磅单开关禁用,尝试调用数据库接口  UpdateZCStatus ，结果:{rc > 0}");
                        }

                    }
                    else
                    {
                        // Records that are not complete are only traced; rc stays 0 here, so the
                        // logged result always reads False.
                        TraceLog($"磅单状态{wi.data_status}非 “serial_number={serialNumber},data_status=complete”,结果:{rc > 0}");
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog("执行上传磅单异常：" + ex.Message);
            }
            return r;
        }

        /// <summary>
        /// Reads a JSON QR payload and, for the vehicle-delivery code type only, corrects the
        /// current plate. Other types and unparsable text return false with no message.
        /// </summary>
        public bool QRCodeHandler(string text)
        {
            var result = false;
            string msg;
            var obj = text.DeserializeObject<WeighingQRCode>(false);
            if (obj != null)
            {
                if (obj.code_type == WeighingQRType.送料车辆)
                {
                    var plate = obj.car_number;
                    if (!string.IsNullOrWhiteSpace(plate))
                    {
                        // The code's time is Unix milliseconds; a code issued 20 minutes ago is
                        // accepted, while one from 60 minutes ago shows the expiry message.
                        var dt = Weighing.Comm.DateTimeHelper.FromUnixTimeMilliseconds(obj.time);
                        var timeSpan = (DateTime.Now - dt).TotalMinutes;
                        if (timeSpan < 50)
                        {
                            msg = "动态码获取到车牌:" + plate;
                            this.IMain.CorrectPlate(plate);
                            this.IMain.ShowMsg(msg);
                            TraceLog(msg);
                            result = true;
                        }
                        else
                        {
                            this.IMain.ShowMsg("二维码时效性已过期");
                        }
                    }
                    else
                    {
                        this.IMain.ShowMsg("二维码解析非法");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Publishes a plate change over MQTT; errors are logged, and a blank plate sends nothing.
        /// </summary>
        public void SendModifyPlateReques(string plate)
        {
            if (!string.IsNullOrWhiteSpace(plate))
            {
                try
                {
                    var model = new ModifyCarNumberModel
                    {
                        carNumber = plate,
                        staionId = this.Options.DordadorStationId
                    };
                    // The station id and lane number are joined with no separator; for example,
                    // station "S1" and lane "2" give the topic "epay/weight/S12/modifyCarNumber".
                    var topic = "epay/weight/" + this.Options.DordadorStationId + this.Options.LaneNum + "/modifyCarNumber";
                    MqttBuilder.Instance.Publish(topic, model.SerializeObject(false));
                }
                catch (Exception ex)
                {
                    ErrorLog("发送改车牌请求异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 回磅完成后，修改控件背景为对应皮重状态颜色
        /// </summary>
        void MotifyNetColor()
        {
            try
            {
                var txt_wucha = IMain?.GetFieldControl("txt_wucha");
                if (txt_wucha != null)
                {
                    var txt = txt_wucha.GetText();
                    float.TryParse(txt, out float f);

                    if (f < MinNetErrorPercent)
                    {
                        txt_wucha.SetBackColor(Color.Red);
                    }
                    else if (f > MaxNetErrorPercent)
                    {
                        txt_wucha.SetBackColor(Color.Yellow);
                    }
                    else if (!string.IsNullOrEmpty(txt))
                    {
                        txt_wucha.SetBackColor(Color.Green);
                    }
                    txt_wucha.SetForeColor(Color.Black);
                }
            }
            catch (Exception ex)
            {
                base.ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Saves the live bridge weight as the plate's local tare, then pushes it to the platform.
        /// The platform step runs only after the local save succeeds.
        /// </summary>
        public void BtnSetTare_Click(object sender = null, EventArgs e = null)
        {
            string msg;
            try
            {
                var plate = IMain.GetFieldText("license_plate");
                var tare = IMain.BridgeWeight.ToDecimal();
                if (string.IsNullOrWhiteSpace(plate))
                {
                    msg = $"当前未识别到车牌，无法操作本地皮重";
                }
                else
                {
                    var bak = TareFileBLL.Instance.GetTare(plate);
                    if (bak != null)
                    {
                        // An existing local tare needs confirmation; the dialog defaults to the
                        // second button and times out after 5000 ms, and any answer other than Yes
                        // aborts with no message.
                        var r2 = TimeoutMessageBox.Show($"本地已存储车辆:{plate}的皮重{bak.Tare}KG。是否执行修改本地车辆皮重并同步到平台！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, 5000);
                        if (r2 != (DialogResult.Yes))
                        {
                            return;
                        }
                    }

                    if (TareFileBLL.Instance.SaveTare(plate, tare))
                    {
                        msg = $"车辆{plate}的皮重成功保存为:{tare}KG";
                        var rsp = this.UpdateTareWeight(plate, tare);
                        // Only code 200 counts as platform success here, unlike UploadWeighInfo,
                        // which also accepts 0; on success the host starts a new weighing.
                        if (rsp?.code == 200)
                        {
                            msg += ",修改平台皮重成功";
                            this.IMain?.Wighing();
                        }
                        else
                        {
                            msg += ",修改平台皮重失败，请检查平台IP地址连接状态";
                        }
                    }
                    else
                    {
                        msg = $"{plate}保存本地皮重操作失败，请重试或联系技术人员";
                    }
                    LogHelper.Trace(msg);
                    IMain.ShowMsg(msg);
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                ErrorLog(ex.Message);
            }
            IMain.ShowMsg(msg);
        }
        /// <summary>
        /// Grid context-menu handler: the menu item's Tag must hold the DataGridView, and the
        /// selected row's serial_number picks the record whose weight becomes the plate's tare.
        /// </summary>
        private void btn_wv_click(object b, EventArgs e)
        {
            try
            {
                var tsmi = b as ToolStripMenuItem;
                var dgv = tsmi?.Tag as DataGridView;
                var cur = dgv?.CurrentRow;
                if (cur != null)
                {
                    if (dgv.Columns.Contains("serial_number"))
                    {
                        var no = cur?.Cells["serial_number"]?.Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(no))
                        {
                            var model = wbll.GetModelByNo(no);
                            var weight = model.gross_weight.Value.ToInt32();
                            var tare = model.tare_weight.ToInt32();
                            // Saves the smaller of gross and a positive tare. For example, gross
                            // 32000 with tare 12000 saves 12000, while tare 0 keeps the gross
                            // value of 32000.
                            if (tare > 0)
                            {
                                if (tare < weight)
                                {
                                    weight = tare;
                                }
                            }

                            bool ok = TareFileBLL.Instance.SaveTare(model.car_number, weight);
                            string msg;
                            if (ok)
                            {
                                msg = $"修改车辆{model.car_number}皮重:{weight}成功";
                                var rsp = this.UpdateTareWeight(model.car_number, weight);
                                if (rsp?.code == 200)
                                {
                                    msg += ",修改平台皮重成功";
                                }
                                else
                                {
                                    msg += ",修改平台皮重失败，请检查平台IP地址连接状态";
                                }
                            }
                            else
                            {
                                msg = "操作失败";
                            }
                            MessageBox.Show(msg);
                        }
                    }
                    else
                    {
                        MessageBox.Show("当前界面不支持此功能");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Grid context-menu handler that re-posts the yield claim for a completed record's
        /// vin_number and shows the platform message.
        /// </summary>
        private void btn_line_click(object b, EventArgs e)
        {
            var tsmi = b as ToolStripMenuItem;
            var dgv = tsmi?.Tag as DataGridView;
            var cur = dgv?.CurrentRow;
            try
            {
                if (cur != null)
                {
                    if (dgv.Columns.Contains("serial_number"))
                    {
                        var no = cur.Cells["serial_number"].Value?.ToString();
                        var model = wbll.GetModelByNo(no);
                        if (model.data_status == "complete")
                        {
                            MessageBox.Show(SaveLine(model.vin_number)?.msg);
                        }
                        else
                        {
                            MessageBox.Show("磅单不是完成态");
                        }
                    }
                    else
                    {
                        MessageBox.Show("当前界面不支持此功能");
                    }
                }
            }
            catch (Exception ex)
            {
                TimeoutMessageBox.Show(ex.Message);
                ErrorLog(ex.Message);
            }
        }
        /// <summary>
        /// Grid context-menu handler that re-uploads a completed record's ticket when
        /// SaveBangEnable is on, reporting only success or failure.
        /// </summary>
        private void btn_bang_click(object b, EventArgs e)
        {
            var tsmi = b as ToolStripMenuItem;
            var dgv = tsmi?.Tag as DataGridView;
            var cur = dgv?.CurrentRow;
            try
            {
                if (cur != null)
                {
                    var no = cur.Cells["serial_number"].Value?.ToString();
                    var model = wbll.GetModelByNo(no);
                    if (model != null)
                    {
                        if (model.data_status != "complete")
                        {
                            MessageBox.Show(no + "磅单不是完成态");
                        }
                        else if (SaveBangEnable)
                        {
                            MessageBox.Show(UploadWeighInfo(model) ? "上传磅单成功" : "上传磅单失败");
                        }
                        else
                        {
                            MessageBox.Show("上传磅单开关被关闭");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TimeoutMessageBox.Show(ex.Message);
                ErrorLog(ex.Message);
            }
        }
        #region StaticMethod

        /// <summary>
        /// Status codes written through UpdateZCStatus by UploadWeighInfo; 0 is the state before
        /// any upload attempt.
        /// </summary>
        public enum JyUploadStatus
        {
            [Description("未上传")]
            Default = 0,
            [Description("成功")]
            UploadSuccess = 1,
            [Description("失败")]
            UploadFailed = 2,
            [Description("数据错误")]
            UploadDenied = 3,
            [Description("禁用上传")]
            UploadForbidden = 4
        }
        /// <summary>
        /// Sends data as a UTF-8 JSON POST body and returns the UTF-8 response text. Any exception,
        /// including the WebException that HttpWebRequest throws for error status codes, is logged
        /// and turns into null, which is what the callers' retry checks test.
        /// </summary>
        private string PostRequest(string url, string data)
        {
            string result = null;
            try
            {
                // TLS 1.2 is added to the enabled protocols unless the process already defers to
                // the operating system's default.
                if (ServicePointManager.SecurityProtocol != SecurityProtocolType.SystemDefault)
                {
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                }

                HttpWebRequest httpRequest = WebRequest.Create(url) as HttpWebRequest;
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                httpRequest.ContentLength = bytes.Length;

                using (var httpStream = httpRequest.GetRequestStream())
                {
                    httpStream.Write(bytes, 0, bytes.Length);
                    using (var reader = new StreamReader((httpRequest.GetResponse() as HttpWebResponse).GetResponseStream(), Encoding.UTF8))
                    {
                        result = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("HTTP请求错误:" + url + ",描述:" + ex.Message);
            }
            return result;
        }
        #endregion
        #region Pull ERP Info

        /// <summary>
        /// Fills in vehicle ids for local tare entries whose VinNumber is blank or equals the
        /// plate, querying the platform one plate at a time. Any exception ends the whole pass.
        /// </summary>
        public void UpdateVehicleIdFromErp()
        {
            try
            {
                var svc = TareFileBLL.Instance;

                var nullVehicles = svc.GetList().Where(x => string.IsNullOrWhiteSpace(x.VinNumber) || x.VinNumber == x.CarNumber);
                foreach (var car in nullVehicles)
                {
                    var vech = this.GetVehicle(car.CarNumber);
                    if (!string.IsNullOrWhiteSpace(vech?.vehicleid))
                    {
                        // The update is keyed by the plate the platform returned rather than the
                        // local CarNumber.
                        svc.UpdateVehicleId(vech.plate, vech.vehicleid);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorLog(ex.Message);
            }
        }
        #endregion
    }
    /// <summary>
    /// Vehicle lookup reply whose data list GetVehicle reads through FirstOrDefault.
    /// </summary>
    public class JyVehicleReseponse : ErpResponse<IEnumerable<VehicleInfo>>
    {
    }
    /// <summary>
    /// Yield lookup reply whose data list GetYield reads through FirstOrDefault.
    /// </summary>
    public class JyYieldResponse : ErpResponse<IEnumerable<YieldInfo>>
    {
    }
}
