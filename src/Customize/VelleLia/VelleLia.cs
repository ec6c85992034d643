/*
 * Connects the weighing station to an ERP over JSON POST calls, and adds its own form fields, a
 * main button and grid menu items at UI start. Before weighing, an entry run needs an ERP vehicle
 * record and a valid local tare. An exit run finds the open weighing record and loads its
 * production-line data. After weighing and before saving, the tare-error field memo19 is colored
 * by two percent thresholds, and a low value blocks the save. After saving, a record still in the
 * undone state sends its anti-counterfeit data on a worker task, and any other record sends its
 * line data. A once-a-second timer re-sends records by their upload status, and lookups share a
 * 15-second response cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;
using System.Data;
using Weighing.BLL;
using Weighing.Comm;
using System.Drawing;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;
using System.Net;
using System.IO;
using System.ComponentModel;
using Customize.zenvovel;
using VehicleInfo = Customize.zenvovel.VehicleInfo;

namespace Customize.VelleLia
{
    /// <summary>
    /// Every hook, timer tick and click handler below runs on the one shared Instance, so the HTTP
    /// cache and lastHeartBeatTime are shared by all weighings.
    /// </summary>
    [CustomizeKey("D0278DFD-477D-4F68-ABEB-C1EDF10E1912", "示例混凝土有限公司")]
    public class VelleLia : CustomizerBase
    {
        /// <summary>
        /// The constructor is private and Instance is built once, which makes this a singleton.
        /// </summary>
        private VelleLia() { }
        public static readonly VelleLia Instance = new VelleLia();

        #region public enum

        /// <summary>
        /// 数据上传状态
        /// </summary>
        public enum JyUploadStatus
        {
            /// <summary>
            /// 未上传
            /// </summary>
            [Description("未上传")]
            Default = 0,

            /// <summary>
            /// 成功
            /// </summary>
            [Description("成功")]
            UploadSuccess = 1,

            /// <summary>
            /// 失败
            /// </summary>
            [Description("失败")]
            UploadFailed = 2,

            /// <summary>
            /// 数据错误
            /// </summary>
            [Description("数据错误")]
            UploadDenied = 3,

            /// <summary>
            /// 禁用上传
            /// </summary>
            [Description("禁用上传")]
            UploadForbidden = 4,
        }

        #endregion

        #region 自定义配置选项

        /// <summary>
        /// 通过二维码中的信息修正车牌
        /// </summary>
        [Option("ModifyPlateByQRCode")]
        public bool ModifyPlateByQRCode { get; set; } = true;

        /// <summary>
        /// ERP的统一接口域名
        /// </summary>
        [Option("VelleLiaDomain")]
        public string ApiDomain
        {
            // Returns the value already normalized by the setter, or the field default if the
            // option was never set.
            get { return _ApiDomain; }
            // Null becomes an empty string, then whitespace and then leading and trailing slashes
            // are trimmed, so " a/b/ " is stored as "a/b". Callers append endpoint paths straight
            // onto this value.
            set { _ApiDomain = (value ?? string.Empty).Trim().Trim('/'); }
        }
        /// <summary>
        /// The default is assigned to the backing field directly, so it does not go through the
        /// trimming setter.
        /// </summary>
        private string _ApiDomain = "http://erp.example/";

        /// <summary>
        /// 皮重误差百分比的下限，低于此下限时取消保存并变色提示
        /// </summary>
        [Option("JyMinNetErrorPercent")]
        public float MinNetErrorPercent { get; set; } = -1.5f;

        /// <summary>
        /// 皮重误差百分比的上限，超出此上限时弹窗警告但允许保存
        /// </summary>
        [Option("JyMaxNetErrorPercent")]
        public float MaxNetErrorPercent { get; set; } = 2f;

        /// <summary>
        /// 出厂后上传到ERP的生产线信息
        /// </summary>
        [Option("JySaveLineEnable")]
        public bool SaveLineEnable { get; set; } = false;

        /// <summary>
        /// 是否保存到ERP防伪表
        /// </summary>
        [Option("JySaveBang")]
        public bool SaveBangEnable { get; set; } = false;

        #endregion

        #region 属性

        /// <summary>
        /// 接口地址：出厂后上传到ERP的生产线信息接口
        /// </summary>
        private string ApiSaveLine() => "api/Producline/SaveLine";

        /// <summary>
        /// 接口地址：上磅前上传车牌号，返回颜色状态和车辆信息的接口
        /// </summary>
        private string ApiGetVehicle() => "api/vehicle/GetVehicPlate";

        /// <summary>
        /// 接口地址：上磅前上传车牌号，返回生产线信息的接口
        /// </summary>
        private string ApiGetYield() => "api/Producline/GetYield";

        /// <summary>
        /// 接口地址：更新防伪表
        /// </summary>
        private string ApiSaveProductBang() => "api/Distributebill/saveDistributeBill";

        /// <summary>
        /// 接口地址：将皮重上传至防伪溯源表
        /// </summary>
        private string ApiUpdateTareWeight() => "api/Distributebill/UpdateTareWeight";

        /// <summary>
        /// 请求缓存
        /// </summary>
        System.Runtime.Caching.MemoryCache httpCache = new System.Runtime.Caching.MemoryCache("VelleLia");

        /// <summary>
        /// 数据库相关逻辑
        /// </summary>
        private readonly weight_informationBLL BLLWeighInfo = weight_informationBLL.Instance;

        /// <summary>
        /// Starts one hour in the past so that the first OnTimer tick is already more than 5
        /// minutes past it and resets errored upload states right away; after that the reset runs
        /// about every 5 minutes.
        /// </summary>
        private DateTime lastHeartBeatTime = DateTime.Now.AddHours(-1);

        #endregion

        #region 方法

        /// <summary>
        /// 主界面初始化后触发，可在这里使用this.IMain，添加额外的界面功能
        /// </summary>
        /// <returns></returns>
        public override bool InitUI()
        {
            // Field visibility, captions, formulas and order must be written before the field box
            // is refreshed below, or the screen would show the old layout.
            InitFields();

            // Forces the keep-text-after-save option on at every UI start, whatever the settings
            // form last held, so field values stay on screen after a save.
            Options.SaveOption(opt => opt.KeepFieldTextAfterSaved, true);
            // Rebuilds the field box from the definitions InitFields just wrote; skipped when no
            // main window is attached.
            IMain?.RefreshFieldBox();
            return true;
        }

        /// <summary>
        /// 系统参数窗口，可以在这里添加自定义选项
        /// </summary>
        public override Form SettingForm => new FrmVelleLiaOptions();

        /// <summary>
        /// 主界面按钮区上方添加自定义按钮
        /// </summary>
        public override IEnumerable<Button> MainButtons
        {
            // Each read of this property builds a new button with a new handler, so the host
            // should read it once.
            get
            {
                // The button stores the live scale weight as the tare for the plate on screen,
                // through BtnSetTare_Click.
                Button btnTare = new Button
                {
                    Text = "设皮重",
                };
                btnTare.Click += BtnSetTare_Click;
                // Only one button is returned.
                return new [] { btnTare };
            }
        }

        /// <summary>
        /// 主界面列表右键菜单
        /// </summary>
        public override IEnumerable<ToolStripMenuItem> GridMenus
        {
            // Each read builds new items. Their handlers look for the grid in the item's Tag and
            // do nothing when the Tag holds no DataGridView or the grid has no current row.
            get
            {
                List<ToolStripMenuItem> menus = new List<ToolStripMenuItem>();

                ToolStripMenuItem tsSetTare = new ToolStripMenuItem("设皮重");
                menus.Add(tsSetTare);
                // Sets the tare from the selected row's stored weights, not from the live scale.
                tsSetTare.Click += TsSetTare_Click;

                ToolStripMenuItem tsUploadLine = new ToolStripMenuItem("重上传投料记录");
                menus.Add(tsUploadLine);
                // Re-sends the production-line record, and only for rows whose status is weighed.
                tsUploadLine.Click += TsUploadLine_Click;

                ToolStripMenuItem tsUploadZH = new ToolStripMenuItem("重上传数据");
                menus.Add(tsUploadZH);
                // Re-sends the anti-counterfeit data, and only for rows still in the undone state.
                tsUploadZH.Click += TsUploadZH_Click;

                return menus;
            }
        }

        /// <summary>
        /// 加到称重队列之前触发
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            // A new response does not cancel, so when the plate field is blank every check below
            // is skipped and weighing goes on.
            CustomizeResponse response = new CustomizeResponse();

            // Reads the plate from the car_number field on screen, not from the camera event in e.
            string plate = IMain.GetFieldText<string>(s => s.car_number);
            if (!string.IsNullOrWhiteSpace(plate))
            {
                // The lookup may be served from the 15-second cache, and it gives null when the
                // call or parsing fails.
                VehicleInfo info = GetVehicle(plate);
                var dic = info.ToFieldDic();
                // An empty or null field dictionary means the ERP knows no such vehicle, so the
                // same message goes to the LED, voice and notification, and the weighing is
                // cancelled.
                if (dic == null || dic.Count < 1)
                {
                    response.LEDMessage = $"{plate} 未登记上磅";
                    response.VoiceMessage = $"{plate}未登记上磅";
                    response.NotifyMessage = $"{plate}未登记上磅";
                    response.Cancel = true;
                    return response;
                }
                else
                {
                    // The exit branch fills the screen from the open record and the ERP line data;
                    // the entry branch checks the local tare and fills fields from earlier data.
                    if (e.Direction == Weighing.InOutDirection.Exit)
                    {
                        // 出磅时直接按车牌查找当前上磅的记录，投料线和皮重都从记录中获取
                        weight_informationEntity wei = BLLWeighInfo.GetUndoneWeighByPlate(plate);
                        // A plate with no open record cannot be weighed out, because the first
                        // weighing time and vehicle id are both taken from that record.
                        if (wei == null)
                        {
                            response.LEDMessage = $"{plate} 找不到称重记录";
                            response.VoiceMessage = $"{plate}找不到称重记录,禁止入厂,请联系管理员";
                            response.NotifyMessage = $"{plate}找不到称重记录，请先完成入厂称重，并确认二次称重参数已正确填写";
                            response.Cancel = true;
                            return response;
                        }
                        // The first weighing time is sent to the ERP as the time for the line
                        // lookup, and vin_number is sent as the vehicle id.
                        string firstWeighTime = wei.first_weighing_time;
                        string vehicleId = wei.vin_number;
                        YieldInfo Yieldinfo = GetYield(vehicleId, firstWeighTime);
                        // Missing line data cancels only in automatic weighing. A manual operator
                        // gets the notification and may still go on.
                        if (Yieldinfo == null)
                        {
                            response.NotifyMessage = $"{plate}未找到投料记录({firstWeighTime})，出场前请联系管理员检查！";
                            if (IMain.IsAutoWeighing)
                            {
                                response.Cancel = true;
                            }
                        }
                        else
                        {
                            // Puts the line data into the matching form fields.
                            var yiledDic = Yieldinfo.ToFieldDic();
                            IMain.SetFieldText(yiledDic, true);
                        }
                    }
                    else
                    {
                        // 否则按原逻辑
                        if (IMain.FieldExists<decimal?>(s => s.deduction_weight))
                        {
                            // Only a stored tare greater than zero counts. A null result or a zero
                            // tare cancels the weighing and tells the operator to set a tare
                            // first.
                            var td = TareFileBLL.Instance.GetValidTare(plate);
                            if (td != null && td.Tare > 0)
                            {
                                IMain.SetFieldText<decimal?>(s => s.deduction_weight, td.Tare);
                            }
                            else
                            {
                                string errInfo = "找不到该车的有效皮重,请先设置有效皮重!";
                                response.NotifyMessage = errInfo;
                                response.Cancel = true;
                                LogHelper.Trace(errInfo);
                                return response;
                            }
                        }
                        else
                        {
                            string errInfo = "该界面中未设置皮重项目，找不到皮重";
                            response.NotifyMessage = errInfo;
                            response.Cancel = true;
                            LogHelper.Trace(errInfo);
                            return response;
                        }
                        // Copies the first-weighing fields of this plate's last completed record
                        // to the screen, and does nothing when the plate has none.
                        var lastValidWei = BLLWeighInfo.GetLastCompletedWeighByPlate(plate);
                        if (lastValidWei != null)
                        {
                            var fieldDic = lastValidWei.ToFirstWeighFieldDic();
                            IMain.SetFieldText(fieldDic, true);
                        }

                        // The ERP vehicle fields are written last, so where they overlap with the
                        // fields copied from the earlier record, the ERP values win.
                        IMain.SetFieldText(dic, true);
                    }
                }
            }
            // Reached on every path that did not cancel early, including the exit path without
            // line data in manual mode.
            return response;
        }

        /// <summary>
        /// 加到称重队列之后触发
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="dic"></param>
        public override void AfterWeighing(Double weight, Dictionary<string, string> dic)
        {
            // Only recolors the tare-error field once the new weight is on screen. Unlike the save
            // check, it never cancels.
            SetNetWeightColor();
        }

        /// <summary>
        /// 保存之前触发
        /// </summary>
        /// <param name="args"></param>
        /// <returns>true:should cancel this save</returns>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // Stays non-cancelling unless a threshold check below sets Cancel.
            CustomizeResponse response = new CustomizeResponse();

            try
            {
                string plate = IMain.GetFieldText<string>(s => s.car_number);
                // The check runs only when the memo19 control exists and a plate is filled in;
                // otherwise the save goes on unchecked.
                var net_err = IMain.GetFieldControl<string>(s => s.memo19);
                if (!string.IsNullOrWhiteSpace(plate) && net_err != null)
                {
                    var text = net_err.GetText();
                    // When parsing fails, perc stays 0, so empty or non-numeric text counts as 0,
                    // which lies inside the default range of -1.5 to 2 and turns green.
                    float.TryParse(text, out float perc);
                    // Below the lower limit the save is always blocked. For example -2.0 < -1.5
                    // gives a red field, a voice and LED warning, and Cancel.
                    if (perc < MinNetErrorPercent)
                    {
                        // 皮重误差超出下限时，取消保存
                        response.Cancel = true;
                        net_err.SetBackColor(Color.Red);
                        response.VoiceMessage = $"{plate}皮重异常";
                        response.LEDMessage = $"{plate}皮重异常";
                        response.NotifyMessage = $"皮重差：{text}，小于设置的最小值 {MinNetErrorPercent}，禁止保存！";
                    }
                    else if (perc > MaxNetErrorPercent)
                    {
                        // 皮重误差超出上限但允许保存时，如果是第一次保存就点击保存按钮时，取消保存并变色提示，再次保存时不再取消
                        bool once = IMain.IsAutoWeighing;
                        int clickCount = IMain.SaveClickCounter;
                        // Above the upper limit, the first attempt is blocked as a warning. In
                        // automatic mode that happens only while the click counter is 0. In manual
                        // mode it happens while the counter is 0 or 1, so with perc 3 a counter of
                        // 1 cancels and turns the field yellow, and a counter of 2 saves.
                        if (!((once && clickCount > 0) || (!once && clickCount > 1)))
                        {
                            response.Cancel = true;
                            response.NotifyMessage = $"皮重差：{text}，小于设置的最大值 {MaxNetErrorPercent}，如需继续保存请再次点击保存！";
                            net_err.SetBackColor(Color.Yellow);
                            // Passes whether automatic weighing is on into OnceSaveClickChance.
                            IMain.OnceSaveClickChance = once;
                        }
                    }
                    else
                    {
                        // Values inside the limits turn green, including the 0 that unparsable
                        // text gives.
                        net_err.SetBackColor(Color.Green);
                    }
                    // The text color is set to black in all three cases so it reads on the red,
                    // yellow or green background.
                    net_err.SetForeColor(Color.Black);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the response is returned as far as it was built, so
                // a Cancel set before the exception still applies.
                this.ErrorLog(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// 保存成功之后触发
        /// </summary>
        /// <param name="serialNumber"></param>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // Reloads the saved record by its serial number; if none is found nothing is uploaded.
            var mod = BLLWeighInfo.GetModelByNo(serialNumber);
            if (mod != null)
            {
                // A record still in the undone state has its anti-counterfeit data uploaded on a
                // worker task, so saving does not wait for the HTTP calls and the result is
                // ignored. Any other status sends the line data synchronously on this thread.
                if (mod.data_status?.ToLower() == DataState.undone)
                {
                    // 保存防伪码
                    Task.Run(() => UploadWeighInfo(mod));
                }
                else
                {
                    // 上传投料线数据到KM服务端
                    SaveLine(mod.vin_number);
                }
            }
            // No saved-response is given back to the host.
            return null;
        }

        /// <summary>
        /// 收到自定义二维码，返回true时拦截二维码的默认处理流程
        /// </summary>
        /// <param name="qrCode"></param>
        /// <returns></returns>
        public override CustomizeResponse OnQRCodeReceived(string qrCode)
        {
            CustomizeResponse response = new CustomizeResponse();
            // Cancel is always set, so the host's default QR handling never runs, whatever
            // QRCodeHandler finds.
            response.Cancel = true;
            QRCodeHandler(qrCode);
            return response;
        }

        /// <summary>
        /// 当主界面重置时触发
        /// </summary>
        public override void Reset()
        {
            // The base reset runs first. Then memo19's red, yellow or green from the last weighing
            // is replaced with the skin's default colors.
            base.Reset();
            try
            {
                // Both null-conditionals let a reset run before the main window or the memo19
                // control exists.
                IMain?.GetFieldControl<string>(s => s.memo19)?.SetBackColor(SkinHelper.ColorDic[SkinDefaultType.FieldControlBackColor]);
                IMain?.GetFieldControl<string>(s => s.memo19)?.SetForeColor(SkinHelper.ColorDic[SkinDefaultType.LabelForeColor]);
            }
            catch (Exception ex)
            {
                this.ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// KM中的Timer触发的每秒一次的检查,主要用于上传的检查是否需要重传
        /// </summary>
        protected override void OnTimer()
        {
            try
            {
                // While re-upload is switched off, no upload state is reset or re-sent.
                if (!ReuploadEnable)
                {
                    return;
                }
                // More than 5 minutes since the last reset clears the errored upload states so
                // those records can be picked up again; the time is recorded first.
                if ((DateTime.Now - lastHeartBeatTime).TotalMinutes > 5)
                {
                    lastHeartBeatTime = DateTime.Now;
                    BLLWeighInfo.ResetErrorZcUploadState();
                }

                // Passes 1000 as the argument. Each serial number is reloaded and uploaded
                // synchronously inside this tick, so slow HTTP calls make the tick last longer.
                IEnumerable<string> zcUploadSerialNumbers = BLLWeighInfo.GetZcUploadSerialNumbers(1000);
                foreach (var serialNumber in zcUploadSerialNumbers)
                {
                    var wi = BLLWeighInfo.GetModelByNo(serialNumber);
                    UploadWeighInfo(wi);
                }
            }
            catch (Exception ex)
            {
                // One exception ends the rest of the batch for this tick; the remaining records
                // are retried on later ticks.
                this.ErrorLog("KM中的Timer触发的" +
                    "每秒一次的检查,主要用于上传的检查是否需要重传:" + ex.Message);
            }
        }

        /// <summary>
        /// 保存出厂后生产线数据到服务器
        /// </summary>
        /// <param name="vehicleId">车牌号</param>
        /// <returns></returns>
        public ErpResponse SaveLine(string vehicleId)
        {
            // The failure message is the default, so any path that does not overwrite it reports a
            // failed send.
            ErpResponse response = new ErpResponse
            {
                msg = "发送失败",
            };

            string strUrl = string.Empty;
            try
            {
                // A blank vehicle id makes no request and returns the empty-line message.
                if (!string.IsNullOrWhiteSpace(vehicleId))
                {
                    // With the option off, no request is made, and the reason is returned and
                    // traced.
                    if (SaveLineEnable)
                    {
                        // The body is a JSON object with a single vehicleId property.
                        string param = new { vehicleId }.SerializeObject();
                        strUrl = ApiDomain + this.ApiSaveLine();
                        string os = null;

                        // 访问第一次失败会在3秒内第二次发起访问
                        DateTime lastHttpTime = DateTime.Now;
                        // ApiCall returns null on any failure, including an HTTP error status.
                        os = ApiCall(strUrl, param);
                        double seconds3 = (DateTime.Now - lastHttpTime).TotalSeconds;
                        // A retry happens only when the first call failed fast. A refused
                        // connection after 0.2 s is tried again; a failure that took 3 s or more
                        // is not, so one send waits at most about twice the request timeout.
                        if (os == null && seconds3 < 3)
                        {
                            os = ApiCall(strUrl, param);
                        }
                        TraceLog($"发送出场生产线上数据{param}\r\n{os}");
                        // A null or blank reply keeps the failure message.
                        if (string.IsNullOrWhiteSpace(os))
                        {
                            response.msg = "发送失败";
                        }
                        else
                        {
                            // A parsed reply replaces the whole response, code included, so
                            // callers see the server's code and msg.
                            var os2 = os.DeserializeObject<ErpResponse>();
                            if (os2 == null)
                            {
                                response.msg = "发送失败(返回值解析失败)";
                            }
                            else
                            {
                                response = os2;
                            }
                        }
                    }
                    else
                    {
                        response.msg = "已禁用向ERP传输投料线，SaveLineEnable=false";
                        TraceLog(response?.SerializeObject());
                    }
                }
                else
                {
                    // Reached for a null or blank vehicleId.
                    response.msg = "请求发送的生产线为空";
                }
            }
            catch (Exception ex)
            {
                // The exception text is added to the message and logged with the URL if it had
                // been built by then.
                response.msg = "发送失败:" + ex.Message;
                this.ErrorLog("出场调用保存生产线数据到服务器失败:" + ex.Message + "\r\nurl:" + strUrl);
            }
            return response;
        }

        /// <summary>
        /// 用车牌号从服务器获取对应的车辆信息
        /// </summary>
        /// <param name="plate">车牌号</param>
        /// <returns></returns>
        public VehicleInfo GetVehicle(string plate)
        {
            // Returns null when the plate is blank, when the call fails, when parsing fails, or
            // when the data list is empty.
            VehicleInfo result = null;
            string html = null;
            // The cache key joins the endpoint path and the plate, so each plate has its own
            // entry.
            string key = $"{this.ApiGetVehicle()}:{plate}";
            string strUrl = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(plate))
                {
                    // The ERP expects the plate under the property name vehiclename.
                    string param = new { vehiclename = plate }.SerializeObject();
                    strUrl = ApiDomain + this.ApiGetVehicle();

                    // 访问第一次失败会在3秒内第二次发起访问
                    DateTime lastHttpTime = DateTime.Now;

                    // 尝试从缓存中读取
                    html = httpCache.Get(key)?.ToString();
                    // Only a cache miss or a cached blank reply leads to a network call.
                    if (string.IsNullOrWhiteSpace(html))
                    {
                        html = ApiCall(strUrl, param);
                        double seconds3 = (DateTime.Now - lastHttpTime).TotalSeconds;
                        // Same fast-failure retry as SaveLine: a second call only when the first
                        // returned null within 3 seconds.
                        if (html == null && seconds3 < 3)
                        {
                            html = ApiCall(strUrl, param);
                        }
                        TraceLog($"获取车辆信息{param}\r\n{html}");

                        // 存入缓存15秒
                        if (!string.IsNullOrWhiteSpace(html))
                        {
                            // Only non-blank replies are cached, for an absolute 15 seconds. A
                            // failure is not kept, so the next call tries again, and repeat
                            // lookups of one plate within that window share a single reply.
                            DateTime expir = DateTime.Now.AddSeconds(15);
                            httpCache.Set(key, html, expir);
                        }
                    }

                    JyVehicleReseponse jyResponse = html.DeserializeObject<JyVehicleReseponse>();
                    // Only the first vehicle in the data array is used.
                    result = jyResponse?.data?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the method returns null.
                this.ErrorLog("上磅前调用车辆验证接口异常:" + ex.Message + "\r\nurl:" + strUrl);
            }

            return result;
        }

        /// <summary>
        /// 用车牌和日期从服务器查询生产线信息
        /// </summary>
        /// <param name="vehicleId">车牌号</param>
        /// <param name="tareTime">当前上磅称重完成时间,从本地数据库获取</param>
        /// <returns></returns>
        public YieldInfo GetYield(string vehicleId, string tareTime)
        {
            // Returns null when the vehicle id is blank or when the call, the parsing or the data
            // list gives nothing.
            YieldInfo result = null;
            string html = null;
            // The key holds only the vehicle id, not tareTime, so a second lookup for the same
            // vehicle within 15 seconds gets the cached reply even with another time.
            string key = $"{this.ApiGetYield()}:{vehicleId}";
            string strUrl = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(vehicleId))
                {
                    // The body sends the vehicle id as vehiclename and the first weighing time as
                    // time, both as given.
                    string param = new { vehiclename = vehicleId, time = tareTime }.SerializeObject();
                    strUrl = ApiDomain + this.ApiGetYield();

                    // 访问第一次失败会在3秒内第二次发起访问
                    DateTime lastHttpTime = DateTime.Now;

                    // 尝试从缓存中读取
                    html = httpCache.Get(key)?.ToString();
                    // A cached reply skips both the network call and the trace line.
                    if (string.IsNullOrWhiteSpace(html))
                    {
                        html = ApiCall(strUrl, param);
                        double seconds3 = (DateTime.Now - lastHttpTime).TotalSeconds;
                        // A second call is made only when the first returned null in under 3
                        // seconds.
                        if (html == null && seconds3 < 3)
                        {
                            html = ApiCall(strUrl, param);
                        }
                        TraceLog($"获取出厂生产线数据{param}\r\n{html}");

                        // 存入缓存15秒
                        if (!string.IsNullOrWhiteSpace(html))
                        {
                            // Successful replies are cached for 15 seconds.
                            DateTime expir = DateTime.Now.AddSeconds(15);
                            httpCache.Set(key, html, expir);
                        }
                    }

                    JyYieldResponse jyResponse = html.DeserializeObject<JyYieldResponse>();
                    // Only the first line record in the reply is used.
                    result = jyResponse?.data?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and null is returned.
                this.ErrorLog("出场调用获取生产线数据接口异常:" + ex.Message + "\r\nurl:" + strUrl);
            }

            return result;
        }

        /// <summary>
        /// 保存防伪码到服务端
        /// </summary>
        /// <param name="bang">防伪数据</param>
        /// <returns></returns>
        public ErpResponse SaveVehicleBang(VehicleBang bang)
        {
            // A null bang returns this default failure message without a request or a log line.
            ErpResponse response = new ErpResponse
            {
                msg = "发送失败",
            };

            string strUrl = string.Empty;
            try
            {
                if (bang != null)
                {
                    // A blank domain blocks the send and returns a message pointing to the
                    // settings.
                    if (!string.IsNullOrWhiteSpace(ApiDomain))
                    {
                        // Serializes the whole bang object as the body, passing true to
                        // SerializeObject.
                        string param = bang.SerializeObject(true);
                        strUrl = string.Concat(ApiDomain, ApiSaveProductBang());

                        // 访问第一次失败会在3秒内第二次发起访问
                        DateTime httpStart = DateTime.Now;
                        // A second call is made only when the first returned null in under 3
                        // seconds.
                        string os = ApiCall(strUrl, param);
                        double seconds3 = (DateTime.Now - httpStart).TotalSeconds;
                        if (os == null && seconds3 < 3)
                        {
                            os = ApiCall(strUrl, param);
                        }
                        TraceLog($"保存防伪数据{param}\r\n{os}");

                        // A parsed reply replaces the default, and its code is what
                        // UploadWeighInfo uses to pick the upload status.
                        var os2 = os.DeserializeObject<ErpResponse>();
                        if (os2 != null)
                        {
                            response = os2;
                        }
                        else
                        {
                            response.msg = "发送失败(返回值解析失败)";
                        }
                    }
                    else
                    {
                        response.msg = "禁止发送防伪数据，ApiDomain为空，请在KM参数中配置";
                        TraceLog(response?.SerializeObject());
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike SaveLine, only the bare exception text is returned as msg.
                response.msg = ex.Message;
                this.ErrorLog("保存产品防伪数据异常:" + ex.Message + "\r\nurl:" + strUrl);
            }
            return response;
        }

        /// <summary>
        /// 更新皮重
        /// </summary>
        /// <param name="plate">车牌</param>
        /// <param name="weight">皮重</param>
        /// <returns></returns>
        public ErpResponse UpdateTareWeight(string plate, decimal weight)
        {
            // Returns this default whenever the guard below fails, so a blank plate, a zero or
            // negative weight, or an empty domain is reported as a failed send.
            ErpResponse response = new ErpResponse
            {
                msg = "发送失败",
            };
            try
            {
                // All three conditions must hold before any request is made.
                if (!string.IsNullOrWhiteSpace(plate) && weight > 0 && !string.IsNullOrWhiteSpace(ApiDomain))
                {
                    string strUrl = ApiDomain + this.ApiUpdateTareWeight();
                    // Sends the tare under the property name weightskin, next to the plate as
                    // vehiclename.
                    string param = new { vehiclename = plate, weightskin = weight }.SerializeObject();
                    // One attempt only, with no retry.
                    string os = ApiCall(strUrl, param);
                    TraceLog($"更新皮重数据{param}\r\n{os}");

                    // A reply that cannot be parsed keeps the parse-failure message, and its code
                    // is not changed.
                    var os2 = os.DeserializeObject<ErpResponse>();
                    if (os2 != null)
                    {
                        response = os2;
                    }
                    else
                    {
                        response.msg = "发送失败(返回值解析失败)";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the default response is returned.
                this.ErrorLog("保存皮重请求失败: " + ex.Message);
            }
            return response;
        }

        /// <summary>
        /// 显示自定义表单项目
        /// </summary>
        private void InitFields()
        {
            // Each entry names a database field with its caption, and optionally a display format,
            // formula, formula limit and background color. For example, TruckLoad's formula with
            // net_weight 10000 and deduction_weight 9800 gives abs(200 / 10000 * 100) = 2.
            var fds = new List<FieldDefinitionEntity>()
            {
                new FieldDefinitionEntity
                {
                    // forderid is the position value given to SetDisplayOrder.
                    forderid = 11,
                    FieldName = "vin_number",
                    Ficyvirensname = "车牌号",
                },
                new FieldDefinitionEntity
                {
                    forderid = 12,
                    FieldName = "product_name",
                    Ficyvirensname = "品名",
                },
                new FieldDefinitionEntity
                {
                    forderid = 13,
                    FieldName = "producer",
                    Ficyvirensname = "客户姓名",
                },
                new FieldDefinitionEntity
                {
                    forderid = 14,
                    FieldName = "driver",
                    Ficyvirensname = "司机姓名",
                },
                new FieldDefinitionEntity
                {
                    forderid = 15,
                    FieldName = "car_number",
                    Ficyvirensname = "车牌号码",
                },
                new FieldDefinitionEntity
                {
                    forderid = 46,
                    FieldName = "order_weight",
                    Ficyvirensname = "开单量",
                },
                new FieldDefinitionEntity
                {
                    forderid = 16,
                    FieldName = "StrengthGrade",
                    Ficyvirensname = "强度等级",
                    Digits = "#,0.####",
                },
                new FieldDefinitionEntity
                {
                    forderid= 17,
                    FieldName="Slump",
                    Ficyvirensname="坍落度",
                    Digits = "#,0.####",
                },
                new FieldDefinitionEntity
                {
                    forderid= 18,
                    FieldName="first_gross_weight",
                    Ficyvirensname="实际方量",
                    Formula= "net_weight",
                    Digits = "#,0.####",
                    FormulaLimit = FieldDefinitionEntity.AutoCalNetWeightFL,
                },
                new FieldDefinitionEntity
                {
                    forderid= 33,
                    FieldName="first_gross_weight",
                    Ficyvirensname="出具方量",
                    Formula= "first_gross_weight",
                    Digits = "#,0.####",
                    FormulaLimit = FieldDefinitionEntity.AutoCalNetWeightFL,
                },
                new FieldDefinitionEntity
                {
                    forderid=40,
                    FieldName="driver_card",
                    Ficyvirensname="司机电话",
                },
                new FieldDefinitionEntity
                {
                    forderid=27,
                    FieldName="admixture_weight",
                    Ficyvirensname="外加剂",
                },
                new FieldDefinitionEntity
                {
                    forderid=28,
                    FieldName="admixture_weight1",
                    Ficyvirensname="外加剂A",
                    Formula= "admixture_weight",
                    Digits = "#,0.####",
                    FormulaLimit = FieldDefinitionEntity.AutoCalNetWeightFL,
                },
                new FieldDefinitionEntity
                {
                    forderid=22,
                    FieldName="town",
                    Ficyvirensname="工地名称",
                },
                new FieldDefinitionEntity
                {
                    forderid=23,
                    FieldName="token_weight",
                    Ficyvirensname="口罩重量",
                },
                new FieldDefinitionEntity
                {
                    forderid=20,
                    FieldName="specification",
                    Ficyvirensname="车型",
                },
                new FieldDefinitionEntity
                {
                    forderid=21,
                    FieldName="k_number",
                    Ficyvirensname="K值",
                },
                new FieldDefinitionEntity
                {
                    forderid=30,
                    FieldName="memo17",
                    Ficyvirensname="发车时间",
                },
                new FieldDefinitionEntity
                {
                    forderid=31,
                    FieldName="memo18",
                    Ficyvirensname="到货时间",
                },
                new FieldDefinitionEntity
                {
                    forderid=10,
                    FieldName="memo13",
                    Ficyvirensname="称重要求",
                },
                new FieldDefinitionEntity
                {
                    forderid=41,
                    FieldName="memo14",
                    Ficyvirensname="施工单位",
                },
                new FieldDefinitionEntity
                {
                    forderid=32,
                    FieldName="memo15",
                    Ficyvirensname="合同编号",
                },
                new FieldDefinitionEntity
                {
                    forderid=36,
                    FieldName="memo1",
                    Ficyvirensname="防伪码",
                },
                new FieldDefinitionEntity
                {
                    forderid=42,
                    FieldName="memo2",
                    Ficyvirensname="运输方式",
                },
                new FieldDefinitionEntity
                {
                    forderid=43,
                    FieldName="memo3",
                    Ficyvirensname="生产日期",
                },
                new FieldDefinitionEntity
                {
                    forderid = 44,
                    FieldName = "memo4",
                    Ficyvirensname = "生产厂家",
                },
                new FieldDefinitionEntity
                {
                    forderid = 45,
                    FieldName = "memo5",
                    Ficyvirensname = "销售企业",
                },
                new FieldDefinitionEntity
                {
                    forderid=26,
                    FieldName="rrr",
                    Ficyvirensname="皮重差",
                    Formula= "first_gross_weight - deduction_weight",
                    Digits = "#,0.####",
                    FormulaLimit = "str(vin_number) != ''",
                },
                new FieldDefinitionEntity
                {
                    forderid=24,
                    FieldName="net_weight",
                    Ficyvirensname="皮重",
                    BackColor = Color.FromArgb(255,0,128).ToArgb(),
                    Formula="admixture_weight",
                    FormulaLimit = "str(vin_number) != ''",
                },
                new FieldDefinitionEntity
                {
                    forderid=37,
                    FieldName="TruckLoad",
                    Ficyvirensname="皮重误差",
                    BackColor = Color.FromArgb(0,128,255).ToArgb(),
                    Formula = "abs((net_weight - deduction_weight) / net_weight * 100)",
                    FormulaLimit = FieldDefinitionEntity.AutoCalNetWeightFL,
                },
                new FieldDefinitionEntity
                {
                    forderid=34,
                    FieldName="RatedLoad",
                    Ficyvirensname="标准装载量",
                    Formula="Slump",
                    FormulaLimit = FieldDefinitionEntity.AutoCalNetWeightFL,
                },
                new FieldDefinitionEntity
                {
                    forderid=25,
                    FieldName="tare_weight",
                    Ficyvirensname="毛重",
                    Formula= "net_weight + deduction_weight",
                    Digits = "#,0.####",
                    FormulaLimit = "str(vin_number) != ''",
                },
                new FieldDefinitionEntity
                {
                    forderid=38,
                    FieldName="z_weight",
                    Ficyvirensname="浆净重",
                    Formula= "tare_weight-tare_weight2",
                    Digits = "#,0.####",
                    FormulaLimit = FieldDefinitionEntity.AutoCalNetWeightFL,
                },
                new FieldDefinitionEntity
                {
                    forderid=35,
                    FieldName="deduction_weight",
                    Ficyvirensname="空车重量",
                    Formula="admixture_weight2",
                    Digits = "#,0.####",
                    FormulaLimit = FieldDefinitionEntity.AutoCalNetWeightFL,
                },
            };

            // Every call below takes the same list, so this list alone decides the screen layout.
            FieldDefinitionBLL bllField = FieldDefinitionBLL.Instance;

            // All fields are hidden first, so only the fields in the list stay on screen.
            bllField.HideAllFields();
            bllField.ShowFields(fds.Select(s => s.FieldName));
            // The background colors, formulas and display order are applied after visibility is
            // set.
            bllField.SetVisible(fds.Select(p => p.FieldName), true);
            bllField.SetBackColor(fds);
            bllField.SetFormulas(fds);
            bllField.SetDisplayOrder(fds);

            // ToDictionary throws on duplicate keys, and first_gross_weight appears twice in fds.
            // Entries are grouped by field name first, and the last caption of a name is used.
            var dicLang = fds.GroupBy(s => s.FieldName).ToDictionary(g => g.Key, g => g.Last().Ficyvirensname);
            // Adds a caption for GrossWeight, which has no entry in the list.
            dicLang["GrossWeight"] = "毛重";

            // Hands the field captions to the language table.
            MultiLanguage.Instance.UpdateCustLang(dicLang);
        }

        /// <summary>
        /// 重新上传称重数据
        /// </summary>
        /// <returns></returns>
        public bool UploadWeighInfo(weight_informationEntity wi)
        {
            // Returns true only when the anti-counterfeit upload succeeds; every other path,
            // including a null record, returns false.
            bool ok = false;
            try
            {
                if (wi != null)
                {

                    string serialNumber = wi.serial_number;
                    int ret = 0;
                    // Only records in the undone state are uploaded. Any other record gets only a
                    // trace line, and its status stays as it is.
                    if (wi.data_status?.ToLower() == DataState.undone)
                    {
                        // With the upload switched off, the record is marked UploadForbidden (4)
                        // with no request.
                        if (SaveBangEnable)
                        {
                            // 防伪码
                            VehicleBang bang = wi?.ToVehicleBang();
                            // SaveVehicleBang always returns an object, so response.code can be
                            // read without a null check.
                            var response = SaveVehicleBang(bang);
                            TraceLog(response?.SerializeObject());
                            // A code of 0 or 200 marks the record UploadSuccess (1).
                            if (response.code == 0 || response.code == 200)
                            {
                                ok = true;
                                TraceLog($"更新{serialNumber}的ZC状态=1-成功");
                                ret = BLLWeighInfo.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadSuccess);
                                TraceLog($"更新{serialNumber}的ZC状态ret={ret > 0}");
                            }
                            else
                            {
                                TraceLog($"更新{serialNumber}的ZC状态={response?.msg}");
                                // Any other positive code, such as 500, marks UploadFailed (2). A
                                // negative code, such as -1, marks UploadDenied (3).
                                if (response.code > 0)
                                {
                                    ret = BLLWeighInfo.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadFailed);
                                    TraceLog($"更新{serialNumber}的ZC状态ret={ret > 0}");
                                }
                                else
                                {
                                    ret = BLLWeighInfo.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadDenied);
                                    TraceLog($"更新{serialNumber}的ZC状态ret={ret > 0}");
                                }
                            }
                        }
                        else
                        {
                            ret = BLLWeighInfo.UpdateZCStatus(serialNumber, (int)JyUploadStatus.UploadForbidden);
                            TraceLog($"更新{serialNumber}的ZC状态=禁止ZC上传-成功ret={ret > 0}");
                        }
                    }
                    else
                    {
                        // ret is still 0 here, so this line always logs False.
                        TraceLog($"更新{serialNumber}的ZC状态=禁止ZC上传-成功 ret={ret > 0}");
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged, and the method returns false without changing the
                // status.
                ErrorLog("重新上传称重数据异常:" + ex.Message);
            }
            return ok;
        }

        /// <summary>
        /// 解析并处理二维码中的信息
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool QRCodeHandler(string text)
        {
            bool ok = false;
            string log;
            // The text is parsed as a JSON weighing QR code; any other code type is ignored
            // without a message and gives false.
            WeighingQRCode qrCode = text.DeserializeObject<WeighingQRCode>();
            if (qrCode != null && qrCode.code_type == WeighingQRType.TransportVehicle)
            {
                string plate = qrCode.car_number;
                // A code without a plate shows a message and gives false.
                if (!string.IsNullOrWhiteSpace(plate))
                {
                    // qrCode.time is read as Unix milliseconds.
                    DateTime dt = Weighing.Comm.DateTimeHelper.FromUnixTimeMilliseconds(qrCode.time);
                    // A code is valid for under 50 minutes. One made 49 minutes ago is accepted
                    // and one made 51 minutes ago is not; a time in the future gives a negative
                    // age and is accepted.
                    if ((DateTime.Now - dt).TotalMinutes < 50)
                    {
                        log = "修正车牌号为：" + plate;
                        // Replaces the plate on screen, then shows and traces the change.
                        IMain.CorrectPlate(plate);
                        IMain.ShowMsg(log);
                        TraceLog(log);
                        ok = true;
                    }
                    else
                    {
                        IMain.ShowMsg("二维码已失效");
                    }
                }
                else
                {
                    IMain.ShowMsg("二维码不包含简单的车牌号");
                }
            }
            return ok;
        }

        /// <summary>
        /// 发送请求，更改自定义识别平台的车牌号
        /// </summary>
        /// <param name="plate"></param>
        public void SendModifyPlateReques(string plate)
        {
            // A blank plate sends nothing.
            if (!string.IsNullOrWhiteSpace(plate))
            {
                try
                {
                    ModifyCarNumberModel mod = new ModifyCarNumberModel
                    {
                        carNumber = plate,
                        staionId = Options.DordadorStationId,
                    };
                    // The topic is EarthLinkPlate.ModifyCarNumber followed by the station id, the
                    // lane number and a closing slash.
                    string pb = EarthLinkPlate.ModifyCarNumber + Options.DordadorStationId + Options.LaneNum + "/";
                    MqttBuilder.Instance.Publish(pb, mod.SerializeObject());
                }
                catch (Exception ex)
                {
                    // Publish errors are only logged.
                    ErrorLog("发送修正车牌MQTT失败:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 上磅时检验皮重误差的百分比
        /// </summary>
        private void SetNetWeightColor()
        {
            try
            {
                // Does nothing when no main window or memo19 control exists.
                var net_err = IMain?.GetFieldControl<string>(s => s.memo19);
                if (net_err != null)
                {
                    var text = net_err.GetText();
                    // A parse failure leaves perc at 0.
                    float.TryParse(text, out float perc);
                    // Uses the same thresholds as the check before saving, but only colors the
                    // field and never cancels.
                    if (perc < MinNetErrorPercent)
                    {
                        net_err.SetBackColor(Color.Red);
                    }
                    else if (perc > MaxNetErrorPercent)
                    {
                        net_err.SetBackColor(Color.Yellow);
                    }
                    else if (!string.IsNullOrEmpty(text))
                    {
                        net_err.SetBackColor(Color.Green);
                    }
                    // The text is always set to black once the control exists.
                    net_err.SetForeColor(Color.Black);
                }
            }
            catch (Exception ex)
            {
                this.ErrorLog(ex.Message);
            }
        }

        #region 按钮触发

        /// <summary>
        /// 主界面“设皮重”按钮触发
        /// </summary>
        public void BtnSetTare_Click(object sender = null, EventArgs e = null)
        {
            // Assigned on every path except the declined-overwrite return, so the final ShowMsg
            // always has a message.
            string errMsg;
            try
            {
                string plate = IMain.GetFieldText(nameof(weight_informationEntity.car_number));
                // The live scale weight is what gets stored as the tare.
                decimal wei = IMain.BridgeWeight.ToDecimal();

                if (string.IsNullOrWhiteSpace(plate))
                {
                    errMsg = "缺少车牌号信息";
                }
                else
                {
                    // An existing tare for the plate asks before overwriting. The second button
                    // (No) is the default and 5000 is passed as the timeout; any answer other than
                    // Yes leaves without saving.
                    var oldTare = TareFileBLL.Instance.GetTare(plate);
                    if (oldTare != null)
                    {
                        DialogResult dialogResult = TimeoutMessageBox.Show(
                            $"车牌号{plate}已存在记录,皮重为{oldTare.Tare}，是否覆盖？",
                            "提示",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button2, 5000);
                        if (dialogResult != DialogResult.Yes) return;
                    }
                    // The tare is saved locally first and only then sent to the ERP, so a failed
                    // upload still keeps the local tare.
                    if (TareFileBLL.Instance.SaveTare(plate, wei))
                    {
                        errMsg = $"{plate}皮重设值成功，皮重：{wei}";
                        var erpResp = UpdateTareWeight(plate, wei);
                        // Only code 200 counts as an uploaded tare here, while UploadWeighInfo
                        // also accepts 0.
                        if (erpResp?.code == 200)
                        {
                            errMsg += "，并上传成功";
                            // After a successful upload, weighing is started again so the new tare
                            // is used.
                            IMain?.Wighing();
                        }
                        else
                        {
                            errMsg += ",但上传失败";
                        }

                    }
                    else
                    {
                        errMsg = plate + "，皮重设置失败";
                    }
                    Weighing.LogHelper.Trace(errMsg);
                    IMain.ShowMsg(errMsg);
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes the message shown below.
                errMsg = ex.Message;
                this.ErrorLog(ex.Message);
            }
            IMain.ShowMsg(errMsg);
        }

        /// <summary>
        /// 主界面列表右键“设皮重”按钮触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsSetTare_Click(object sender, EventArgs e)
        {
            try
            {
                // The host is expected to put the grid in the menu item's Tag; without it, or
                // without a current row, the click does nothing.
                var dgRow = ((sender as ToolStripMenuItem)?.Tag as DataGridView)?.CurrentRow;
                if (dgRow != null)
                {
                    var dg = ((sender as ToolStripMenuItem)?.Tag as DataGridView);
                    // Rows from a grid without a serial_number column get an error box.
                    if (dg.Columns.Contains(nameof(weight_informationEntity.serial_number)))
                    {
                        string serialNumber = dgRow?.Cells[nameof(weight_informationEntity.serial_number)]?.Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(serialNumber))
                        {
                            var wei = BLLWeighInfo.GetModelByNo(serialNumber);
                            // The tare starts as the record's gross weight as an integer.
                            int tareWeight = wei.gross_weight.Value.ToInt32();
                            int w = wei.tare_weight.ToInt32();
                            // A positive tare_weight smaller than the gross weight is used
                            // instead. For example gross 32000 and tare 12000 gives 12000; a tare
                            // of 0 keeps 32000.
                            if (w > 0 && w < tareWeight)
                            {
                                tareWeight = w;
                            }
                            // The tare is saved locally, then uploaded, and only code 200 counts
                            // as uploaded.
                            bool ok = TareFileBLL.Instance.SaveTare(wei.car_number, tareWeight);
                            string errMsg = ok ? $"{wei.car_number}皮重设值成功，皮重：{tareWeight}" : "皮重设置失败";
                            if (ok)
                            {

                                if (UpdateTareWeight(wei.car_number, tareWeight)?.code == 200)
                                {
                                    errMsg += ",并上传成功";
                                }
                                else
                                {
                                    errMsg += ",但上传失败";
                                }
                            }
                            MessageBox.Show(errMsg);
                        }
                    }
                    else
                    {
                        MessageBox.Show("经崇没有该重量项，无法设置皮重");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is shown in a box and logged.
                MessageBox.Show(ex.Message);
                this.ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// 主界面列表右键“重传投料记录”按钮触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsUploadLine_Click(object sender, EventArgs e)
        {
            // The grid is taken from the item's Tag, as in the other menu handlers.
            var dgRow = ((sender as ToolStripMenuItem)?.Tag as DataGridView)?.CurrentRow;
            try
            {
                if (dgRow != null)
                {
                    var dg = ((sender as ToolStripMenuItem)?.Tag as DataGridView);
                    if (dg.Columns.Contains(nameof(weight_informationEntity.vin_number)))
                    {
                        // The serial number is read from the current row and reloaded from the
                        // database.
                        string serialNumber = dgRow.Cells[nameof(weight_informationEntity.serial_number)].Value?.ToString();
                        var wei = BLLWeighInfo.GetModelByNo(serialNumber);
                        // Only records whose status exactly equals weighed may resend their line
                        // data; SaveLine's own msg is shown.
                        if (wei.data_status == DataState.weighed)
                        {
                            MessageBox.Show(SaveLine(wei.vin_number)?.msg);
                        }
                        else
                        {
                            MessageBox.Show("只有完成称重记录可以重传投料记录");
                        }
                    }
                    else
                    {
                        MessageBox.Show("当前配置不支持手动重上传投料记录");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to a timeout box and to the log.
                TimeoutMessageBox.Show(ex.Message);
                this.ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// 主界面列表右键“重传数据”按钮触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsUploadZH_Click(object sender, EventArgs e)
        {
            var dgRow = ((sender as ToolStripMenuItem)?.Tag as DataGridView)?.CurrentRow;
            try
            {
                if (dgRow != null)
                {
                    // The record is reloaded from the database by the row's serial number.
                    string serialNumber = dgRow.Cells[nameof(weight_informationEntity.serial_number)].Value?.ToString();
                    var wei = BLLWeighInfo.GetModelByNo(serialNumber);
                    if (wei != null)
                    {
                        // Only records in the undone state have anti-counterfeit data to resend.
                        if (wei.data_status != DataState.undone)
                        {
                            MessageBox.Show(serialNumber + "不是进场称重记录，不允许重传");
                        }
                        else
                        {
                            // The resend runs on the UI thread and also writes the upload status
                            // through UploadWeighInfo.
                            if (SaveBangEnable)
                            {
                                MessageBox.Show(UploadWeighInfo(wei) ? "发送成功" : "发送失败");
                            }
                            else
                            {
                                MessageBox.Show("防伪防伪码需要装车时重传！");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TimeoutMessageBox.Show(ex.Message);
                this.ErrorLog(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// HTTP请求
        /// </summary>
        /// <param name="uri">url</param>
        /// <param name="param">参数</param>
        /// <returns></returns>
        private static string ApiCall(string uri, string param)
        {
            // Returns null on any failure and otherwise the full response body, which can be an
            // empty string.
            string result = null;
            try
            {
                // Sends a JSON POST with a UTF-8 body whose length is set before the request
                // stream is opened.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "POST";
                request.ContentType = "application/json";
                byte[] bodyBytes = System.Text.Encoding.UTF8.GetBytes(param);
                request.ContentLength = bodyBytes.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bodyBytes, 0, bodyBytes.Length);
                    // GetResponse throws WebException for HTTP error statuses, so these end in the
                    // catch and give null, like network errors.
                    using (var response = request.GetResponse())
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the URL and not rethrown.
                LogHelper.Error($"发送HTTP请求异常url={uri}:" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据ERP库里的记录，更新所有的vehicleId
        /// </summary>
        public void UpdateVehicleIdFromErp()
        {
            try
            {
                // Only local tare records with a blank VinNumber are filled in.
                var tareBll = TareFileBLL.Instance;
                var lst = tareBll.GetList().Where(s => string.IsNullOrWhiteSpace(s.VinNumber)).ToList();
                foreach (var td in lst)
                {
                    // Each lookup goes through GetVehicle, so each plate makes at most one network
                    // call per 15 seconds.
                    var mod = GetVehicle(td.CarNumber);
                    if (!string.IsNullOrWhiteSpace(mod?.vehicleid))
                    {
                        // The update is keyed by the plate the ERP returned, not the local
                        // CarNumber.
                        tareBll.UpdateVehicleId(mod.plate, mod.vehicleid);
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception stops the rest of the loop, and it is only logged.
                ErrorLog(ex.Message);
            }
        }

        #endregion
    }
}
