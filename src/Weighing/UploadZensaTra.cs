/*
 * Pulls suppliers, materials, purchase orders and outbound transport tasks from a remote HTTP
 * service into local stores, and pushes local weighing records back to that service. Each sync
 * method posts a JSON body carrying a stored timestamp, saves every item returned under a success
 * flag, and then writes the current time back into the shared settings. The upload path reads
 * local weighing records, sends each one as inbound or outbound according to pound_type, and
 * records status 1 on an accepted reply or 3 on a rejected one. Building each request looks up the
 * matching purchase order or task first and falls back to a material preset lookup. One shared
 * instance is served through Instance, and all of its methods read the same settings object.
 */
using MQTTnet.Protocol;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// Reached through Instance. Its settings, preset store and key field are per-instance, so only
    /// the instance created there is used by callers of Instance.
    /// </summary>
    [Aop]
    public class UploadZensaTra : PostBase
    {
        public UploadZensaTra()
        {

        }

        /// <summary>
        /// Static, so every thread reading Instance locks the same object while the singleton is
        /// created.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 配置
        /// </summary>
        private ZensaTraModel _SettingModel = OptionsHelper<ZensaTraModel>.Options;

        /// <summary>
        /// 预置信息保存的主键字段
        /// </summary>
        private string sqlWhere = "Field1";

        /// <summary>
        /// 物料预置信息
        /// </summary>
        private PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.原材料);

        /// <summary>
        /// Stays null until the first read of Instance creates it.
        /// </summary>
        private static UploadZensaTra _Instance = null;
        /// <summary>
        /// 单一实例
        /// </summary>
        public static UploadZensaTra Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops a
                // second construction when two threads both passed the outer check before either
                // took the lock.
                if (_Instance == null)
                {
                    lock (locker)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new UploadZensaTra();
                        }
                    }
                }
                return _Instance;
            }
        }


        #region 同步基础信息

        /// <summary>
        /// 同步基础信息
        /// </summary>
        public void SyncTask()
        {
            // Each sync method catches and logs its own exceptions, so a failure in one does not
            // stop the ones after it.
            getSupplier();
            getMaterial();
            getInTask();
            getOutTask();            
        }

        /// <summary>
        /// 上传过磅单
        /// </summary>
        public void UpLoadThread()
        {
            // Returns at once. The pass runs on a background thread, so it does not keep the
            // process alive at exit, and each call starts its own thread and pass.
            new Thread(()=> { UpLoadTimerPost(1); }) { IsBackground = true }.Start();            
        }

        /// <summary>
        /// 上传过磅单
        /// </summary>
        /// <param name="uploadState">已上传状态，等于该状态的磅单不再上传</param>
        private void UpLoadTimerPost(int uploadState)
        {
            // Selects records whose upload status is not 1, whose reupload count is below 10 and
            // whose station matches the configured one. For example, records with status 0 or 3
            // and reupload 2 are sent, while a record with status 1 or reupload 10 is not.
            foreach (var forWeight in weight_informationBLL.Instance.GetList(p => p.uploadZcState != uploadState && p.reupload < 10 && p.stationid == this._SettingModel.DordadorStationId))
            {
                try
                {
                    // Only "1" (inbound) and "2" (outbound) are sent. Any other pound_type is
                    // skipped and keeps its status, so it matches the filter again on every pass.
                    if (forWeight.pound_type == "1")//进厂
                    {
                        this.InWeight(forWeight);
                    }
                    else if (forWeight.pound_type == "2")//出厂         
                    {
                        this.OutWeight(forWeight);
                    }
                }
                catch (Exception ex)
                {
                    // The catch is inside the loop, so one failing record is logged and the rest
                    // are still sent.
                    LogHelper.Error("推送华远明信现场地磅称重数据异常，车牌号：{0}，异常信息：", forWeight.serial_number, ex);
                }
            }
        }

        /// <summary>
        /// 获取供应商列表
        /// </summary>
        public void getSupplier()
        {
            try
            {
                // The path is appended to the configured server address as it stands, so the
                // setting must not end with a slash.
                var url = _SettingModel.ZD_SERVERURL + "/evcc/upplattransaction/getSuppliers";
                // The body carries the time stored after the last completed supplier sync, so the
                // server receives the point this station last synced from.
                var columnSettings = new
                {
                    ts = _SettingModel.ZD_Supplier_LastTime
                };

                //同步供应商
                var strJson = Post(url, Json.ToJson(columnSettings), true);
                // An empty reply saves nothing and leaves the stored timestamp unchanged.
                if (!strJson.IsEmpty())
                {
                    var jsonobj = Json.ToJObject(strJson);
                    // The success value is compared as lower-case text, so "True" and "true" are
                    // both accepted. Anything else skips saving and keeps the old timestamp.
                    if (jsonobj["success"].ToString().ToLower() == "true")
                    {
                        var data = jsonobj["data"];
                        var dal = new PresetInfoBLL(PresetType.供应商);
                        foreach (var item in data)
                        {
                            var model = new PresetInfoEntity();

                            // Field1 is the value passed to Save together with the key field name
                            // in sqlWhere, so the supplier key decides which stored row is
                            // written.
                            model.Field1 = item["pk_supplier"].ToString();
                            model.Field2 = item["suppliername"].ToString();
                            model.Field3 = item["suppliercode"].ToString();
                            model.Field4 = item["igroup"].ToString();
                            model.Field5 = item["ts"].ToString();

                            // The final argument is also passed as true in the material sync. What
                            // it changes is decided inside Save.
                            dal.Save(model, sqlWhere, model.Field1, true);

                        }
                        // Set only after every item has been saved. If any item throws, the catch
                        // skips this line, and the next sync sends the older timestamp again.
                        _SettingModel.ZD_Supplier_LastTime = System.DateTime.Now.ToString(Comm.DateTimeHelper.FullDateTimeFormatString);
                        // Persists only the named setting, so the new time survives a restart.
                        OptionsHelper<ZensaTraModel>.SaveOption("ZD_Supplier_LastTime");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("推送明信现场地磅称重供应商数据异常，异常信息：", ex);
            }
        }
        /// <summary>
        /// 获取物料列表
        /// </summary>
        public void getMaterial()
        {
            try
            {
                var url = _SettingModel.ZD_SERVERURL + "/evcc/upplattransaction/getMaterials";
                var columnSettings = new
                {
                    ts = _SettingModel.ZD_Material_LastTime
                };

                //同步物料
                var strJson = Post(url, Json.ToJson(columnSettings), true);
                if (!strJson.IsEmpty())
                {
                    var jsonobj = Json.ToJObject(strJson);
                    // Unlike the other sync methods, this one uses a null-conditional, so a reply
                    // without a success key is skipped without an exception.
                    if (jsonobj["success"]?.ToString().ToLower() == "true")
                    {
                        var data = jsonobj["data"];
                        var dal = new PresetInfoBLL(PresetType.原材料);
                        // IDs start one above GetMaxId and increase by one per item. For example,
                        // with 40 returned and 3 items, the IDs are 41, 42 and 43. Whether an
                        // existing row keeps its ID depends on Save, which matches on Field1.
                        int newindex = dal.GetMaxId() + 1;
                        foreach (var item in data)
                        {
                            var model = new PresetInfoEntity();
                            model.ID = newindex;
                            model.Field1 = item["pk_material"].ToString();
                            model.Field2 = item["matername"].ToString();
                            model.Field3 = item["unitname"].ToString();
                            // materialspec is optional in the reply. When it is absent, Field4
                            // keeps the entity's default.
                            if (item["materialspec"] != null)
                            {
                                model.Field4 = item["materialspec"].ToString();
                            }
                            // Field5 repeats the material key that is already held in Field1.
                            model.Field5 = item["pk_material"].ToString();//主键
                            model.Field6 = item["taxrate"].ToString();
                            model.Field7 = item["ts"].ToString();
                            // The key passed to Save is Field1, not the generated ID.
                            dal.Save(model, sqlWhere, model.Field1, true);
                            // Advanced after every item, whether Save inserted or updated a row.
                            newindex++;
                        }
                        _SettingModel.ZD_Material_LastTime = System.DateTime.Now.ToString(Comm.DateTimeHelper.FullDateTimeFormatString);
                        OptionsHelper<ZensaTraModel>.SaveOption("ZD_Material_LastTime");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("推送明信现场地磅称重物料数据异常，异常信息：", ex);
            }
        }

        /// <summary>
        /// 获取运输单列表
        /// </summary>
        public void getOutTask()
        {
            try
            {
                var url = _SettingModel.ZD_SERVERURL + "/evcc/upplattransaction/getNetOutTaskNum";
                // Unlike the supplier and material calls, this body also carries the configured
                // station code.
                var columnSettings = new
                {
                    ts = _SettingModel.ZD_Task_LastTime,
                    stationcode = _SettingModel.ZD_StationCode
                };

                //同步出厂任务单
                var strJson = Post(url, Json.ToJson(columnSettings), true);
                if (!strJson.IsEmpty())
                {
                    var jsonobj = Json.ToJObject(strJson);
                    if (jsonobj["success"].ToString().ToLower() == "true")
                    {
                        var data = jsonobj["data"];
                        foreach (var item in data)
                        {
                            var model = new OutTaskEntity();
                            model.taskid = item["taskid"].ToString();
                            model.taskcode = item["taskcode"].ToString();
                            // The amount fields fall back to 0 when the value cannot be converted.
                            model.useamnt = Utils.ObjToInt(item["useamnt"],0);
                            model.limitamnt = Utils.ObjToInt(item["limitamnt"],0);
                            model.ts = item["ts"].ToString();

                            model.pk_material = item["pk_material"].ToString();
                            model.matercode = item["matercode"].ToString();
                            model.matername = item["matername"].ToString();
                            model.materialspec = item["materialspec"].ToString();
                            model.unitname = item["unitname"].ToString();

                            model.wbsid = item["wbsid"].ToString();
                            model.wbscode = item["wbscode"].ToString();
                            model.wbsname = item["wbsname"].ToString();

                            model.listid = item["listid"].ToString();
                            model.listcode = item["listcode"].ToString();
                            model.listname = item["listname"].ToString();
                            model.teamname = item["teamname"].ToString();
                            model.stationname = item["stationname"].ToString();
                            model.rebarname = item["rebarname"].ToString();

                            // Only the exact text "false", in any case, gives 0. "true", an empty
                            // value or anything else gives 1.
                            model.used = item["used"].ToString().ToLower() == "false" ? 0 : 1;//使用状态;0-数据有效，未使用。1-数据无效，已经失效或者已使用

                            // Entries are saved one by one. An exception on one item ends the loop
                            // through the catch, and the timestamp is not advanced.
                            OutTaskBLL.Instance.Save(model);

                        }
                        _SettingModel.ZD_Task_LastTime = System.DateTime.Now.ToString(Comm.DateTimeHelper.FullDateTimeFormatString);
                        OptionsHelper<ZensaTraModel>.SaveOption("ZD_Task_LastTime");
                    }
                    else
                    {
                        // A non-success reply is logged with its raw body, and the order timestamp
                        // is kept so the same range is asked for again.
                        LogHelper.Debug("获取出厂任务单信息，异常信息：" , strJson);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取出厂任务单信息，异常信息：", ex);
            }
        }
        /// <summary>
        /// 获取采购订单
        /// </summary>
        public void getInTask()
        {
            try
            {
                // Uses the stored order timestamp and the station code, the same body shape as the
                // outbound task request.
                var url = _SettingModel.ZD_SERVERURL + "/evcc/upplattransaction/getOrders";
                var columnSettings = new
                {
                    ts = _SettingModel.ZD_Order_LastTime,
                    stationcode = _SettingModel.ZD_StationCode
                };

                //同步采购订单
                var strJson = Post(url, Json.ToJson(columnSettings), true);
                if (!strJson.IsEmpty())
                {
                    var jsonobj = Json.ToJObject(strJson);
                    if (jsonobj["success"].ToString().ToLower() == "true")
                    {
                        var data = jsonobj["data"];
                        foreach (var item in data)
                        {
                            var model = new InTaskEntity();

                            model.pk_order_b = item["pk_order_b"].ToString();
                            model.ordercode = item["ordercode"].ToString();
                            // The bill date goes through a date conversion helper rather than
                            // ToString, unlike the other fields.
                            model.dbilldate = Utils.ObjectToDateTime(item["dbilldate"]);
                            model.suppliercode = item["suppliercode"].ToString();
                            model.suppliername = item["suppliername"].ToString();
                            model.pk_supplier = item["pk_supplier"].ToString();
                            model.pk_material = item["pk_material"].ToString();
                            model.matercode = item["matercode"].ToString();
                            model.matername = item["matername"].ToString();
                            model.materialspec = item["materialspec"].ToString();
                            model.unitname = item["unitname"].ToString();
                            model.nnum = Utils.ObjToInt(item["nnum"],0);
                            // Prices, tax rates and amounts are read as decimals, so their fractions
                            // are kept.
                            model.price = Utils.ObjToDecimal(item["price"],0);
                            model.taxprice = Utils.ObjToDecimal(item["taxprice"],0);
                            model.ntaxrate = Utils.ObjToDecimal(item["ntaxrate"],0);
                            model.norigmny = Utils.ObjToDecimal(item["norigmny"],0);
                            model.norigtaxmny = Utils.ObjToDecimal(item["norigtaxmny"],0);
                            model.ts = item["ts"].ToString();
                            model.ntax = Utils.ObjToDecimal(item["ntax"],0);
                            // Uses the same rule as the outbound tasks: only "false" marks an
                            // order as valid and unused.
                            model.used = item["used"].ToString().ToLower() == "false" ? 0 : 1;//使用状态;0-数据有效，未使用。1-数据无效，已经失效或者已使用

                            // Saved one at a time. Orders saved before a failing item stay stored
                            // even though the timestamp is not updated.
                            InTaskBLL.Instance.Save(model);

                        }
                        _SettingModel.ZD_Order_LastTime = System.DateTime.Now.ToString(Comm.DateTimeHelper.FullDateTimeFormatString);
                        OptionsHelper<ZensaTraModel>.SaveOption("ZD_Order_LastTime");
                    }
                    else
                    {
                        LogHelper.Debug("获取进厂任务单信息,md异常信息：" , strJson);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取进厂任务单信息，异常信息：" ,ex);
            }
        }
        #endregion
        #region 进出场称重信息同步
        #region 对象转换
        /// <summary>
        /// Turns one local inbound weighing record into the request item. Material data comes from
        /// the purchase order whose code equals memo19, when one is stored.
        /// </summary>
        private InWeightModel InWeightEntity(weight_informationEntity weightInfo)
        {
            InWeightModel inWightModel = new InWeightModel();
            // The purchase order code is read from memo19. The same value is sent again later as
            // cjno.
            var taskEntity = InTaskBLL.Instance.Get(p => p.ordercode == weightInfo.memo19);
            if (taskEntity!=null)
            {
                inWightModel.pk_material = taskEntity.pk_material;
                inWightModel.mcode = taskEntity.matercode;
                inWightModel.mname = taskEntity.matername;
            }
            else
            {
                //查询编码
                var mcode = presetInfoBLL.GetCode(weightInfo.variety, weightInfo.specification);//材料tvariety  材料编码presetInfoBLL
                // Without a matching order, the material code is looked up from variety and
                // specification in the raw-material preset store held by this instance.
                if (mcode.IsEmpty())
                {//没有找到，清空物料信息
                    inWightModel.pk_material = string.Empty;
                    inWightModel.mcode = string.Empty;
                    inWightModel.mname = string.Empty;
                    LogHelper.Debug("拼装物料信息的历史记录逻辑：没有查询到物料信息，直接返回" );
                }
                //设置物料编码
                inWightModel.mcode = mcode;
                LogHelper.Debug("拼装物料信息的历史记录逻辑：查询到物料信息" );
            }
            // The fields below are copied the same way whichever branch supplied the material
            // data.
            inWightModel.weightdate = weightInfo.weighing_time;
            //编码访问服务器过来的时候就确定了，开服务重新扫描
            inWightModel.pstationno = _SettingModel.ZD_StationCode;//地磅编码
            inWightModel.pbillno = weightInfo.serial_number;//车号
            inWightModel.unit = weightInfo.unit1;
            // memo1 is parsed as a decimal, and a value that does not parse becomes 0.
            inWightModel.deliveryno = Utils.StrToDecimal(weightInfo.memo1,0);//供应商磅单号
            inWightModel.supplier = weightInfo.consigner;//供货人
            inWightModel.construteam = weightInfo.consignee;//施工队 制单人
            // With no deduction weight, mix is left unset rather than set to zero.
            if (weightInfo.deduction_weight.HasValue)
            {
                inWightModel.mix = weightInfo.deduction_weight.Value.ToString();
            }
            inWightModel.waterweight = weightInfo.memo14;//水分
            // Gross, tare and net weights are converted to double for the request.
            inWightModel.gweight = weightInfo.gross_weight.ToDouble();
            inWightModel.sweight = weightInfo.tare_weight.ToDouble();
            inWightModel.realweight = weightInfo.net_weight.ToDouble();
            // The difference, price, tax and amount fields are always sent as 0 from this station.
            inWightModel.pdifferent = 0;//过磅差额
            inWightModel.hsdj = 0;
            inWightModel.hsje = 0;
            inWightModel.sl = 0;//税率
            inWightModel.wsdj = 0;//未税单价
            inWightModel.wsje = 0;//未税金额
            inWightModel.cjno = weightInfo.memo19;//采购订单号
            inWightModel.vmemo = weightInfo.remarks;
            return inWightModel;
        }

        /// <summary>
        /// The outbound counterpart of InWeightEntity. It matches the transport task whose code
        /// equals memo20, then falls back to the same preset lookup.
        /// </summary>
        private OutWeightModel OutWeightEntity(weight_informationEntity weightInfo)
        {
            OutWeightModel outWeightModel = new OutWeightModel();
            // memo20 holds the transport task code. It is also sent as planbillno below.
            var taskEntity = OutTaskBLL.Instance.Get(p => p.taskcode == weightInfo.memo20);
            if (taskEntity!=null)
            {
                outWeightModel.pk_material = taskEntity.pk_material;
                outWeightModel.materialcode = taskEntity.matercode;
                outWeightModel.materialname = taskEntity.matername;
            }
            else
            {
                //查询编码
                var mcode = presetInfoBLL.GetCode(weightInfo.variety, weightInfo.specification);//材料tvariety  材料编码presetInfoBLL
                if (mcode.IsEmpty())
                {//没有找到，清空物料信息
                    outWeightModel.pk_material = string.Empty;
                    outWeightModel.materialcode = string.Empty;
                    outWeightModel.materialname = string.Empty;
                    LogHelper.Debug("拼装物料信息的历史记录逻辑：没有查询到物料信息，直接返回" );
                }
                //设置物料编码
                outWeightModel.materialcode = mcode;
                LogHelper.Debug("拼装物料信息的历史记录逻辑：查询到物料信息" );
            }
            outWeightModel.weighdate = weightInfo.weighing_time;
            //编码访问服务器过来的时候就确定了，开服务重新扫描
            outWeightModel.poundstationnum = _SettingModel.ZD_StationCode;//地磅编码
            outWeightModel.poundordernum = weightInfo.serial_number;//车号
            outWeightModel.unit = weightInfo.unit1;
            // As on the inbound side, bucklemis stays unset when no deduction weight is recorded.
            if (weightInfo.deduction_weight.HasValue)
            {
                outWeightModel.bucklemis = weightInfo.deduction_weight.Value.ToString();
            }
            outWeightModel.watercontent = weightInfo.memo14;//水分
            outWeightModel.planbillno = weightInfo.memo20;//运输任务单编号
            outWeightModel.grossweight = weightInfo.gross_weight.ToDouble();
            outWeightModel.tare = weightInfo.tare_weight.ToDouble();
            outWeightModel.netweight = weightInfo.net_weight.ToDouble();
            // Price and amount fields are sent as zero, matching the inbound mapping.
            outWeightModel.pounddiff = 0;//过磅差额
            outWeightModel.includtaxprice = 0;//含税单价
            outWeightModel.includtaxmny = 0;//含税金额
            outWeightModel.taxrate = 0;//税率
            outWeightModel.excludtaxprice = 0;//未税单价
            outWeightModel.excludtaxmny = 0;//未税金额
            outWeightModel.construteam = weightInfo.consignee;//施工队
            outWeightModel.vmemo = weightInfo.remarks;
            return outWeightModel;
        }
        #endregion

        /// <summary>
        /// Sends one inbound record and returns true only when the service reports success. The
        /// record's stored status is updated here, not by the caller.
        /// </summary>
        public bool InWeight(weight_informationEntity weightInfo)
        {
            try
            {
                var postUrl = _SettingModel.ZD_SERVERURL + "/evcc/upplattransaction/InstockWeightTrans";
                // The service receives a list under data, even though only one record is sent per
                // call.
                var jsonWeight = Json.ToJson(new
                {
                    data = new List<InWeightModel> { this.InWeightEntity(weightInfo) }
                });

                LogHelper.Debug("上传华远磅单推送进磅称重数据： ", jsonWeight);

                var strJson = this.Post(postUrl, jsonWeight, true);
                if (!strJson.IsEmpty())
                {
                    if (Json.ToJObject(strJson)["success"].ToString().ToLower() == "true")
                    {
                        // Status 1 equals the uploadState used by UpLoadThread, so this record is
                        // excluded from later passes.
                        weight_informationBLL.Instance.UpdateZCStatus(weightInfo.serial_number, 1, string.Empty);
                        LogHelper.Debug("推送明信现场地磅称重称重数据，车牌号：{0}上传华远明信成功", weightInfo.serial_number);
                        return true;
                    }
                    // A reply that is not a success sets status 3. Since 3 is not 1, the record is
                    // picked up again on the next pass.
                    weight_informationBLL.Instance.UpdateZCStatus(weightInfo.serial_number, 3, string.Empty);
                    LogHelper.Debug("推送明信现场地磅称重称重数据，车牌号：{0}上传华远的返回的参数,返回信息：{1}", weightInfo.serial_number, strJson);
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error("上传华远出现异常", exp);
            }
            // Reached on an empty reply (status unchanged), a rejected reply, or an exception.
            return false;
        }

        /// <summary>
        /// Mirrors InWeight for outbound records, using the outbound endpoint and OutWeightEntity.
        /// </summary>
        public bool OutWeight(weight_informationEntity weightInfo)
        {
            try
            {
                var postUrl = _SettingModel.ZD_SERVERURL + "/evcc/upplattransaction/outstockWeightTrans";
                var jsonWeight = Json.ToJson(new
                {
                    data = new List<OutWeightModel> { this.OutWeightEntity(weightInfo) }
                });

                LogHelper.Debug("上传华远磅单推送出磅称重数据： ", jsonWeight);
                // The reply is handled the same way as in InWeight: an empty body leaves the
                // status unchanged.
                var strJson = this.Post(postUrl, jsonWeight, true);
                if (!strJson.IsEmpty())
                {
                    if (Json.ToJObject(strJson)["success"].ToString().ToLower() == "true")
                    {
                        // Marks the record with status 1, so the filter in UpLoadTimerPost no
                        // longer selects it.
                        weight_informationBLL.Instance.UpdateZCStatus(weightInfo.serial_number, 1, string.Empty);
                        LogHelper.Debug("推送明信现场地磅称重称重数据，车牌号：{0}上传华远明信成功", weightInfo.serial_number);
                        return true;
                    }
                    // Status 3 keeps the record eligible for retry while its reupload count stays
                    // below 10.
                    weight_informationBLL.Instance.UpdateZCStatus(weightInfo.serial_number, 3, string.Empty);
                    LogHelper.Debug("推送明信现场地磅称重称重数据，车牌号：{0}上传华远的返回的参数,返回信息：{1}", weightInfo.serial_number, strJson);
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error("上传华远出现异常", exp);
            }
            // false covers an empty reply, a rejection and an exception alike, so callers cannot
            // tell them apart from the result.
            return false;
        }

        #endregion
    }
}
