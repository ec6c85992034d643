/*
 * Connects the weighing program to a remote reservation service over signed HTTP JSON calls, with
 * a local PresetInfo table between them. On each timer tick, one reservation is fetched per
 * warehouse code, stored or deleted locally, and confirmed back to the service. Pending weight
 * records are then re-sent. Before weighing, the car number is matched to the earliest unused
 * local reservation, whose values fill the form and may set the pound type. After saving, the
 * reservation is marked as weighed and the record is uploaded on a background task. The upload
 * state stored on each weight record decides what gets resent.
 */
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using System.Runtime.Remoting.Contexts;
using System.Net.NetworkInformation;
using Customize.德高;

namespace Customize.IxriLix
{
    /// <summary>
    /// The attribute registers this customizer under a fixed key and a display caption.
    /// </summary>
    [CustomizeKey("F5084CF3-AFD1-4551-AE03-0670A231500D", "明远预约送货系统")]
    public class IxriLix : CustomizerBase
    {
        /// <summary>
        /// The private constructor means the instance can only come from the Singleton-backed
        /// Instance property.
        /// </summary>
        private IxriLix() { }

        public static IxriLix Instance { get { return Singleton<IxriLix>.Instance; } }

        /// <summary>
        /// This key opens the preset table and prefixes the custom language entries, so both must
        /// use the same value.
        /// </summary>
        private const string CustKey = "IxriLix";

        /// <summary>
        /// Holds the local reservation rows. Field3 is the reservation number, which matches a
        /// weight record's memo1, and Field1 is the remote Id used when a delete is requested.
        /// </summary>
        readonly PresetInfo<PresetInfo15Entity> pBll = new PresetInfo<PresetInfo15Entity>();

        private MultiLanguage Language { get { return MultiLanguage.Instance; } }

        #region 配置
        /// <summary>
        /// Every endpoint URL is built by plain concatenation with an endpoint name, so this value
        /// must end with the path separator.
        /// </summary>
        string apiDomain = "http://192.168.0.84:88/Provider/api/third/"; // 正式域名网址.
        /// <summary>
        /// 接口域名
        /// </summary>
        [Option("DGApiDomain")]
        public string ApiDomain { get { return apiDomain; } set { apiDomain = value; } }

        /// <summary>
        /// The request URL is ApiDomain + this name; the same concatenation is used by the confirm
        /// and upload endpoints below.
        /// </summary>
        string apiPresetInfo = "DeliveryBillData";
        /// <summary>
        /// 获取预约明细
        /// </summary>
        [Option("DGApiOrderInformation")]
        public string ApiGetOpenOrder { get { return apiPresetInfo; } set { apiPresetInfo = value; } }

        string apiConfrimOrder = "ConfirmDeliveryBill";
        /// <summary>
        /// 确认过磅
        /// </summary>
        [Option("DGApiConfrimOrder")]
        public string ApiConfrimOrder { get { return apiConfrimOrder; } set { apiConfrimOrder = value; } }

        string apiWeight = "BillWeight";
        /// <summary>
        /// 保存计量数据接口
        /// </summary>
        [Option("DGApiWeight")]
        public string ApiSaveData { get { return apiWeight; } set { apiWeight = value; } }

        /// <summary>
        /// Read as a comma-separated list with empty entries dropped. Each code triggers its own
        /// request. A null or empty value means no reservation is fetched at all.
        /// </summary>
        string warehouseCode;
        /// <summary>
        /// 仓库编码
        /// </summary>
        [Option("DGWarehouseCode")]
        public string WarehouseCode { get { return warehouseCode; } set { warehouseCode = value; } }
        /// <summary>
        /// AppId is sent in clear as the XAppKey header and is also the first part of the signed
        /// text.
        /// </summary>
        string appId;
        /// <summary>
        /// AppId
        /// </summary>
        [Option("DGAppId")]
        public string AppId { get { return appId; } set { appId = value; } }
        /// <summary>
        /// Copied into every weight upload as FacilityId.
        /// </summary>
        string facilityId;
        /// <summary>
        /// 过磅站ID
        /// </summary>
        [Option("FacilityId")]
        public string FacilityId { get { return facilityId; } set { facilityId = value; } }
        /// <summary>
        /// The secret is never sent itself. It is only appended to the text that is hashed into
        /// XToken.
        /// </summary>
        string appSecret;
        /// <summary>
        /// AppSecret
        /// </summary>
        [Option("DGAppSecret")]
        public string AppSecret { get { return appSecret; } set { appSecret = value; } }
        /// <summary>
        /// Copied into every weight upload as FacilityNumber.
        /// </summary>
        string deviceNum;
        /// <summary>
        /// 设备编号
        /// </summary>
        [Option("DGDeviceNum")]
        public string DeviceNum { get { return deviceNum; } set { deviceNum = value; } }
        /// <summary>
        /// Blocks a weighing only when it is true and the main form is also in automatic mode.
        /// Otherwise a missing reservation only produces a message.
        /// </summary>
        bool orderRequiredInAutoWeigh;
        /// <summary>
        ///  自动称重时，不存在订单是否需要阻止称重
        /// </summary>
        [Option("OrderRequiredInAutoWeigh")]
        public bool OrderRequiredInAutoWeigh { get { return orderRequiredInAutoWeigh; } set { orderRequiredInAutoWeigh = value; } }
        /// <summary>
        /// 是否使用上传模式2,只上传订单的称重记录
        /// </summary>
        public bool UploadOrderWeightOnly { get; } = true;
        #endregion 配置

        /// <summary>
        /// Returns true even if setting up the labels fails, because InitCustomLang catches and
        /// logs its own errors.
        /// </summary>
        public override bool InitUI()
        {
            InitCustomLang();
            return true;
        }

        private weight_informationBLL wBll { get { return weight_informationBLL.Instance; } }
        /// <summary>
        /// Builds a new button and handler on every read, so each caller gets its own instances.
        /// </summary>
        public override IEnumerable<Button> MainButtons
        {
            get
            {
                var btns = new List<Button>();
                var btn = new Button() { Text = "选择订单" };
                btn.Click += new EventHandler(menu_Click);
                btns.Add(btn);
                return btns;
            }
        }

        /// <summary>
        /// 菜单
        /// </summary>
        public override IEnumerable<ToolStripMenuItem> GridMenus
        {
            // Built fresh on each read. Both handlers expect the clicked item's Tag to hold the
            // DataGridView they act on.
            get
            {
                var menus = new List<ToolStripMenuItem>();
                var tsm = new ToolStripMenuItem("补传数据");
                tsm.Click += new EventHandler(menu_UploadWeight_Click);
                menus.Add(tsm);
                tsm = new ToolStripMenuItem("补发订单");
                tsm.Click += new EventHandler(menu_GetOpenOrder_Click);
                menus.Add(tsm);
                return menus;
            }
        }

        /// <summary>
        /// Manually uploads the record of the selected grid row. It reads the serial number and
        /// then calls the same UploadWeight used by the timer and by ProcessAfterSaving.
        /// </summary>
        private void menu_UploadWeight_Click(object sender, EventArgs e)
        {
            try
            {
                var dgv = (sender as ToolStripMenuItem)?.Tag as DataGridView;
                var row = dgv.CurrentRow;
                // A missing serial_number column also leads to the "select a row" message, not
                // only a missing row.
                if (row != null && dgv.Columns.Contains("serial_number"))
                {
                    string sn = row?.Cells["serial_number"].Value?.ToString();
                    // A blank serial number does nothing and shows no message.
                    if (!string.IsNullOrWhiteSpace(sn))
                    {
                        UploadWeight(sn);
                        // UploadWeight catches its own errors, so this message only means the send
                        // was attempted, not that it succeeded.
                        MessageBox.Show("发送命令已执行");
                    }
                }
                else
                {
                    MessageBox.Show("请选择一行数据操作");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 重新补发订单
        /// </summary>
        private void menu_GetOpenOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception, such as a Tag that is not a grid, ends up in the catch below and
                // is shown to the user.
                var dgv = (sender as ToolStripMenuItem)?.Tag as DataGridView;
                var row = dgv.CurrentRow;
                if (row != null && dgv.Columns.Contains("serial_number"))
                {
                    string sn = row?.Cells["serial_number"].Value?.ToString();
                    if (!string.IsNullOrWhiteSpace(sn))
                    {
                        string memo1 = null;
                        // Takes the reservation number from the grid when the column is shown;
                        // otherwise it reloads the weight record from the database by serial
                        // number.
                        if (dgv.Columns.Contains("memo1"))
                        {
                            memo1 = row?.Cells["memo1"].Value?.ToString();
                        }
                        else
                        {
                            memo1 = wBll.GetModelByNo(sn)?.memo1;
                        }
                        if (!string.IsNullOrWhiteSpace(memo1))
                        {
                            // Looks up the locally stored reservation by number and relabels its
                            // fields with the language entries under CustKey before showing them
                            // read-only.
                            var presetInfo = this.pBll.Get(c => c.Field3 == memo1);
                            var dic = presetInfo?.ToObjectDictionary()?.ToKeyValuePairs(field => Language.TransWithPrefix(CustKey, field.Key), i => i.Value);
                            // An empty dictionary is treated the same as a missing reservation.
                            if (dic != null && dic.Count() > 0)
                            {
                                FrmViewDetail.Show(dic, "预约单" + memo1);
                            }
                            else
                            {
                                MessageBox.Show("预约单" + memo1 + "不存在");
                            }
                        }
                        else
                        {
                            MessageBox.Show(sn + "无预约编号");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择一行数据操作");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each tick pulls at most one reservation per warehouse code into the local table, then
        /// resends pending weight uploads. Both calls catch their own errors, so a failure in the
        /// first does not stop the second.
        /// </summary>
        protected override void OnTimer()
        {
            menu_Click();
            menu_GetOpenOrder_Click();
        }

        /// <summary>
        /// Runs before a weighing is accepted. It can fill the form from a matched reservation,
        /// warn the operator, or cancel the weighing.
        /// </summary>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            CustomizeResponse customResp = new CustomizeResponse();
            try
            {
                string carNumber = e.CarNumber;
                string msg = string.Empty;
                // With no car number, an empty response is returned, which neither cancels nor
                // warns.
                if (string.IsNullOrWhiteSpace(carNumber)) return customResp;
                // GetMatchModel returns the oldest unused reservation whose Field9 contains the
                // car number, or null.
                var pirModel = GetMatchModel(carNumber);
                if (pirModel == null)
                {
                    msg = carNumber + "不存在未用预约单,请注意判断";
                    TraceLog(msg);
                    DBLog(msg);
                    // The warning is only shown to the operator on the first weighing; on the
                    // second weighing it is only logged.
                    if (e.IsFirstWeight)
                    {
                        customResp.NotifyMessage = msg;
                    }
                    if (OrderRequiredInAutoWeigh && IMain.IsAutoWeighing)
                    {
                        customResp.Cancel = true; // 取消称重
                    }
                }
                else
                {
                    msg = carNumber + @"匹配到预约单:" + pirModel.Field3 + "，物料代码：" + pirModel.Field8;
                    TraceLog(msg);
                    DBLog(msg);
                    var dic = pirModel.ToObjectDictionary();
                    // The true argument is passed through to SetFieldText together with the
                    // reservation's field dictionary.
                    IMain?.SetFieldText(dic, true); // 更新界面,赋值
                    // Field8 decides the pound type. "1" or "11" gives Finished, "2" or "4" gives
                    // Sender, and any other value leaves the current type unchanged.
                    switch (pirModel.Field8)
                    {
                        case "11":
                        case "1":
                            IMain.SetPoundType(PoundTypes.Finished);
                            break;
                        case "2":
                        case "4":
                            IMain.SetPoundType(PoundTypes.Sender);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here only produces a notification; Cancel stays false, so the
                // weighing continues.
                customResp.NotifyMessage = "自定义客户明远预约送货系统异常," + ex.Message;
            }
            return customResp;
        }

        /// <summary>
        /// Called after a record is saved. The local reservation update runs synchronously, while
        /// the network upload runs on a background task so saving does not wait for it.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            UpdatePresonInfoSate(serialNumber); // 更新订单状态
            Task.Run(() =>
            {
                UploadWeight(serialNumber);
            });
            // Returning null gives the host no extra saved response.
            return null;
        }

        #region 初始化
        /// <summary>
        /// Sets the captions, visibility and column order of the main form's fields, and the
        /// captions used for the reservation fields.
        /// </summary>
        private void InitCustomLang()
        {
            try
            {
                // 表头
                var field2Col = new Dictionary<string, string> {
                    { "车牌号","车辆号" },
                    {"本地订单号","预约单号" },
                    { "memo1","订单号" },
                    { "称重无关车辆", "物料代码" },
                    { "预约时间", "预约时间" },
                    { "车辆容重", "车辆容重" },
                    { "供应商代码","供应商代码"},
                    { "供应商名称", "供方名称" },
                    { "物料名称","物料名称"},
                    { "预约数量", "订单数量" },
                    { "预约重量","预约重量"},
                };
                var model = FieldDefinitionBLL.Instance;
                // The fields are made visible before the captions and order are set, so that the
                // later calls find them shown.
                model.ShowFields(field2Col.Keys); // 先显示必要的字段
                Language.UpdateCustLang(field2Col, null);
                // 设置存在的字段，为了顺序
                var show = ShowFieldsViewBLL.Instance;
                var list = new List<ShowFieldsViewEntity>();
                // Display order starts at 10 and rises by one per entry, in the order the
                // dictionary is enumerated. For example, the third entry, memo1, gets 12.
                int i = 10;
                foreach (var item in field2Col)
                {
                    var shows = new ShowFieldsViewEntity
                    {
                        FieldsName = item.Key,
                        LangName = item.Value,
                        ShowFlag = true,
                        DisplayOrder = i,
                    };
                    list.Add(shows);
                    i++;
                }
                show.SetShowFlag(list);
                IMain?.RefreshFieldBox();
                // These captions are stored under the CustKey prefix. They are what
                // TransWithPrefix looks up when the reservation detail window is shown.
                var field2Lang = new Dictionary<string, string> {
                    { "Field2","订单类型"},
                    { "Field4","预约日期"},
                    { "Field1","订单号"},
                    { "Field8","物料代码"},
                    { "Field5","预约时间"},
                    { "CarWeight","车辆容重"},
                    { "Field9","供应商代码"},
                    { "Field10","供方名称"},
                    { "Field14","物料名称"},
                    { "Field11","订单数量"},
                    { "Field12","预约重量"},
                    { "Field3","预约单号"},
                    { "Field6","时间段"},
                    { "Field7","称重类型"},
                    { "Field15","创建时间"},
                    { "Field16","明细表ID"},
                    { "Field17","过磅编号"},
                    { "Field18","过磅时间"},
                };
                Language.UpdateCustLang(CustKey, "选择订单", null);
                Language.UpdateCustLang(field2Lang, CustKey);
            }
            catch (Exception ex)
            {
                ErrorLog("初始化自定义语言失败" + ex.Message);
            }
        }
        #endregion
        #region 订单管理
        /// <summary>
        /// 预约管理
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            // Opens the stored reservation table registered under CustKey.
            IMain?.ShowPresetTable(CustKey);
        }

        /// <summary>
        /// 读取订单
        /// </summary>
        private void menu_Click()
        {
            try
            {
                // GetOpenOrder returns null when no code is configured, no call succeeded, or the
                // request failed.
                var dgOrder = GetOpenOrder();
                if (dgOrder == null) return;
                string ResCode = dgOrder?.ResNumber;// 预约单号
                if (string.IsNullOrWhiteSpace(ResCode)) return;

                // DataType "3" is a delete request. It removes local rows by remote Id (Field1),
                // and any other value is stored as an insert or update.
                if (dgOrder.DataType == "3")          // 删单
                {
                    // The service is only confirmed when at least one local row was actually
                    // removed.
                    var retCount = pBll.Delete(c => c.Field1 == dgOrder.Id);
                    if (retCount > 0)
                    {
                        TraceLog($"预约单{ResCode}已删除", false);
                        this.ConfirmOrder(dgOrder);
                    }
                }
                else                                             // 插单
                {
                    // Reuses the existing row with the same reservation number, or starts a new
                    // one. The remote values are then copied onto it by PutValues.
                    var info = pBll.Get(c => c.Field3 == ResCode) ?? new PresetInfo15Entity();
                    info.PutValues(dgOrder);
                    // A count above zero leads to confirmation back to the service. With zero, the
                    // reservation is only logged as already present and is not confirmed.
                    var retCount = pBll.Save(info, info.ID);
                    if (retCount > 0) // 插入新行
                    {
                        TraceLog($"预约单{ResCode}已入库", false);
                        this.ConfirmOrder(dgOrder);// 更新
                    }
                    else
                    {
                        TraceLog($"预约单{ResCode}已存在订单系统", false);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("Error：读取订单失败" + ex.Message);
            }
        }

        /// <summary>
        /// 获取明细
        /// </summary>
        /// <returns></returns>
        public DGOrder GetOpenOrder()
        {
            // Stays null unless a response reports success and carries data.
            DGOrder res = null;
            try
            {
                string url = ApiDomain + ApiGetOpenOrder;
                // For example, "A,,B" yields two requests, one with ResNumber "A" and one with
                // "B".
                var codes = WarehouseCode?.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (codes != null && codes.Length != 0)
                {
                    foreach (var code in codes)
                    {
                        var paramData = new { ResNumber = code };
                        // The same serialized text is passed to GetCommonHeader and sent as the
                        // body, so the signature covers exactly what is posted.
                        string param = JsonExt.SerializeObject(paramData, datetimeFormat: "yyyyMMddHHmmssfff");
                        var headers = GetCommonHeader(param);
                        string result = HttpHelper.PostText(url, param, HttpContentType.app_json, headers);
                        TraceLog($"预约单请求：{url}/{param},响应:{result}", false);
                        var rets = JsonExt.DeserializeObject<OrderResult>(result);
                        // A later successful response overwrites an earlier one, so only the last
                        // code's reservation is returned.
                        if (rets?.Data != null && rets?.Success == true && rets.Success)
                        {
                            res = rets.Data;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("预约单获取异常" + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// 确认已过磅,只需要预约IID
        /// </summary>
        /// <param name="order"></param>
        public void ConfirmOrder(DGOrder order)
        {
            // Kept outside the try so the catch can still log the reservation number.
            string body = string.Empty;
            string ResCode = order?.ResNumber;
            try
            {
                // A null order sends nothing.
                if (order != null)
                {
                    // Only the remote Id goes in the confirm body, as { ID = iid }.
                    string iid = order.Id;
                    string url = ApiDomain + ApiConfrimOrder;
                    var paramData = new { ID = iid };
                    body = JsonExt.SerializeObject(paramData, datetimeFormat: "yyyyMMddHHmmssfff");
                    var headers = GetCommonHeader(body);
                    string result = HttpHelper.PostText(url, body, HttpContentType.app_json, headers);
                    TraceLog($"确认请求{url}/{body}返回 response:{result}", false);
                    var rets = JsonExt.DeserializeObject<Result>(result);
                    if (rets?.Success == true)
                    {
                        ErrorLog($"确认地磅站点已为预约单{ResCode}过磅");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"预约单{ResCode}确认过磅失败；" + ex.Message);
            }
        }
        #endregion

        #region 数据接口
        /// <summary>
        /// 生成公共消息头
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetCommonHeader(string body)
        {
            // Each call makes a new timestamp and request id, so headers cannot be reused across
            // requests.
            var dic = new Dictionary<string, string>();
            // The timestamp has millisecond precision and is 17 digits long, for example
            // 20240102030405678.
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string requestId = Guid.NewGuid().ToString();
            // The signed text is AppId, timestamp, request id, the exact body and AppSecret,
            // joined with no separators. It is then hashed with MD5 and lowercased into XToken.
            string signaText = this.AppId + timestamp + requestId + body + this.AppSecret;
            string sign = Weighing.Comm.Md5Helper.GetMD5String(signaText);
            dic["XToken"] = sign.ToLower();
            dic["XTimestamp"] = timestamp;
            dic["XAppKey"] = this.AppId;
            dic["XRequestId"] = requestId;
            return dic;
        }
        /// <summary>
        /// 重新上报失败的数据
        /// 间隔10分钟将失败的状态重新上报
        /// </summary>
        private void menu_GetOpenOrder_Click()
        {
            // The order matters: failed records are first reset to pending so that the query below
            // can pick them up again.
            try
            {
                ReUploadErrorZcState();
                // 拉取100条数据
                var sns = weight_informationBLL.Instance.GetZcUploadSerialNumbers(100, false);
                // A null list means nothing to resend. Each serial number goes through
                // UploadWeight, which updates its upload state.
                if (sns == null) return;
                foreach (var sn in sns)
                {
                    UploadWeight(sn);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("重传失败数据异常" + ex.Message);
            }
        }

        /// <summary>
        /// 失败的数据重新上报
        /// </summary>
        private void ReUploadErrorZcState()
        {
            // Resets are limited to when more than ten minutes have passed since LastReUploadTime,
            // so rejected records are not retried on every tick.
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                // 10分钟更新一次重传失败的任务状态
                var retCount = weight_informationBLL.Instance.ResetErrorZcUploadState();
                if (retCount > 0)
                {
                    TraceLog($"重传失败的任务状态{retCount}条");
                }
            }
        }
        /// <summary> 
        /// 补传数据
        /// </summary>
        /// <param name="sn"></param>
        public void UploadWeight(string sn)
        {
            try
            {
                // A blank serial number is ignored. A serial number with no matching record passes
                // null on, which the overload below ignores.
                if (!string.IsNullOrWhiteSpace(sn))
                {
                    var w = weight_informationBLL.Instance.Get(c => c.serial_number == sn);
                    UploadWeight(w);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("旧数据上报异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="wi"></param>
        public void UploadWeight(weight_informationEntity wi)
        {
            try
            {
                // Decides whether the record needs uploading, builds the payload, posts it, and
                // stores Success, Rejected, NoAnswer or "no upload needed" on the record.
                if (wi != null)
                {
                    string sn = wi.serial_number;
                    string CarCode = wi.car_number;
                    // The stored status text is converted back to the enum so it can be compared.
                    WeighDataStatus wStatus = wi.data_status.ToEnum<WeighDataStatus>(true);
                    // Repeat weighings of the same car and weighings of unplanned cars are marked
                    // as not needing upload and are never posted.
                    if (wStatus == WeighDataStatus.相同车辆重复称重 || wStatus == WeighDataStatus.非预约或计划内车辆不允许称重)
                    {
                        SetZcUploadState(sn, ThirdUploadState.不需要上传);
                        string dbMsg1 = sn + "||" + CarCode + " 状态为：" + wi.data_status + "，不需要上传。";
                        TraceLog(dbMsg1);
                        DBLog(dbMsg1);
                        return;
                    }

                    // UploadOrderWeightOnly is initialised to true and has no setter, so a record
                    // without a reservation number is marked as not needing upload.
                    if (string.IsNullOrWhiteSpace(wi.memo1) && UploadOrderWeightOnly)
                    {
                        var dbMsg1 = sn + "无预约编号，未上传";
                        SetZcUploadState(sn, ThirdUploadState.不需要上传);
                        DBLog(dbMsg1);
                        TraceLog(dbMsg1);
                        return;
                    }

                    string url = ApiDomain + ApiSaveData;
                    // The gross and tare values set here are replaced below from the two
                    // weighings, according to business type.
                    var paramData = new DGWeight
                    {
                        FacilityId = this.FacilityId,
                        FacilityNumber = this.DeviceNum,
                        ResNumber = wi.memo1,
                        BizType = wi.memo7,
                        DatType = wi.memo5,
                        loadometerNumber = Options.LaneNum,
                        WeighedNumber = wi.serial_number,
                        TruckNumber = wi.car_number,
                        NetWeight = wi.net_weight ?? 0,
                        WeighedType = wi.pound_type, // 过磅类型，1进料2出料3其他,
                        WeighedGrossWeightTime = wi.gross_weight_time,
                        WeighedTareWeightTime = wi.tare_weight_time,
                    };
                    string Type = wi.memo7;
                    // "2" means the record finished its second weighing; anything else counts as
                    // one weighing.
                    var currState = wStatus == WeighDataStatus.已完成2次称重 ? "2" : "1";
                    var twoWeight = wi.AnalyseTwoWeight();
                    // For business types "2" and "4" the first weighing is tare and the second is
                    // gross; otherwise the reverse. For example, 15000 then 40000 with memo7 "2"
                    // gives tare 15000 and gross 40000, while memo7 "1" gives gross 15000 and tare
                    // 40000.
                    if (Type == "2" || Type == "4")
                    {
                        paramData.TareWeight = twoWeight.FirstWeight ?? 0;
                        paramData.WeighedTareWeightTime = twoWeight.FirstTime;
                        paramData.GrossWeight = twoWeight.SecondWeight ?? 0;
                        paramData.WeighedGrossWeightTime = twoWeight.SecondTime ?? string.Empty;
                    }
                    else
                    {
                        paramData.GrossWeight = twoWeight.FirstWeight ?? 0;
                        paramData.WeighedGrossWeightTime = twoWeight.FirstTime;
                        paramData.TareWeight = twoWeight.SecondWeight ?? 0;
                        paramData.WeighedTareWeightTime = twoWeight.SecondTime ?? string.Empty;
                    }
                    // ConfirmWeiging checks the status again and only updates the reservation when
                    // it matches its own required status.
                    if (currState == "2")
                    {
                        ConfirmWeiging(wi);
                    }

                    string dbMsg = $"编号：{paramData.WeighedNumber}，车号：{paramData.TruckNumber}，预约编号 :{paramData.ResNumber}，类型：{paramData.BizType}，毛重:{paramData.GrossWeight}，皮重:{paramData.TareWeight}，净重:{paramData.NetWeight}";
                    // Times are formatted here as "yyyy-MM-dd HH:mm:ss", unlike the compact
                    // timestamp used in the order requests.
                    var body = JsonExt.SerializeObject(paramData, datetimeFormat: "yyyy-MM-dd HH:mm:ss");
                    var headers = GetCommonHeader(body);
                    string result = HttpHelper.PostText(url, body, HttpContentType.app_json, headers);
                    TraceLog($"发送(IxriLixWeb)：{url}/{body}返回 response:{result}");
                    // An empty response is recorded as NoAnswer, and a response without success as
                    // Rejected, so the timer's resend pass can tell the two apart.
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        var rets = JsonExt.DeserializeObject<Result>(result);
                        if (rets?.Success == true)
                        {
                            SetZcUploadState(sn, ThirdUploadState.Success);
                            TraceLog(sn + " 已上报");
                            DBLog("明远系统" + dbMsg);
                        }
                        else
                        {
                            SetZcUploadState(sn, ThirdUploadState.Rejected);
                            TraceLog(sn + " 上报调用失败");
                            DBLog("明远系统异常" + rets?.Msg + "," + dbMsg);
                        }
                    }
                    else
                    {
                        TraceLog(sn + " 上报响应超时");
                        SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("明远系统上报数据异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 旧系统上传修改称重状态为2 基本上用不到
        /// </summary>
        public void FixOrderUsedFlag()
        {
            // For every stored reservation number, finds a weight record with that number in memo1
            // and marks the reservation as weighed.
            try
            {
                var data = this.pBll.GetList();
                foreach (var d in data.Select(c => c.Field3))
                {
                    if (!string.IsNullOrWhiteSpace(d))
                    {
                        // A missing record gives null, which ConfirmWeiging ignores.
                        var wi = this.wBll.Get(c => c.memo1 == d);
                        this.ConfirmWeiging(wi);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// 获取匹配的预约单
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        private PresetInfo15Entity GetMatchModel(string carNumber)
        {
            // Returns null for a blank car number or when no row matches.
            PresetInfo15Entity pm = null;
            if (!string.IsNullOrWhiteSpace(carNumber))
            {
                // The car number is placed inside a LIKE pattern, with single quotes doubled. For
                // example, A'B becomes A''B. Field9 only has to contain the number, and
                // pBll.IsNull adds a further condition on the row.
                var sql = "select " + pBll.TOP(1) + " * from PresetInfo where Field9 like '%" + carNumber.Replace("'", "''") + "%' " +
                    " and " + pBll.IsNull +
                    "  order by PlanTime asc " + pBll.LIMIT(1);
                // TOP and LIMIT come from pBll so the same query works with whichever database
                // dialect is in use. Only the row with the earliest PlanTime is returned.
                pm = pBll.Get(sql, null);
            }
            return pm;
        }

        /// <summary>
        /// 确认已称重
        /// </summary>
        /// <param name="sn"></param>
        private void UpdatePresonInfoSate(string sn)
        {
            // A blank serial number does nothing.
            if (!string.IsNullOrWhiteSpace(sn))
            {
                var wm = weight_informationBLL.Instance.GetModelByNo(sn);
                // Only records whose stored status equals this description mark the reservation;
                // any other status is only traced.
                if (wm?.data_status == WeighDataStatus.已完成1或2次称重.GetDescription())
                {
                    this.ConfirmWeiging(wm);
                }
                else
                {
                    TraceLog($"未允许的称重编号称重状态更新：{sn}");
                }
            }
        }

        /// <summary>
        /// 更新预约单状态为已称重
        /// </summary>
        /// <param name="wm"></param>
        private void ConfirmWeiging(weight_informationEntity wm)
        {
            // A null record or any other status leaves the reservation unchanged.
            if (wm?.data_status == WeighDataStatus.已完成1或2次称重.GetDescription())
            {
                var No = wm.serial_number;
                var ResCode = wm.memo1;
                string sendmsg = string.Empty;
                if (!string.IsNullOrWhiteSpace(ResCode))
                {
                    // Every local row with this reservation number is updated in one statement,
                    // with no check of its current state.
                    var sql = "UPDATE PresetInfo SET Field16=@Field16,Field17=@Field17,Field18=@Field18 WHERE Field3=@Field3";
                    // Field16 gets the status text, Field17 the serial number, and Field18 the
                    // second weighing time, or the gross weight time when that is null.
                    var newModel = new PresetInfo15Entity
                    {
                        Field16 = WeighDataStatus.已完成1或2次称重.GetDescription(),
                        Field17 = No ?? string.Empty,
                        Field18 = wm.second_weighing_time ?? wm.gross_weight_time,
                        Field3 = ResCode,
                    };
                    // A count of zero means no local row has this reservation number.
                    var retCount = pBll.Dapper.ExecuteBySql(sql, newModel);
                    if (retCount > 0)
                    {
                        sendmsg = No + "匹配预约单已过磅," + ResCode + ",ID:iid";
                        TraceLog(sendmsg);
                        DBLog(sendmsg);
                    }
                    else
                    {
                        TraceLog(ResCode + ",预约单状态更新失败");
                    }
                }
                else
                {
                    TraceLog(No + "无预约单号，不需要改变状态");
                }

            }
        }
        #endregion

    }
}
