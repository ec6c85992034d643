/*
 * Moves weighbridge data between the local database and a remote ERP HTTP API. It pushes finished
 * weighing tickets, with their captured pictures, and pulls supplier, material, consignee, project
 * and work-number master data into local preset tables. One lazily created instance holds API
 * settings copied from the ValraTraModel options when it is built, and GetSign supplies the header
 * dictionary that every request sends. Tickets flow from GetWeightInfo or UpLoadData into
 * UploadWeightInfo, which posts one line per variety and writes the result back through
 * weight_informationBLL status updates. GetPicInfo drives reupload to resend pictures, and the
 * sync methods upsert remote rows keyed on Field9.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// Holds no per-call state apart from the two running flags, so every caller shares the same
    /// guards, settings and preset BLL objects through Instance.
    /// </summary>
    public class UploadValraTra : PostBase
    {
        #region 事件
        /// <summary>
        /// Raised only by getMaterialV2, and only after a batch insert of new materials reports
        /// rows written; the argument carries the number of new rows, not the number of rows
        /// received.
        /// </summary>
        public event EventHandler<MessageArgs> SyncCompleted;
        #endregion 事件

        #region 实例
        /// <summary>
        /// Created once on first access to Instance and never replaced, so the settings copied in
        /// the constructor last for the life of the process.
        /// </summary>
        private static UploadValraTra _Instance;
        private static readonly object _lock = new object();
        public static UploadValraTra Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops a
                // second thread that also passed the outer check from building another instance.
                if (_Instance == null)
                {
                    lock (_lock)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new UploadValraTra();
                        }
                    }
                }

                return _Instance;
            }
        }

        /// <summary>
        /// Makes a call to GetWeightInfo return at once while an earlier pass is still walking its
        /// list. It is set inside the loop and cleared after it, so a pass over an empty list never
        /// sets it.
        /// </summary>
        private bool isuploadrunning;
        /// <summary>
        /// The same guard for GetPicInfo, kept apart from isuploadrunning so that a picture resend
        /// and a ticket upload can run at the same time.
        /// </summary>
        private bool isreuploadrunning;

        /// <summary>
        /// Each BLL is bound to one preset category. The material one checks item ids during
        /// upload, the project one serves the station lookup and project sync, and the others are
        /// filled only by their sync methods.
        /// </summary>
        private readonly PresetInfoBLL presetInfoBLL_Material = new PresetInfoBLL(PresetType.物料);
        private readonly PresetInfoBLL presetInfoBLL_Supplier = new PresetInfoBLL(PresetType.供应商);
        private readonly PresetInfoBLL presetInfoBLL_Consignee = new PresetInfoBLL(PresetType.收料单位);
        private readonly PresetInfoBLL presetInfoBLL_Project = new PresetInfoBLL(PresetType.项目);
        private readonly PresetInfoBLL presetInfoBLL_Wbs = new PresetInfoBLL(PresetType.工号);

        /// <summary>
        /// 明泰配置信息
        /// </summary>
        private readonly ValraTraModel mtModel = OptionsHelper<ValraTraModel>.Options;
        /// <summary>
        /// API地址
        /// </summary>
        private string api_Url = "http://erp.sample.example:8282/";
        /// <summary>
        /// 机构编号
        /// </summary>
        private string api_OrgCode = "your-org-code";
        /// <summary>
        /// AppKey
        /// </summary>
        private string api_AppKey = "your-app-key";
        /// <summary>
        /// AppSecret
        /// </summary>
        private string api_AppSecret = "your-app-secret";

        /// <summary>
        /// 地磅Id
        /// </summary>
        private long api_WeighbridgeId = 315220315000001;
        /// <summary>
        /// 默认组织机构
        /// </summary>
        private int defaultRows = 20000;
        /// <summary>
        /// 构造
        /// </summary>
        private UploadValraTra()
        {
            // Options are read once, here. Later changes to the URL, key, secret or weighbridge id
            // in ValraTraModel only take effect after the process restarts. api_OrgCode is not set
            // here and keeps the value from its declaration.
            api_Url = this.mtModel.ValraTra_Url;
            api_AppKey = this.mtModel.ValraTra_AppKey;
            api_AppSecret = this.mtModel.ValraTra_AppSecret;
            // The weighbridge id is stored as text in the options and is converted here.
            // UploadWeightInfo sends this value as PhidWeighbridge.
            api_WeighbridgeId = this.mtModel.ValraTra_WeighbridgeId.ToInt64();
        }
        #endregion 实例

        #region 定时器
        /// <summary>
        /// 同步档案资料
        /// </summary>
        public void SyncTask()
        {
            //同步基础信息
            getSupplierV2();
            // The syncs run in sequence with no try/catch, so an exception from one sync, such as
            // a response without a code field, skips all later ones. getConsigneeV2 is not part of
            // this task.
            getMaterialV2();
            getProjectV2();
            getWbsV2();
        }
        /// <summary>
        /// 同步车辆预报抓拍信息
        /// </summary>
        public void GetCarPlanPic()
        {
            // Selects car plans whose PhId is not an empty string and fetches the capture pictures
            // of each one in turn.
            var list = car_planBLL.Instance.GetList(" PhId!='' ", new object[] { });
            foreach (var item in list)
            {
                DownloadData.Instance.DownloadCarPlanPic(item);
                // Waits 300 ms after each download, so a list of 10 plans takes at least 3 seconds
                // on the calling thread.
                System.Threading.Thread.Sleep(300);
            }
        }
        #endregion 定时器

        #region 上传数据
        /// <summary>
        /// 持续上传过磅数据线程,线程已弃用
        /// </summary>
        [Obsolete("弃用")]
        public void UpLoadDataThread(string serial_number)
        {
            // Ignores serial_number. The background thread does not keep the process alive and
            // processes every record whose upload state is 1.
            var task = new System.Threading.Thread(RunningUploadData) { IsBackground = true };
            task.Start();
        }

        private void RunningUploadData()
        {
            // Status 1 selects records by uploadmtstate, which is the value UploadWeightInfo
            // writes back on success.
            GetWeightInfo(1);
        }

        /// <summary>
        /// 持续上传过磅数据,线程已弃用
        /// </summary>
        [Obsolete("弃用")]
        public void UploadWeight()
        {

        }

        /// <summary>
        /// 上传过磅数据,已弃用,
        /// </summary>
        /// <param name="serial_number"></param>
        [Obsolete("弃用")]
        public void UploadWeightRecord(string serial_number)
        {
        }

        /// <summary>
        /// 过磅记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private void UploadWeightRecord(weight_informationEntity model)
        {
            // Builds one weighing-pass record from a ticket, saves it through
            // ValraTra_WeightRecordBLL, and on success moves uploadMeterState forward. Any
            // exception is logged and swallowed, so the state is left unchanged.
            try
            {
                pmw3_weight_recordEntity w3;
                long phid_OrgId = 0;

                // The station preset supplies the organisation id from Field4. If the preset is
                // not found, cur_orgid is sent as 0.
                var stationModel = presetInfoBLL_Project.GetModel("StationInfo", model.stationid);
                if (stationModel != null)
                {
                    phid_OrgId = stationModel.Field4.ToInt64();
                }
                w3 = new pmw3_weight_recordEntity();
                w3.platenumber = model.car_number;
                w3.billno = model.serial_number;
                w3.phid_vehicle_type = 1;
                w3.weight_time = Utils.StrToDateTime(model.weighing_time);
                w3.phid_pc = model.stationid.ToInt64();
                w3.record_type = (int)EnumHelper.GetEnumModel<PoundTypes>(model.pound_type);
                // uploadMeterState 1 marks the first pass. The value sent is the tare when the
                // second weighing time equals the tare time, and the gross otherwise. Any other
                // state is treated as the second pass and always sends the gross.
                if (model.uploadMeterState == 1)
                {
                    w3.remark = "一次";
                    if (model.second_weighing_time == model.tare_weight_time)
                    {
                        w3.weight_value = model.tare_weight;
                    }
                    else { w3.weight_value = model.gross_weight; }
                }
                else
                {
                    w3.remark = "二次";
                    w3.weight_value = model.gross_weight;
                }
                // The id joins PrefixCode, the serial number and the pass number. State 1 gives
                // the suffix -2 and state 2 gives -3. The joined text then goes through ToInt64.
                w3.phid = string.Format("{0}{1}-{2}", mtModel.PrefixCode, model.serial_number, model.uploadMeterState + 1).ToInt64();
                w3.inputtype = "地磅客户端";
                w3.ng_insert_dt = DateTime.Now;
                w3.ng_update_dt = DateTime.Now;
                w3.cur_orgid = phid_OrgId;
                var json = w3.ToJson();
                // Save returns an affected-row count, and only a positive count counts as success.
                var res = ValraTra_WeightRecordBLL.Instance.Save(w3, w3.phid);
                if (res > 0)
                {
                    LogHelper.Debug("过磅称重记录{0}上传成功", w3.billno);
                    // A successful first pass moves the record from state 1 to 2. A success in any
                    // other state sets it to 3, which leaves no further pass for this method.
                    if (model.uploadMeterState == 1)
                    {
                        weight_informationBLL.Instance.Execute("UPDATE [dbo].[weight_information] SET [uploadMeterState]=2 WHERE serial_number =@0", model.serial_number);
                    }
                    else { weight_informationBLL.Instance.Execute("UPDATE [dbo].[weight_information] SET [uploadMeterState]=3 WHERE serial_number =@0", model.serial_number); }
                }
                else
                {
                    LogHelper.Debug("过磅称重记录{0}上传失败", w3.billno);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传过磅称重记录出错:{0}", ex);
            }
        }
        /// <summary>
        /// Splits one ticket into lines by its semicolon-separated variety list and saves each line
        /// through ValraTra_WeightInfoBLL. Unlike UploadWeightInfo, it takes the organisation id
        /// from the station preset and uploads no pictures.
        /// </summary>
        private void UploadWeightInfoV1(weight_informationEntity model)
        {
            pmw3_weight_infoEntity w3Model;
            List<string> errMsgs;
            string billNo = model.serial_number;
            errMsgs = new List<string>();
            LogHelper.Debug("上传明泰磅单:{0}", billNo);
            List<string> varietys = Utils.SplitToList(model.variety, ";");
            // Parallel lists must line up: variety, memo11 item ids and memo14 waybill quantities
            // need the same count. For example, "A;B" with memo11 "1;2" and memo14 "5" fails. When
            // errors remain, the indexed reads below are never reached.
            if (varietys.Count <= 0 || varietys.Count != Utils.SplitString( model.memo11,";").Length || Utils.SplitString(model.memo11, ";").Length != Utils.SplitString(model.memo14, ";").Length)
            {
                errMsgs.Add("磅单物料不匹配:variety:" + model.variety + ";" + model.memo11 + ";" + model.memo14 + ";" + model.memo17 + ";" + model.memo20);

            }
            //检查收料单位和项目是否匹配
            if (Utils.SplitString(model.memo17, ";").Length < varietys.Count)
            {
                errMsgs.Add($"检查是否是自有工号的磅单");
            }
            //单身体积类型
            if (varietys.Count > 1 && model.memo16 != "单一" && model.memo16 != "合计")
            {
                LogHelper.Debug("存在多种类型的物料，且单身体积类型不支持多物料磅单");
                return;
            }


            string[] phid_itemdatas = Utils.SplitString(model.memo11, ";");
            string[] waybill_qtys = Utils.SplitString(model.memo14, ";");
            string[] sourceNos = Utils.SplitString(model.memo17,";");
            string[] residuqtys = Utils.SplitString(model.memo20, ";");

            //单身体积总数
            decimal countVolume = 0;
            // Blank entries are skipped and unparsable ones count as 0. For example, memo14
            // "3.5;;2" gives a countVolume of 5.5.
            foreach (var item in waybill_qtys)
            {
                if (!item.IsEmpty())
                {
                    countVolume += Utils.StrToDecimal(item, 0);
                }
            }
            //单身剩余体积总数
            decimal countResiduVolume = 0;
            // Sums the memo20 residual quantities the same way. Only the non-split allocation
            // branch uses this total.
            foreach (var item in residuqtys)
            {
                if (!item.IsEmpty())
                {
                    countResiduVolume += Utils.StrToDecimal(item, 0);
                }
            }
            if (countVolume == 0)
            {
                errMsgs.Add("理论重量不能为0");
            }

            //上传
            long phid_OrgId = 0;
            var stationModel = presetInfoBLL_Project.GetModel("StationInfo", model.stationid);
            if (stationModel != null)
            {
                phid_OrgId = stationModel.Field4.ToInt64();
            }
            if (phid_OrgId == 0)
            {
                errMsgs.Add("无组织机构");
            }
            // Lines are built only when the whole-ticket checks produced no errors. Otherwise the
            // else branch logs the errors and sets the second status to 3.
            if (errMsgs.Count == 0)
            {
                int count = 0;
                for (int i = 0; i < varietys.Count; i++)
                {
                    // Clearing the list at the start of each line means a line's failure reflects
                    // only its own checks, and count tallies the failed lines.
                    errMsgs.Clear();
                    // An empty variety after the first position is skipped without counting as a
                    // failure. The first position is always processed.
                    if (varietys[i].IsEmpty() && i != 0)
                    {
                        continue;
                    }
                    w3Model = new pmw3_weight_infoEntity();
                    // The line number is the position in the variety list plus one, so skipped
                    // positions leave gaps in the numbering.
                    w3Model.billno = $"{model.serial_number}{string.Format("-{0}", i + 1)}";
                    string strPhID = OptionsHelper<ValraTraModel>.Options.PrefixCode + w3Model.billno;
                    w3Model.phid = strPhID.ToInt64();
                    if (w3Model.phid == 0)
                    {
                        errMsgs.Add($"无磅单PhID");
                    }
                    w3Model.platenumber = model.car_number;
                    if (w3Model.platenumber.IsEmpty())
                    {
                        errMsgs.Add($"无计量数量");
                    }
                    w3Model.phid_pc = model.stationid.ToInt64();
                    if (w3Model.phid == 0)
                    {
                        errMsgs.Add($"无合同计量方式");
                    }
                    w3Model.phid_itemdata = phid_itemdatas[i].ToInt64();
                    if (w3Model.phid_itemdata == 0)
                    {
                        errMsgs.Add($"无物料编码");
                    }
                    w3Model.phid_supplier = model.memo15.ToInt64();
                    if (w3Model.phid_supplier == 0)
                    {
                        errMsgs.Add($"无供应单位");
                    }
                    if (sourceNos.Length == 0)
                    {
                        errMsgs.Add($"工号PHID错误");
                    }
                    else
                    {
                        w3Model.phid_wbs = sourceNos[i].ToInt64();
                        if (w3Model.phid_wbs == 0)
                        {
                            errMsgs.Add($"收料单位PHID错误");
                        }
                    }


                    w3Model.ratio = 1;

                    // The ratio stays 1 unless the item id matches a material preset, in which
                    // case the ticket coefficient is used. An unparsable coefficient falls back to
                    // 1.
                    if (presetInfoBLL_Material.GetModel("ID", w3Model.phid_itemdata.ToString()) == null)
                    {
                        errMsgs.Add($"无物料档案");
                    }
                    else
                    {
                        w3Model.ratio = Utils.StrToDecimal(model.coefficient + string.Empty, 1);
                    }

                    // With several materials, each line's actual weight is its own memo14
                    // quantity. A single-material ticket uses the whole net weight.
                    if (varietys.Count > 1)
                    {
                        w3Model.actual_weight = Utils.StrToDecimal(waybill_qtys[i], 0); ;
                        if (w3Model.actual_weight == 0)
                        {
                            errMsgs.Add("单身体积为0");
                        }
                    }
                    else { w3Model.actual_weight = model.net_weight; }

                    // Forcing a zero ratio to 1 keeps the division on the next lines from
                    // throwing.
                    if (w3Model.ratio == 0)
                    {
                        w3Model.ratio = 1;
                    }
                    // actual_qty divides by the ratio, while waybill_weight multiplies the whole
                    // ticket's volume by it. For example, ratio 2 and countVolume 10 give a
                    // waybill_weight of 20.
                    w3Model.actual_qty = w3Model.actual_weight / w3Model.ratio;
                    w3Model.waybill_qty = countVolume;
                    w3Model.waybill_weight = w3Model.waybill_qty * w3Model.ratio;
                    w3Model.offset_qty = model.deduction_weight;
                    w3Model.negative_dev = 0;
                    w3Model.positive_dev = 0;
                    // Deviations are fractions of the waybill weight. A waybill weight of 20 with
                    // an actual weight of 22 gives positive_dev 0.1, and an actual weight of 18
                    // gives negative_dev 0.1. Both stay 0 when the two weights are equal or the
                    // waybill weight is 0.
                    if (mtModel.TheoreticalWeightSplit)
                    {
                        if (w3Model.waybill_weight < w3Model.actual_weight && w3Model.waybill_weight > 0)
                        {
                            w3Model.positive_dev = (w3Model.actual_weight - w3Model.waybill_weight) / w3Model.waybill_weight;
                        }
                        else if (w3Model.waybill_weight > w3Model.actual_weight && w3Model.waybill_weight > 0)
                        {
                            w3Model.negative_dev = (w3Model.waybill_weight - w3Model.actual_weight) / w3Model.waybill_weight;
                        }
                    }
                    else if(residuqtys.Length>0 && varietys.Count>1)
                    {
                        //直接算值，不做处理
                        decimal residuqty = Utils.StrToDecimal(residuqtys[i], 0);
                        w3Model.waybill_qty = w3Model.actual_weight;
                        w3Model.waybill_weight = w3Model.waybill_qty * w3Model.ratio;
                        decimal mkg = model.net_weight.Value - countVolume;
                        if (mkg > 0)
                        {
                            w3Model.positive_dev = 0;
                            w3Model.actual_qty = w3Model.waybill_qty;
                            w3Model.actual_weight = w3Model.waybill_weight;
                        }
                        else
                        {
                            mkg = countVolume - model.net_weight.Value;
                            decimal deviation = mkg / countResiduVolume * residuqty;
                            w3Model.negative_dev = deviation / countVolume;
                            w3Model.actual_qty = Math.Round(w3Model.actual_weight.Value - mkg / countResiduVolume * residuqty, 2);
                            w3Model.actual_weight = Math.Round(w3Model.actual_qty.Value / w3Model.ratio.Value, 2);
                        }
                    }

                    // When the first weighing time equals the gross time, the truck entered
                    // loaded, so entry takes the gross weight and exit the tare. In every other
                    // case the two are swapped.
                    w3Model.enter_weight_time = Utils.StrToDateTime(model.first_weighing_time);
                    if (model.first_weighing_time == model.gross_weight_time)
                    {
                        w3Model.enter_weight_value = model.gross_weight;
                        w3Model.exit_weight_value = model.tare_weight;
                    }
                    else
                    {
                        w3Model.enter_weight_value = model.tare_weight;
                        w3Model.exit_weight_value = model.gross_weight;
                    }

                    w3Model.exit_weight_time = Utils.StrToDateTime(model.second_weighing_time);
                    // Only this pound_type gives 采购; every other value, null included, gives 发货.
                    w3Model.billtype = model.pound_type == "standardpoundingmuticharge" ? "采购" : "发货";
                    w3Model.phid_vehicle_type = 1;
                    w3Model.driver = model.memo20;
                    w3Model.source = "地磅";
                    w3Model.remark = model.remarks;
                    w3Model.inputtype = "地磅客户端";
                    w3Model.cur_orgid = phid_OrgId;
                    w3Model.phid_ocode = phid_OrgId;
                    w3Model.phid_enterprise = phid_OrgId;
                    w3Model.phid_weighbridge = 315220315000001;
                    //5.15 新增磅单状态，通过审核磅单传审核磅单，未通过的传未完成磅单
                    w3Model.state = model.data_status == "pending" ? 1 : 2;
                    w3Model.bill_guid = Guid.NewGuid().ToString();
                    if (errMsgs.Count == 0)
                    {
                        var json = w3Model.ToJson();
                        // Saved under the line's billno together with the project id from options.
                        ValraTra_WeightInfoBLL.Instance.SaveWeight(w3Model, w3Model.billno, mtModel.ValraTra_ProjectId.ToInt64());
                    }
                    else
                    {
                        LogHelper.Debug("磅单{0}上传失败:{1}", model.serial_number, string.Join(";", errMsgs.ToArray()));
                        count += 1;
                    }
                }
                // Status 1 is written only when no line failed. Skipped empty positions do not
                // count as failures.
                if (count == 0)
                {
                    weight_informationBLL.Instance.UpdateValraTraStatus(model.serial_number,1);
                    
                }
                else
                {
                    LogHelper.Debug("磅单上传明泰失败");
                    weight_informationBLL.Instance.UpdateZCStatus(model.serial_number, 3,string.Empty);
                   
                }
            }
           
            else
            {
                LogHelper.Debug("磅单{0}上传失败:{1}", model.serial_number, string.Join(";", errMsgs.ToArray()));
                weight_informationBLL.Instance.UpdateZCStatus(model.serial_number, 3, string.Empty);
            }
             
            LogHelper.Debug("上传明泰磅单完成{0}", billNo);
        }
        /// <summary>
        /// 重传明泰线程
        /// </summary>
        public void ReUpLoadThread()
        {
            // Runs one pass over records with upload state 1 on a background thread and returns
            // without waiting for it.
            var task = new System.Threading.Thread(ReRuningUploadData) { IsBackground = true };
            task.Start();
        }

        private void ReRuningUploadData()
        {
            GetWeightInfo(1);
        }



        /// <summary>
        /// 获取过磅数据
        /// </summary>
        public void GetWeightInfo(int status)
        {
            // A pass that starts while another is walking its list does nothing. Records it would
            // have picked up wait for a later call.
            if (isuploadrunning)
            {
                return;
            }
            // Reads all records whose uploadmtstate equals status in one query, and then uploads
            // them one at a time.
            var list= weight_informationBLL.Instance.GetList("uploadmtstate=@0", status);
            foreach (var model in list)
            {
                try
                {
                    isuploadrunning = true;
                    // The try covers each record on its own, so one failing upload is logged with
                    // its serial number and the loop goes on.
                    UploadWeightInfo(model);
                }
                catch (Exception ex)
                {
                    LogHelper.Debug("根据上传标识读取记录为空{0}--{1}",model.serial_number, ex);
                }

            }
            // Cleared only after the whole list has been walked.
            isuploadrunning = false;

        }
        /// <summary>
        /// 获取重传的过磅数据
        /// </summary>
        public void GetPicInfo(int status)
        {
            if (isreuploadrunning)
            {
                return;
            }
            // Selects by the second status column. reupload still skips any record whose
            // uploadZcState is not 1, whatever status was passed.
            var list = weight_informationBLL.Instance.GetList("uploadzcstate=@0", status);
            foreach (var model in list)
            {
                try
                {

                    isreuploadrunning = true;
                        //补传磅单图片
                        reupload(model);
                }
                catch (Exception ex)
                {
                    LogHelper.Debug("根据上传标识读取记录为空{0}--{1}", model.serial_number,ex);
                }

            }
            isreuploadrunning = false;

        }

        /// <summary>
        /// 立即上传
        /// </summary>
        /// <param name="serial_number"></param>
        public void UpLoadData(string serial_number)
        {
            // Throws when no ticket has this serial number. Exceptions from UploadWeightInfo also
            // reach the caller, because nothing here catches them.
            var w3Model = weight_informationBLL.Instance.Get(q => q.serial_number == serial_number);
            if (w3Model != null)
            {
                UploadWeightInfo(w3Model);
            }
            else
            { throw new Exception("未查询到该过磅信息"); }
        }
        /// <summary>
        /// Current upload path. It validates the ticket, builds one WeightInfoV2 per variety line,
        /// and posts each line with three picture sets to the remote save endpoint. Organisation
        /// and project ids come from options, and results are written back as status values.
        /// </summary>
        private void UploadWeightInfo(weight_informationEntity model)
        {
           
            WeightInfoV2 w3Model;
            List<string> errMsgs;
            string billNo = model.serial_number;
            errMsgs = new List<string>();
            LogHelper.Debug("上传明泰磅单:{0}", billNo);
            List<string> varietys = Utils.SplitToList(model.variety, ";");
            if (varietys.Count <= 0 || varietys.Count != Utils.SplitString(model.memo11, ";").Length || Utils.SplitString(model.memo11, ";").Length != Utils.SplitString(model.memo14, ";").Length)
            {
                errMsgs.Add("磅单物料不匹配:variety:" + model.variety + ";" + model.memo11 + ";" + model.memo14 + ";" + model.memo17 + ";" + model.memo20);

            }
            // Same count rule as the earlier version: memo17 must have at least as many entries as
            // there are varieties, which keeps sourceNos[i] in range.
            if (Utils.SplitString(model.memo17, ";").Length < varietys.Count)
            {
                errMsgs.Add("磅单走的自有工号走直接上传");
            }
            //单身体积类型
            if (varietys.Count > 1 && model.memo16 != "单一" && model.memo16 != "合计")
            {
                LogHelper.Debug("存在多种类型的物料，且单身体积类型不支持多物料磅单");
                // Unlike the earlier version, it marks the ticket with status 3 before returning,
                // so the state-1 selection in GetWeightInfo no longer picks it up.
                weight_informationBLL.Instance.UpdateValraTraStatus(model.serial_number, 3);
                return;
            }

            string[] phid_itemdatas = Utils.SplitString(model.memo11, ";");
            string[] waybill_qtys = Utils.SplitString(model.memo14, ";");
            string[] sourceNos = Utils.SplitString(model.memo17, ";");
            string[] residuqtys = Utils.SplitString(model.memo20, ";");

            //单身体积总数
            decimal countVolume = 0;
            foreach (var item in waybill_qtys)
            {
                if (!item.IsEmpty())
                {
                    countVolume += Utils.StrToDecimal(item, 0);
                }
            }
            //单身剩余体积总数
            decimal countResiduVolume = 0;
            foreach (var item in residuqtys)
            {
                if (!item.IsEmpty())
                {
                    countResiduVolume += Utils.StrToDecimal(item, 0);
                }
            }
            if (countVolume == 0)
            {
                errMsgs.Add("理论重量不能为0");
            }


            //上传
            long phid_OrgId = OptionsHelper<ValraTraModel>.Options.ValraTra_OrgId.ToInt64();


            if (errMsgs.Count == 0)
            {
                int count = 0;
                //排除最后一项，0作为最后一项的开始
                decimal sumVolume = 0;
                for (int i = 0; i < varietys.Count; i++)
                {
                    errMsgs.Clear();
                    if (varietys[i].IsEmpty() && i != 0)
                    {
                        continue;
                    }
                    w3Model = new WeightInfoV2();
                    string billno = $"{model.serial_number}{string.Format("-{0}", i + 1)}";
                    
                    // The text form of the id also serves as Billno and BillGuid. reupload
                    // rebuilds the same text to match pictures to a bill.
                    string strPhID = OptionsHelper<ValraTraModel>.Options.PrefixCode + billno;
                    w3Model.PhId = strPhID.ToInt64();
                    w3Model.Billno = strPhID;
                    w3Model.BillGuid = strPhID;
                    if (w3Model.PhId == 0)
                    {
                        errMsgs.Add($"无磅单PhID");
                    }
                    w3Model.PlateNumber = model.car_number;
                    if (w3Model.PlateNumber.IsEmpty())
                    {
                        errMsgs.Add($"无计量数量");
                    }
                    // Every line carries the same project id from options, and a zero id fails
                    // each line.
                    w3Model.PhidPc = OptionsHelper<ValraTraModel>.Options.ValraTra_ProjectId.ToInt64();
                    if (w3Model.PhidPc == 0)
                    {
                        errMsgs.Add($"无合同计量方式");
                    }
                    // In range because the whole-ticket check required equal counts for variety
                    // and memo11.
                    w3Model.PhidItemData = phid_itemdatas[i].ToInt64();
                    if (w3Model.PhidItemData == 0)
                    {
                        errMsgs.Add($"无物料编码");
                    }
                    w3Model.PhidSupplier = model.memo15.ToInt64();
                    if (w3Model.PhidSupplier == 0)
                    {
                        errMsgs.Add($"无供应单位");
                    }
                    if (sourceNos.Length == 0)
                    {
                        errMsgs.Add($"工号PHID错误");
                    }
                    else
                    {
                        w3Model.PhidWbs = sourceNos[i].ToInt64();
                        if (w3Model.PhidWbs == 0)
                        {
                            errMsgs.Add($"收料单位PHID错误");
                        }
                    }

                    
                    w3Model.Ratio = 1;

                    // The ratio stays 1 unless the item matches a material preset, and a zero
                    // coefficient is later forced back to 1.
                    if (presetInfoBLL_Material.GetModel("ID", w3Model.PhidItemData.ToString()) == null)
                    {
                        errMsgs.Add($"无物料档案");
                    }
                    else
                    {
                        w3Model.Ratio = Utils.StrToDecimal(model.coefficient + string.Empty, 1);
                    }

                    if (varietys.Count > 1)
                    {
                        w3Model.ActualWeight = Utils.StrToDecimal(waybill_qtys[i], 0); ;
                        if (w3Model.ActualWeight == 0)
                        {
                            errMsgs.Add("单身体积为0");
                        } 
                    }
                    else { w3Model.ActualWeight =model.net_weight.ToDecimal(); }
                    
                    if (w3Model.Ratio == 0)
                    {
                        w3Model.Ratio = 1;
                    }
                    // Starts from the whole-ticket volume. The allocation branch below replaces it
                    // with the line's own quantity.
                    w3Model.WaybillQty = countVolume;
                    w3Model.WaybillWeight = countVolume * w3Model.Ratio;
                    w3Model.OffsetQty = Utils.ObjToDecimal(model.deduction_weight, 0);
                    // Allocation runs only when theoretical-weight splitting is off, memo20 has
                    // entries and there is more than one variety. If the residuals total 0, the
                    // decimal division throws DivideByZeroException, which GetWeightInfo catches
                    // per record.
                    if (!mtModel.TheoreticalWeightSplit && residuqtys.Length > 0&&varietys.Count>1)
                    {
                        //直接算值，不做处理
                        decimal residuqty = Utils.StrToDecimal(residuqtys[i], 0);
                        decimal waybill_qty = Utils.StrToDecimal(waybill_qtys[i], 0);
                        w3Model.WaybillQty = waybill_qty;
                        w3Model.WaybillWeight = w3Model.WaybillQty * w3Model.Ratio;
                        // When the net weight exceeds the total volume, each line's actual weight
                        // is just its waybill quantity.
                        decimal mkg = model.net_weight.ToDecimal() - countVolume;
                        if (mkg > 0)
                        {
                            w3Model.ActualWeight = waybill_qty;
                        }
                        else
                        {
                            //总剩余重量
                            mkg = countVolume - model.net_weight.ToDecimal();

                            // Example: volume 10, net 8, shortfall 2, waybill quantities 4 and 6,
                            // residuals 1 and 3 (total 4). Line one gets 4 - 2/4*1 = 3.5. The last
                            // line gets 10 - 2 - 3.5 = 4.5, so the lines total 8.
                            if (i == varietys.Count - 1)
                            {
                                w3Model.ActualWeight = countVolume - mkg - sumVolume;
                            }
                            else
                            {
                                // The rounded value is sent, while the unrounded value goes into
                                // sumVolume, so the remainder on the last line absorbs no rounding
                                // error from earlier lines.
                                var num = waybill_qty - (mkg / countResiduVolume) * residuqty;
                                w3Model.ActualWeight = Math.Round(num, 2);
                                sumVolume += num;
                            }

                        }
                    }


                    // Entry and exit are assigned as in the earlier version: a loaded entry takes
                    // the gross weight first, and any other case takes the tare first.
                    w3Model.EnterWeightTime = Utils.StrToDateTime(model.first_weighing_time);
                    if (model.first_weighing_time == model.gross_weight_time)
                    {
                        w3Model.EnterWeightValue = model.gross_weight.ToDecimal();
                        w3Model.ExitWeightValue = model.tare_weight.ToDecimal();
                    }
                    else
                    {
                        w3Model.EnterWeightValue = model.tare_weight.ToDecimal();
                        w3Model.ExitWeightValue = model.gross_weight.ToDecimal();
                    }
                    w3Model.PhidExitWeighter = 0;
                    w3Model.PhidEnterWeighter = 0;
                    w3Model.ExitWeightTime = Utils.StrToDateTime(model.second_weighing_time);
                    w3Model.BillType = model.pound_type == "standardpoundingmuticharge" ? "采购" : "发货";
                    w3Model.PhidVehicleType = 1;
                    w3Model.Driver = model.memo20;
                    w3Model.OtherInfo = mtModel.StationName;
                    w3Model.Remark = model.remarks;
                    w3Model.InputType = "地磅客户端";
                    w3Model.PhidEnterprise = phid_OrgId;
                    w3Model.PhidWeighbridge = api_WeighbridgeId;
                    //5.15 新增磅单状态，通过审核磅单传审核磅单，未通过的传未完成磅单
                    w3Model.State = model.data_status == "pending" ? 1 : 2;
                    if (errMsgs.Count == 0)
                    {
                        // Each line sends the delivery pictures plus the first- and second-pass
                        // pictures found for the serial number.
                        I8cWeightInfo wipVModel = new I8cWeightInfo
                        {
                            WeightInfoData = w3Model,
                           WeightInfoPic = getWeightInfoPic(model.serial_number, PictureTypeEnum.Delivery),
                           WeightRecordPic1 = getWeightInfoPic(model.serial_number, PictureTypeEnum.First),
                           WeightRecordPic2 = getWeightInfoPic(model.serial_number, PictureTypeEnum.Second),
                            
                        };
                        // The posted body is serialised while the image data is still present. The
                        // image lists are then nulled only to produce a shorter log copy, so
                        // moving these lines would post a body without images.
                        string wipVStr = Json.ToJson(wipVModel);
                        wipVModel.WeightInfoPic.Base64String = null;
                        wipVModel.WeightRecordPic1.Base64String = null;
                        wipVModel.WeightRecordPic2.Base64String = null;
                        string wipVStr2 = Json.ToJson(wipVModel);
                        LogHelper.Debug("地磅图片:\r\n{0}", wipVStr2);
                        // A new signature is built for each request because the timestamp changes
                        // between calls.
                        Dictionary<string, object> Dic3 = GetSign();
                        LogHelper.Debug(Dic3["sign"].ToString());
                        //地方磅单提交地址
                        string result = HttpHelper.Post($"{api_Url}{ "/erp/loadweigh/saveLoadweighAndUploadImg"}",
                            wipVStr, Dic3);
                        // Success is found by searching for the exact text "success":true, so a
                        // response that formats the field differently counts as failure.
                        LogHelper.Debug(@"上传地磅PC接口反馈{0}", result);
                        if (result.IndexOf("\"success\":true") > -1)
                        {
                            // Each line writes its own result to the same ticket, so with several
                            // lines this status holds the last posted line's result until the
                            // update after the loop.
                            weight_informationBLL.Instance.UpdateValraTraStatus(model.serial_number,1);
                        }
                        else
                        {
                            weight_informationBLL.Instance.UpdateValraTraStatus(model.serial_number,3);
                            count += 1;
                        }

                    }
                    else
                    {
                        LogHelper.Debug("磅单{0}上传失败:{1}", model.serial_number, string.Join(";", errMsgs.ToArray()));
                        count += 1;
                    }
                }
                // Sets status 1 when every line succeeded. Otherwise it sets the second status to
                // 3 and leaves the first as the last line wrote it.
                if (count == 0)
                {
                    weight_informationBLL.Instance.UpdateValraTraStatus(model.serial_number,1);
                }
                else
                {
                    LogHelper.Debug("磅单上传明泰失败");
                    weight_informationBLL.Instance.UpdateZCStatus(model.serial_number, 3, string.Empty);
                }
            }
           
            else
            {
                LogHelper.Debug("磅单{0}上传失败:{1}", model.serial_number, string.Join(";", errMsgs.ToArray()));
                weight_informationBLL.Instance.UpdateZCStatus(model.serial_number, 3, string.Empty);
            }
           

            LogHelper.Debug("上传明泰磅单完成{0}", billNo);
        }

        /// <summary>
        /// 补传图片
        /// </summary>
        /// <param name="model"></param>
        public void reupload(weight_informationEntity model)
        {
           
            // Runs only for uploadZcState 1. The status updates below move the ticket to 1 or 4,
            // so it is not resent on the next pass.
            if (model.uploadZcState != 1)
            {
                LogHelper.Trace("已上传图片，无需重传" + model.serial_number);
                return;
            }
            //拆分磅单
            List<string> varietys = Utils.SplitToList(model.variety, ";");
            // Counts only non-empty varieties, and each one produces the billno text that is
            // looked up as BillGuid.
            int i = 1;
            foreach (var variety in varietys)
            {
                if (!variety.IsEmpty())
                {
                    string billno = $"{model.serial_number}{string.Format("-{0}", i)}";
                    string strPhID = OptionsHelper<ValraTraModel>.Options.PrefixCode + billno;
                    //补上传图片
                    var postPic = GetReUpload(model.serial_number, strPhID);
                    // The ticket is sent only when at least one delivery picture file was found.
                    // The body keeps the image data, and the second serialisation without it is
                    // only for the log.
                    if (postPic.PicName.Count > 0)
                    {
                        string json = postPic.ToJson();
                        postPic.Base64String = null;
                        string json2 = postPic.ToJson();
                        LogHelper.Debug("补传磅单图片{0}", json2);
                        string result;
                        Dictionary<string, object> Dic3 = GetSign();
                        LogHelper.Debug("接口签名{0}", Dic3["sign"]);
                        result = HttpHelper.Post($"{api_Url}{"/erp/loadweigh/updateImgIntoLoadweigh"}", json, Dic3);
                        LogHelper.Debug("上传地磅图片接口反馈{0}", result);

                        // Success sets picture status 1 and an explicit false sets 4. Any other
                        // reply leaves the status unchanged, so the ticket is tried again on a
                        // later pass.
                        if (result.IndexOf("\"success\":true") > -1)
                        {
                            LogHelper.Debug("补传磅单图片成功{0}", model.serial_number);
                            weight_informationBLL.Instance.UpdateZCPictureStatus(model.serial_number, 1);
                        }
                        else if (result.IndexOf("\"success\":false") > -1)
                        {
                            LogHelper.Debug("补传磅单图片失败{0}", model.serial_number);
                            weight_informationBLL.Instance.UpdateZCPictureStatus(model.serial_number, 4);
                        }
                        
                    }
                    else
                    {
                        // With no local pictures, the ticket is marked 4 and, if it has a car
                        // serial, a new capture download is requested.
                        LogHelper.Trace("无图片，标识为无图片抓拍" + model.serial_number);
                        weight_informationBLL.Instance.UpdateZCPictureStatus(model.serial_number, 4);
                        if (!model.car_serial.IsEmpty())
                        {
                            LogHelper.Trace("无图片，重新抓拍" + model.serial_number);
                            DownloadData.Instance.downloadPic(model.serial_number, model.car_serial);
                        }
                    }

                    i++;
                }
            }
        }
        /// <summary>
        /// 获取过磅称重图片
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="pictureType"></param>
        /// <returns></returns>
        public WeightInfoPicModel getWeightInfoPic(string serial_number, PictureTypeEnum pictureType)
        {
            // Pictures are stored under folders named after the first 4, 6 and 8 characters of the
            // serial number, so a serial shorter than 8 characters makes Substring throw. For
            // example, serial ABCDEFGH12 maps to the folders ABCD, ABCDEF and ABCDEFGH under
            // PicturePath.
            WeightInfoPicModel picModel = new WeightInfoPicModel();
            string path = $"{mtModel.PicturePath}{serial_number.Substring(0, 4)}\\{serial_number.Substring(0, 6)}\\{serial_number.Substring(0, 8)}\\";
            // Delivery matches every jpg starting with the serial number and goes to the info
            // picture table. First and second pass match the [1] and [2] patterns ending in 0 and
            // use the weighing picture table.
            string picName = serial_number + "*0.jpg";
            picModel.PicTable = "MC_WEIGHING_PIC";
            if (pictureType == PictureTypeEnum.Delivery)
            {
                picModel.PicTable = "pmw3_weight_info_pic";
                picName = serial_number + "*.jpg";
            }
            else if (pictureType == PictureTypeEnum.First)
            {
                picName = serial_number + "[1]*0.jpg";
            }
            else if (pictureType == PictureTypeEnum.Second)
            {
                picName = serial_number + "[2]*0.jpg";
            }

            //获取本地图片地址,返回绝对地址+名字
            var array = Utils.GetFileNames(path, picName, false);
            List<string> picValues = new List<string>();
            List<string> names = new List<string>();

            foreach (var str in array)
            {
                // Files are encoded with ToBase64 only when pictureType is the enum's zero value.
                // Every other type goes through KDToString.
                if (pictureType == 0)
                {
                    picValues.Add(StaticClass.ToBase64(str));
                }
                else
                {
                    picValues.Add(StaticClass.KDToString(str));
                }
                // The stored name is the file path with the folder prefix removed, and every
                // backslash followed by 0 in it is replaced by a backslash followed by s.
                names.Add(str.Replace(path, string.Empty).Replace("\\0", "\\s"));
            }

            picModel.Base64String = picValues;
            picModel.PicName = names;
            return picModel;
        }
        /// <summary>
        /// 获取过磅称重图片
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="billGuid"></param>
        /// <param name="pictureType"></param>
        /// <returns></returns>
        public ReUploadPic GetReUpload(string serial_number, string billGuid, PictureTypeEnum pictureType = PictureTypeEnum.Delivery)
        {
            // Does the same file lookup as getWeightInfoPic but also tags the result with the bill
            // id and a numeric type: 0 for delivery, 1 for first pass, 2 for second pass.
            ReUploadPic picModel = new ReUploadPic();

            picModel.BillGuid = billGuid;
            string path = $"{mtModel.PicturePath}{serial_number.Substring(0, 4)}\\{serial_number.Substring(0, 6)}\\{serial_number.Substring(0, 8)}\\";
            string picName = serial_number + "*0.jpg";
            picModel.PicTable = "MC_WEIGHING_PIC";
            if (pictureType == PictureTypeEnum.Delivery)
            {
                picModel.PicTable = "pmw3_weight_info_pic";
                picName = serial_number + "*.jpg";
                picModel.PicType = 0;
            }
            else if (pictureType == PictureTypeEnum.First)
            {
                picModel.PicType = 1;
                picName = serial_number + "[1]*0.jpg";
            }
            else if (pictureType == PictureTypeEnum.Second)
            {
                picModel.PicType = 2;
                picName = serial_number + "[2]*0.jpg";
            }
            //获取本地图片地址,返回绝对地址+名字
            var array = Utils.GetFileNames(path, picName, false);
            List<string> picValues = new List<string>();
            List<string> names = new List<string>();

            foreach (var str in array)
            {
                // The default delivery type is the case reupload uses, and its files take the
                // branch chosen by comparing pictureType with zero.
                if (pictureType == 0)
                {
                    picValues.Add(StaticClass.ToBase64(str));
                }
                else
                {
                    picValues.Add(StaticClass.KDToString(str));
                }
                names.Add(str.Replace(path, string.Empty).Replace("\\0", "\\s"));
            }

            picModel.Base64String = picValues;
            picModel.PicName = names;

            return picModel;
        }
        /// <summary>
        /// 生成明泰接口密钥
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> GetSign()
        {
            // The MD5 input is the org code, app key, timestamp and secret joined in that order
            // and lower-cased before hashing. For example, org o, key k, timestamp 123 and secret
            // s hash the text ok123s.
            long timestamp = Utils.GetTimestamp(false);
            string md5 = Weighing.Comm.Md5Helper.Md5(string.Format("{0}{2}{1}{3}", api_OrgCode, timestamp, api_AppKey, api_AppSecret).ToLower());
            // The sign entry is a query-style string holding the org code, app key, timestamp and
            // hash. The appInfo entry is the JSON of user, org, key and secret, Base64 encoded.
            string sign = string.Format("orgCode={1}&app_key={3}&timestamp={2}&sign={0}", md5, api_OrgCode, timestamp, api_AppKey);
            AppInfo appInfo = new AppInfo();
            appInfo.UserId = mtModel.ValraTra_UserId;
            appInfo.OrgId = mtModel.ValraTra_OrgId;

            appInfo.AppKey = api_AppKey;
            appInfo.AppSecret = api_AppSecret;
            var Dic = new Dictionary<string, object>()
            {{"sign",sign},
            {"appInfo",Utils.Base64(Json.ToJson(appInfo))}};
            return Dic;
        }
        #endregion 上传数据

        #region 归档
        /// <summary>
        /// 车辆供应商
        /// </summary>
        public void getSupplierV2()
        {
            // Requests only the first page from the customer endpoint, filtered by a creation date
            // taken from the saved last-sync time. A missing or unparsable saved time falls back
            // to 1900-01-01, which fetches everything.
            string apiUrl = api_Url + api_OrgCode + "/erp/baseCustomer";
            PresetInfoEntity entity;
            List<PresetInfoEntity> entitys;
            string msg;
            JObject j;
            DateTime time = Utils.StrToDateTime(mtModel.ZD_Supplier_LastTime, new DateTime(1900, 1, 1));
            string parameter = string.Format("?orgId={0}&pageNum={1}&creationDate={2}", this.defaultRows, 1, time);
            Dictionary<string, object> Dic = GetSign();
            msg = HttpHelper.HttpGet(apiUrl + parameter, Dic);
            if (!msg.IsEmpty())
            {
                j = msg.ToJObject();
                // Only a positive numeric code counts as success. A non-numeric code parses as 0
                // and a missing one throws, and in both cases no rows change and the sync time is
                // not advanced.
                if (Utils.StrToInt(j["code"].ToString(), 0) > 0)
                {
                    JToken rows = j["data"];
                    entitys = new List<PresetInfoEntity>();
                    foreach (var item in rows)
                    {
                        var spno = item["spno"].ToString();
                        // Rows are matched on Field9 against the stored data. Matches are updated
                        // at once, and new rows are inserted in one batch after the loop, so two
                        // rows with the same spno in one response are both inserted.
                        entity = presetInfoBLL_Supplier.Get(q => q.Field9 == spno);
                        if (entity == null)
                        {
                            entity = new PresetInfoEntity();
                            entity.Field1 = item["name"].ToString();
                            entity.Field9 = spno;
                            entity.Field10 = DateTime.Now.ToString();
                            entitys.Add(entity);
                        }
                        else
                        {
                            entity.Field1 = item["name"].ToString();
                            entity.Field10 = DateTime.Now.ToString();
                            presetInfoBLL_Supplier.Dapper.Update("PresetInfo_3", "ID", entity, entity.ID);
                        }
                    }
                    if (entitys.Count > 0)
                    {
                        //保存基础资料
                        if (presetInfoBLL_Supplier.InsertByList(entitys) > 0)
                        {
                            LogHelper.Debug("下载供应商表数据共{0}条", entitys.Count);
                        }
                    }
                    // The last-sync time advances after any successful response, even one with no
                    // rows, and only that option key is written back.
                    this.mtModel.ZD_Supplier_LastTime = DateTime.Now.ToString();
                    OptionsHelper<ValraTraModel>.SaveOption(new string[] { "ZD_Supplier_LastTime" });
                }
            }
        }
        public void getMaterialV2()
        {
            string apiUrl = api_Url + api_OrgCode + "/erp/baseMater";
            PresetInfoEntity entity;
            List<PresetInfoEntity> entitys;
            string msg;
            JObject j;
            DateTime time = Utils.StrToDateTime(mtModel.ZD_Material_LastTime, new DateTime(1900, 1, 1));
            // The isOnline flag is sent as the bool's text form, True.
            string parameter = string.Format("?orgId={0}&pageNum={1}&isOnline={2}&creationDate={3}", this.defaultRows, 1, true, time);
            Dictionary<string, object> Dic = GetSign();
            msg = HttpHelper.HttpGet(apiUrl + parameter, Dic);
            if (!msg.IsEmpty())
            {
                j = msg.ToJObject();
                if (Utils.StrToInt(j["code"].ToString(), 0) > 0)
                {
                    JToken rows = j["data"];
                    entitys = new List<PresetInfoEntity>();
                    foreach (var item in rows)
                    {
                        var materialCode = item["materialCode"].ToString();
                        // Keyed on the material code in Field9. Field5 keeps the remote phid, and
                        // that stored value is the ID upload checks look up with GetModel.
                        entity = presetInfoBLL_Material.Get(q => q.Field9 == materialCode);
                        if (entity == null)
                        {
                            entity = new PresetInfoEntity();
                            entity.Field1 = item["materialName"].ToString();
                            entity.Field2 = item["abbreviation"].ToString();
                            entity.Field3 = item["measurementUnit"].ToString();
                            entity.Field4 = item["weightMethod"].ToString();
                            entity.Field5 = item["phid"].ToString();
                            entity.Field6 = item["isOnline"].ToString();
                            entity.Field9 = materialCode;
                            entity.Field10 = DateTime.Now.ToString();
                            entitys.Add(entity);
                        }
                        else
                        {
                            entity.Field1 = item["materialName"].ToString();
                            entity.Field2 = item["abbreviation"].ToString();
                            entity.Field3 = item["measurementUnit"].ToString();
                            entity.Field4 = item["weightMethod"].ToString();
                            entity.Field5 = item["phid"].ToString();
                            entity.Field6 = item["isOnline"].ToString();
                            entity.Field10 = DateTime.Now.ToString();
                            presetInfoBLL_Material.Dapper.Update("PresetInfo_1", "ID", entity, entity.ID);
                        }
                    }

                    if (entitys.Count > 0)
                    {
                        if (presetInfoBLL_Material.InsertByList(entitys) > 0)
                        {
                            LogHelper.Debug("下载物料表数据共{0}条", entitys.Count);
                            // Fires only when new materials were inserted; updates to existing
                            // rows do not raise it.
                            if (SyncCompleted != null)
                            {
                                SyncCompleted(this, new MessageArgs(entitys.Count));
                            }
                        }
                    }
                    this.mtModel.ZD_Material_LastTime = DateTime.Now.ToString();
                    OptionsHelper<ValraTraModel>.SaveOption(new string[] { "ZD_Material_LastTime" });
                }
            }
        }
        public void getConsigneeV2()
        {
            string apiUrl = api_Url + api_OrgCode + "/erp/baseUnit";
            PresetInfoEntity entity;
            List<PresetInfoEntity> entitys;
            string msg;
            JObject j;
            // Parsing an empty string always gives the 1900-01-01 fallback, so every call asks for
            // the full list. The time saved at the end is never read back here.
            DateTime time = Utils.StrToDateTime(string.Empty, new DateTime(1900, 1, 1));
            string parameter = string.Format("?orgId={0}&pageNum={1}&keepDate={2}", this.defaultRows, 1, time);
            Dictionary<string, object> Dic = GetSign();
            msg = HttpHelper.HttpGet(apiUrl + parameter, Dic);
            if (!msg.IsEmpty())
            {
                j = msg.ToJObject();
                if (Utils.StrToInt(j["code"].ToString(), 0) > 0)
                {
                    JToken rows = j["data"];
                    entitys = new List<PresetInfoEntity>();
                    foreach (var item in rows)
                    {
                        var spno = item["spno"].ToString();
                        entity = presetInfoBLL_Consignee.Get(q => q.Field9 == spno);
                        if (entity == null)
                        {
                            entity = new PresetInfoEntity();
                            entity.Field1 = item["name"].ToString();
                            entity.Field9 = spno;
                            entity.Field10 = DateTime.Now.ToString();
                            entitys.Add(entity);
                        }
                        else
                        {
                            entity.Field1 = item["name"].ToString();
                            entity.Field10 = DateTime.Now.ToString();
                            // Existing consignees are written straight to their own preset table
                            // by ID, as in the supplier sync.
                            presetInfoBLL_Consignee.Dapper.Update("PresetInfo_2", "ID", entity, entity.ID);
                        }
                    }
                    if (entitys.Count > 0)
                    {
                        //保存基础资料
                        if (presetInfoBLL_Consignee.InsertByList(entitys) > 0)
                        {
                            LogHelper.Debug("下载收料单位表数据共{0}条", entitys.Count);
                        }
                    }
                    this.mtModel.ZD_Consignee_LastTime = DateTime.Now.ToString();
                    OptionsHelper<ValraTraModel>.SaveOption(new string[] { "ZD_Consignee_LastTime" });
                }
            }
        }
        public void getProjectV2()
        {
            string apiUrl = api_Url + api_OrgCode + "/erp/basePmproject"; ;
            PresetInfoEntity entity;
            List<PresetInfoEntity> entitys;
            string msg;
            JObject j;
            // Filters by the configured project id instead of a date, so each call fetches the
            // full set and no sync time is stored.
            string parameter = string.Format("?orgId={0}&phidEnterprise={1}", this.defaultRows, this.mtModel.ValraTra_ProjectId);
            Dictionary<string, object> Dic = GetSign();
            msg = HttpHelper.HttpGet(apiUrl + parameter, Dic);
            if (!msg.IsEmpty())
            {
                j = msg.ToJObject();
                if (Utils.StrToInt(j["code"].ToString(), 0) > 0)
                {
                    JToken rows = j["data"];
                    entitys = new List<PresetInfoEntity>();
                    foreach (var item in rows)
                    {
                        var phid = item["phid"].ToString();
                        // Keyed on the remote phid in Field9. Existing rows go through Save by ID
                        // instead of a direct Dapper update.
                        entity = presetInfoBLL_Project.Get(q => q.Field9 == phid);
                        if (entity == null)
                        {
                            entity = new PresetInfoEntity();
                            entity.Field1 = item["name"].ToString();
                            entity.Field2 = item["spno"].ToString();
                            entity.Field3 = item["phidPmmarketer"].ToString();
                            entity.Field4 = item["phidPsmarketstylestack"].ToString();
                            entity.Field9 = phid;
                            entity.Field10 = DateTime.Now.ToString();
                            entitys.Add(entity);
                        }
                        else
                        {
                            entity.Field1 = item["name"].ToString();
                            entity.Field2 = item["spno"].ToString();
                            entity.Field3 = item["phidPmmarketer"].ToString();
                            entity.Field4 = item["phidPsmarketstylestack"].ToString();
                            entity.Field10 = DateTime.Now.ToString();
                            presetInfoBLL_Project.Save(entity, "ID", entity.ID);

                        }
                    }
                    if (entitys.Count > 0)
                    {
                        //保存基础资料
                        if (presetInfoBLL_Project.InsertByList(entitys) > 0)
                        {
                            LogHelper.Debug("下载项目表数据共{0}条", entitys.Count);
                        }
                    }
                }
            }
        }
        public void getWbsV2()
        {
            string apiUrl = api_Url + api_OrgCode + "/erp/baseWBSZ"; ;
            PresetInfoEntity entity;
            List<PresetInfoEntity> entitys;
            string msg;
            JObject j;
            // Uses the same project filter as getProjectV2. Each work number keeps its parent
            // project phid in Field2.
            string parameter = string.Format("?orgId={0}&phidEnterprise={1}", this.defaultRows, this.mtModel.ValraTra_ProjectId);
            Dictionary<string, object> Dic = GetSign();
            msg = HttpHelper.HttpGet(apiUrl + parameter, Dic);
            if (!msg.IsEmpty())
            {
                j = msg.ToJObject();
                if (Utils.StrToInt(j["code"].ToString(), 0) > 0)
                {
                    JToken rows = j["data"];
                    entitys = new List<PresetInfoEntity>();
                    foreach (var item in rows)
                    {
                        var phid = item["phid"].ToString();
                        // Matching and batching work as in the project sync, so duplicate phids
                        // within one response are each inserted.
                        entity = presetInfoBLL_Wbs.Get(q => q.Field9 == phid);
                        if (entity == null)
                        {
                            entity = new PresetInfoEntity();
                            entity.Field1 = item["name"].ToString();
                            entity.Field2 = item["phidPmproject"].ToString();
                            entity.Field9 = phid;
                            entity.Field10 = DateTime.Now.ToString();
                            entitys.Add(entity);
                        }
                        else
                        {
                            entity.Field1 = item["name"].ToString();
                            entity.Field2 = item["phidPmproject"].ToString();
                            entity.Field10 = DateTime.Now.ToString();
                            presetInfoBLL_Wbs.Save(entity, "ID", entity.ID);
                        }
                    }
                    if (entitys.Count > 0)
                    {
                        //保存基础资料
                        if (presetInfoBLL_Wbs.InsertByList(entitys) > 0)
                        {
                            LogHelper.Debug("下载工号表数据共{0}条", entitys.Count);
                        }
                    }
                }
            }
        }
        #endregion 归档
    }
}
