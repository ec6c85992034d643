/*
 * Connects the weighing station to a remote booking service and keeps a local preset table of
 * booked orders in step with it. On each timer tick it deletes expired unfinished bookings,
 * fetches one open order per configured warehouse, stores or removes it in the preset table, and
 * confirms it back to the service. When a plate is recognised, before weighing, or from the edit
 * form's button, it looks up an unexpired, unfinished booking by plate and fills the data form,
 * choosing purchase or sales by the order's type. After a record is saved or edited, the matching
 * booking is marked as weighed and leftover rows are deleted. The timer also uploads pending
 * weight records with signed JSON posts and records each record's upload state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.德高
{
    [CustomizeKey("F5084CF3-AFD1-4551-AE03-0670A231500D", "德高预约送货系统")]
    public class IxriLix : CustomizerBase
    {
        /// <summary>
        /// Single shared instance; creating it runs the constructor, so the first stale-booking
        /// cleanup happens when the type is first used.
        /// </summary>
        public static IxriLix Instance = new IxriLix();
        #region

        /// <summary>
        /// Base address that each endpoint path below is appended to by plain string concatenation,
        /// so the domain has no trailing slash and each path starts with one.
        /// </summary>
        [Option("DGApiDomain")]
        public string ApiDomain { get; set; } = "http://203.0.113.10:31200";

        [Option("DGApiOrderInformation")]
        public string ApiGetOpenOrder { get; set; } = "/api/erp/order/qrycrrspnc";

        [Option("DGApiConfrimOrder")]
        public string ApiConfrimOrder { get; set; } = "/api/erp/saveorderload";

        [Option("DGApiWeight")]
        public string ApiSaveData { get; set; } = "/api/erp/weights";

        /// <summary>
        /// Comma-separated warehouse codes; GetOpenOrder sends one request per non-empty entry and
        /// does nothing when this is null or empty.
        /// </summary>
        [Option("DGWarehouseCode")] public string WarehouseCode { get; set; }

        [Option("DGAppId")] public string AppId { get; set; }
        [Option("FacilityId")] public string FacilityId { get; set; }

        [Option("DGAppSecret")] public string AppSecret { get; set; }

        [Option("DGDeviceNum")] public string DeviceNum { get; set; }

        [Option("OrderRequiredInAutoWeigh")]
        public bool OrderRequiredInAutoWeigh { get; set; } = false;

        /// <summary>
        /// Lifetime of a booking in hours, measured from Field14; both Validate and Cache_Clear use
        /// it, so changing it alters lookup and cleanup together.
        /// </summary>
        [Option("OrderExpires")]
        public int OrderExpires { get; set; } = 24;
        #endregion

        private weight_informationBLL WIBLL => weight_informationBLL.Instance;
        private MultiLanguage Lang => MultiLanguage.Instance;
        /// <summary>
        /// Preset table that holds booked orders locally; every lookup, save, update and delete on
        /// bookings goes through this instance.
        /// </summary>
        private readonly Weighing.BLL.PresetInfo<PresetInfo15Entity> PBLL = new PresetInfo<PresetInfo15Entity>();
        private IxriLix()
        {
            Cache_Clear();
        }
        public override IEnumerable<Button> MainButtons
        {
            get
            {
                var ls = new List<Button>();
                // Adds a single main-window button that opens the preset table view.
                var b = new Button { Text = "预约" };
                b.Click += BtnPresetTable_Click;
                ls.Add(b);
                return ls;
            }
        }

        /// <summary>
        /// Runs when a plate is recognised: finds the booking for the plate and fills the main form
        /// from it.
        /// </summary>
        public override CustomizePlateResponse BeforeTheProcess(PlateInfo p)
        {
            var rs = new CustomizePlateResponse();
            try
            {
                var plate = p.Plate;
                string msg = string.Empty;
                if (!string.IsNullOrWhiteSpace(plate))
                {
                    var o = GetOrder(plate);
                    if (o == null)
                    {
                        msg = $"{plate}未预约";
                        TraceLog(msg);
                        // The weigh is cancelled only when a booking is required and the station
                        // is auto-weighing; in manual weighing a missing booking is just logged.
                        if (OrderRequiredInAutoWeigh)
                        {
                            if (IMain.IsAutoWeighing)
                            {
                                rs.Cancel = true;
                                rs.NotifyMessage = msg;
                                rs.VoiceMessage = msg;
                            }
                        }
                    }
                    else
                    {
                        msg = $@"{plate}已预约订单-{o.Field3}, 预约类型-{o.Field8}";
                        TraceLog(msg);
                        SetOrder(this.IMain as IDataForm, o);
                    }
                }
            }
            catch (Exception e)
            {
                rs.NotifyMessage = "德高根据预约订单料车识别失败:" + e.Message;
            }
            return rs;
        }

        /// <summary>
        /// Fills the order from the plate only when Field_1 is still empty, so an order already
        /// chosen by plate recognition or by hand is kept. Returning null lets weighing go on.
        /// </summary>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            try
            {
                var plate = IMain.GetFieldText(FieldKeys.Plate);
                var o = IMain.GetFieldText(FormKeys.Field_1);

                if (string.IsNullOrWhiteSpace(o))
                {
                    var p = GetOrder(plate);
                    SetOrder(this.IMain as IDataForm, p);
                }
            }
            catch (Exception ex) { ErrorLog(ex.Message); }

            return null;
        }

        /// <summary>
        /// After saving, marks the booking as weighed and runs the preset-table cleanup through
        /// UploadResult.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            UpdateOrderState(sn);
            return null;

        }

        /// <summary>
        /// 数据编辑窗口加载完毕
        /// </summary>
        /// <param name="form"></param>
        public void DataEditFormLoaded(IDataEditForm form)
        {
            var btn = form.BtnOrder;
            btn.Visible = true;
            btn.Text = "预约";
            // Shows the edit form's order button and wires it to the booking picker below.
            btn.Click += this.BtnOrderSlelctor_Click;
        }

        private void BtnOrderSlelctor_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender's host form must implement IDataForm; otherwise form is null, and the
                // exception is caught and logged.
                var form = (sender as Control).FindForm() as IDataForm;
                var plate = form.GetFieldText(FieldKeys.Plate);
                // Opens the booking picker prefilled with the form's plate; SetOrder ignores a
                // null Order, so closing the picker without a choice changes nothing.
                var o = FormHelper.Open<FormOrderSlector>(true, plate).Order;
                SetOrder(form, o);
            }
            catch (Exception ex)
            {
                ErrorLog(ex.Message);
            }
        }

        private void BtnPresetTable_Click(object sender, EventArgs e)
        {
            IMain?.ShowPresetTable("PresetTable");
        }

        public override void AfterWeighDataEdited(string sn)
        {
            UpdateOrderState(sn);
        }
        /// <summary>
        /// Does nothing unless both form and order are present. The pound type is set before the
        /// fields are written, and an unknown Field8 leaves the current pound type unchanged.
        /// </summary>
        private static void SetOrder(IDataForm form, PresetInfo15Entity order)
        {
            if (form != null && order != null)
            {
                var vs = order.Copy();
                var ft = order.Field8;
                switch (ft)
                {
                    case "采购进厂":
                        form.SetPoundType(PoundTypes.Purchase);
                        break;
                    case "送货出厂":
                        form.SetPoundType(PoundTypes.Sales);
                        break;
                    default:
                        break;
                }
                form.SetFieldText(vs);
            }

        }

        /// <summary>
        /// Order matters: stale bookings are cleared first, then the newest open order is pulled,
        /// then pending weights are uploaded.
        /// </summary>
        protected override void OnTimer()
        {
            Cache_Clear();
            // 订单记录独立存入预置信息
            GetOrder();

            ReUploadAll();

        }

        /// <summary>
        /// Fetches at most one order per tick and syncs it into the preset table, confirming it to
        /// the service only when the local table actually changed.
        /// </summary>
        private void GetOrder()
        {
            try
            {
                {
                    var o = GetOpenOrder();
                    if (o == null)
                    {
                        return;
                    }
                    //结果保存到预置表
                    var SerialReference = o?.ResNumber;
                    if (string.IsNullOrWhiteSpace(SerialReference))
                        return;
                    // Any status other than "未作废" is treated as voided: its local row is removed,
                    // and it is confirmed only if a row was deleted, so a voided order polled
                    // again is not confirmed twice.
                    if (o.DataType != "未作废")
                    {
                        var cnt = PBLL.Delete(p => p.Field1 == o.Id);
                        if (cnt > 0)
                        {
                            TraceLog($"订单【{SerialReference}】已作废");
                            ConfirmOrder(o);
                        }
                    }
                    else
                    {
                        // Upsert keyed by Field3, the booking number: an existing row is
                        // overwritten from the order, otherwise a new entity is filled and saved.
                        var ent = PBLL.Get(p => p.Field3 == SerialReference) ?? new PresetInfo15Entity();
                        if (ent != null)
                        {
                            o.Copy(ent);
                            var num = PBLL.Save(ent, ent.ID);
                            if (num > 0)
                            {
                                TraceLog($"订单【{SerialReference}】读取成功");
                                ConfirmOrder(o);
                            }
                            else
                            {
                                TraceLog($"订单【{SerialReference}】失败");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"获取预置表出错:{ex.Message}");
            }
        }
        /// <summary>
        /// Posts each warehouse code in turn; each successful response with data overwrites rs, so
        /// the result is the order from the last warehouse that returned one. For example, "A,,B"
        /// sends two requests, and if both succeed, B's order is returned.
        /// </summary>
        public DGOrder GetOpenOrder()
        {
            DGOrder rs = null;
            try
            {
                var url = this.ApiDomain + this.ApiGetOpenOrder;
                var warehouses = WarehouseCode?.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (warehouses != null && warehouses.Length > 0)
                {
                    foreach (var w in warehouses)
                    {

                        var d = new { warehouse_code = w };
                        var body = d.SerializeObject(false);
                        var header = GetSign(body);
                        var content = HttpHelper.PostText(url, body, contentType: "application/json;charset=utf-8", headers: header, encoding: null);
                        TraceLog("http发送:" + url + "\r\n" + body + "\r\nhttp响应:" + content);
                        // Deserialising an empty or invalid response yields no usable data, and
                        // that warehouse is skipped.
                        var res = content.DeserializeObject<OrderResult>(false);
                        if (res != null && res?.Data != null && res?.Success == true)
                        {
                            if (res.Success)
                            {
                                rs = res.Data;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog("调用预约单出错:" + ex.Message);
            }
            return rs;
        }
        /// <summary>
        /// Tells the service the order was received, posting only its Id. A failed reply is logged
        /// only, so the order will be confirmed again the next time it is synced.
        /// </summary>
        public void ConfirmOrder(DGOrder order)
        {
            var SerialReference = order?.ResNumber;
            try
            {
                if (order != null)
                {
                    var param = new { id = order.Id };
                    var url = string.Concat(this.ApiDomain, this.ApiConfrimOrder);
                    var body = param.SerializeObject(false);
                    var header = GetSign(body);
                    var content = HttpHelper.PostText(url, body, contentType: "application/json;charset=utf-8", headers: header, encoding: null);
                    TraceLog($"HTTP发送：{url}\r\n{body}\r\nHTTP响应:{content}");


                    var re = content.DeserializeObject<Result>(false);
                    if (re?.Success ?? false)
                    {
                        TraceLog($"订单[{SerialReference}]确认收货成功。");
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog($"订单[{SerialReference}]确认收货出错:" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the signature headers: an MD5 of AppId, timestamp, nonce, body and AppSecret
        /// joined in that order, sent in lowercase. The body passed here must be the exact string
        /// that is posted, because any change in serialisation breaks the signature.
        /// </summary>
        private Dictionary<string, string> GetSign(string body)
        {
            Dictionary<string, string> rs = new Dictionary<string, string>();
            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A fresh GUID per request makes each signature unique even when the same body is sent
            // within the same second.
            var nonce = Guid.NewGuid().ToString();
            string sign = Weighing.Comm.Md5Helper.GetMD5String(this.AppId + now + nonce + body + this.AppSecret);
            rs[nameof(sign)] = sign.ToLower();
            rs[nameof(now)] = now;
            rs[FormKeys.AppId] = this.AppId;
            rs["nonce"] = nonce;
            return rs;
        }

        /// <summary>
        /// Resets failed uploads when due, then uploads at most 100 pending serial numbers per
        /// tick; larger backlogs drain over the following ticks.
        /// </summary>
        private void ReUploadAll()
        {
            try
            {
                reFailUpload();
                var sns = WIBLL.GetZcUploadSerialNumbers(100);
                if (sns != null && sns.Count() > 0)
                {
                    foreach (var sn in sns)
                    {
                        UploadWeight(sn);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorLog("锦恩信息平台数据上传出错：" + ex.Message);
            }

        }
        /// <summary>
        /// Runs the reset only when more than ten minutes have passed since LastReUploadTime.
        /// </summary>
        void reFailUpload()
        {
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                var c = WIBLL.ResetErrorZcUploadState();
                if (c > 0)
                {
                    this.TraceLog($"重置{c}条失败状态的数据的上传状态。");
                }
            }
        }

        /// <summary>
        /// 上传称重数据
        /// </summary>
        /// <param name="sn"></param>
        public void UploadWeight(string sn)
        {
            try
            {
                // A blank serial number is ignored, and a record that cannot be found is passed on
                // as null, which the overload below ignores.
                if (string.IsNullOrWhiteSpace(sn)) return;
                var wi = WIBLL.Get(p => p.serial_number == sn);
                UploadWeight(wi);
            }
            catch (Exception ex)
            {
                this.ErrorLog("上传称量数据出错:" + ex.Message);
            }
        }

        /// <summary>
        /// 上传称量数据
        /// </summary>
        /// <param name="wi"></param>
        public void UploadWeight(weight_informationEntity wi)
        {
            try
            {
                if (wi != null)
                {
                    var sn = wi.serial_number;
                    var carno = wi.car_number;

                    var sta = wi.data_status;
                    string waring;
                    if (sta == "已删除" || sta == "预约称重")
                    {
                        waring = $"{sn}-{carno}不是称量记录-{wi.data_status}，不上传。";
                        SetZcUploadState(sn, (ThirdUploadState)4);
                        TraceLog(waring);
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(wi.memo1))
                    {
                        waring = sn + $"-不是预约单称重，不上传。";
                        SetZcUploadState(sn, (ThirdUploadState)4);
                        TraceLog(waring);
                        return;
                    }
                    var url = this.ApiDomain + this.ApiSaveData;

                    var data = new DGWeight();
                    data.FacilityId = this.FacilityId;
                    data.FacilityNumber = DeviceNum;
                    data.ResNumber = wi.memo1;
                    data.BizType = wi.memo7;
                    data.DatType = wi.memo5;
                    data.loadometerNumber = Options.LaneNum;
                    data.WeighedNumber = wi.serial_number; //磅单号
                    data.TruckNumber = wi.car_number;
                    data.NetWeight = wi.net_weight ?? 0m; //净重
                    data.WeighedType = Lang.Trans(wi.pound_type);
                    data.WeighedType = wi.pound_type;
                    data.WeighedGrossWeightTime = wi.gross_weight_time; //毛重时间
                    data.WeighedTareWeightTime = wi.tare_weight_time; //皮重时间
                    var fi = wi.memo7;
                    // Only a finished two-weigh record marks its booking as weighed before the
                    // upload; partial records are still uploaded.
                    bool completed = sta == DataState.weighed;
                    var xs = wi.SplitWeights();
                    // memo7 decides which weigh is gross: for outbound delivery the first weight
                    // is tare and the second gross, otherwise the reverse. For example, a purchase
                    // weighed 30000 then 12000 sends gross 30000 and tare 12000.
                    switch (fi)
                    {
                        case "送货出厂":
                            // A missing weight is sent as 0, and a missing second time as an empty
                            // string.
                            data.TareWeight = xs.FirstWeight ?? 0;
                            data.WeighedTareWeightTime = xs.FirstTime;
                            data.GrossWeight = xs.SecondWeight ?? 0;
                            data.WeighedGrossWeightTime = xs.SecondTime ?? string.Empty;
                            break;
                        case "采购进厂":
                        default:
                            data.GrossWeight = xs.FirstWeight ?? 0;
                            data.WeighedGrossWeightTime = xs.FirstTime;
                            data.TareWeight = xs.SecondWeight ?? 0;
                            data.WeighedTareWeightTime = xs.SecondTime ?? string.Empty;
                            break;
                    }
                    if (completed)
                    {
                        UploadResult(wi);
                    }

                    // The body is serialised once with a fixed date format, and that same string
                    // is both signed and posted.
                    var body = data.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                    var header = GetSign(body);
                    var content = HttpHelper.PostText(url, body, contentType: "application/json;charset=utf-8", headers: header, encoding: null);
                    TraceLog("锦恩信息平台质量管理信息收集上传接口-请求:" + url + "\r\n" + body + "\r\n锦恩信息平台质量管理信息收集上传接口-响应:" + content);
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        var re = content.DeserializeObject<Result>(false);
                        if (re?.Success ?? false)
                        {
                            SetZcUploadState(sn, (ThirdUploadState)1);
                            TraceLog($"{sn}-上传成功。");
                        }
                        else
                        {
                            SetZcUploadState(sn, (ThirdUploadState)3);
                            TraceLog($"{sn}-上传失败。");
                        }
                    }
                    else
                    {
                        TraceLog($"{sn}-上传无响应。");
                        SetZcUploadState(sn, (ThirdUploadState)2);
                    }

                }
            }
            catch (Exception ex)
            {
                this.ErrorLog("上传锦恩信息平台数据出错:" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the first valid booking for the plate, or null when there is none.
        /// </summary>
        private PresetInfo15Entity GetOrder(string plate)
        {
            var list = GetOrders(plate);
            if (list == null) return null;
            return list.FirstOrDefault();
        }
        /// <summary>
        /// Matches Field1 against the plate, doubling single quotes so the plate text cannot end
        /// the SQL string. It keeps only rows whose Field16 and Field17 pass the table's null
        /// checks and that Validate accepts. A blank plate yields an empty list, not null.
        /// </summary>
        internal IEnumerable<PresetInfo15Entity> GetOrders(string plate)
        {
            IEnumerable<PresetInfo15Entity> list = new List<PresetInfo15Entity>();
            if (!string.IsNullOrWhiteSpace(plate))
            {
                var pbll = PBLL;

                string where = $"where Field1='{plate.Replace("'", "''")}' and field16 not in {pbll.IsNull} and field17 in {pbll.IsNull}";
                list = pbll.GetList(where);
                if (list != null)
                {
                    list = list.Where(Validate).ToList();
                }
            }
            return list;
        }

        /// <summary>
        /// A booking stays valid for OrderExpires hours after Field14. For example, Field14 of
        /// 10:00 with the default 24 stays valid until 10:00 the next day.
        /// </summary>
        private bool Validate(PresetInfo15Entity order)
        {
            return order.Field14.ToDateTime().AddHours(OrderExpires) > DateTime.Now;
        }

        /// <summary>
        /// Reloads the record by serial number so that edits made after saving are reflected in the
        /// booking update.
        /// </summary>
        private void UpdateOrderState(string sn)
        {
            if (!string.IsNullOrWhiteSpace(sn))
            {
                UploadResult(WIBLL.GetModelByNo(sn));
            }
        }

        /// <summary>
        /// 上传称量结果确认
        /// </summary>
        /// <param name="wi"></param>
        private void UploadResult(weight_informationEntity wi)
        {
            if (wi == null) return;
            //磅单号
            string sn = wi.serial_number;
            //订单号
            string ordid = wi.memo1;
            switch (wi.data_status)
            {
                case DataState.weighed:
                    if (!string.IsNullOrWhiteSpace(ordid))
                    {

                        // The statement is parameterised from the entity's properties, so only
                        // Field3, Field16, Field17 and Field18 need to be set on ent.
                        var sql = $"update Table_presetinfo_1 set Field16=@Field16, Field17=@Field17, Field18=@Field18 where Field3=@Field3 and Field16 not in {PBLL.IsNull} ";
                        PresetInfo15Entity ent = new PresetInfo15Entity { Field16 = "已计量", Field17 = sn ?? string.Empty, Field18 = wi.second_weighing_time ?? wi.gross_weight_time, Field3 = ordid };
                        var i = PBLL.Dapper.ExecuteBySql(sql, ent);
                        TraceLog($"预约订单[{sn}]-[{ordid}]更新状态-影响{i}行。");

                    }
                    else
                    {
                        TraceLog(sn + $"无预约单号。正常情况下，入厂时预约单未登记至预置表，不影响锦恩平台数据上传功能。");
                    }
                    break;
            }
            var del = "";
            var sql1 = $"delete Table_presetinfo_1 where Field16= @Field3 or Field17= @Field17 ";
            if (!string.IsNullOrWhiteSpace(ordid))
            {
                sql1 += del;
            }
            PresetInfo15Entity ent1 = new PresetInfo15Entity { Field3 = ordid, Field17 = sn };
            var i1 = PBLL.Dapper.ExecuteBySql(sql1, ent1);
            if (i1 > 0)
            {
                TraceLog($"预约订单清理历史-影响{i1}行。");
            }

        }

        /// <summary>
        /// Deletes bookings older than OrderExpires hours that have no serial number in Field17, so
        /// bookings already linked to a weigh are kept.
        /// </summary>
        private void Cache_Clear()
        {
            var key = "clear_presetinfo";
            {
                // The cache key set with a 60-second expiry stops the delete from running again
                // while that key is still present, even though OnTimer calls this on every tick.
                if (Cache.Contains(key)) return;
                Cache.Set(key, string.Empty, DateTime.Now.AddSeconds(60));
                var time = DateTime.Now;
                time = time.AddHours(-OrderExpires);

                var date = time.ToString("yyyy-MM-dd HH:mm:ss");

                var sql = $"delete Table_presetinfo_1 where {PBLL.IsNull}(Field17,'')='' and Field14<'{date}'";
                PBLL.Execute(sql);
            }
        }
    }
}
