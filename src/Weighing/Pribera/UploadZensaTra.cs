/*
 * Pulls supplier, material, inbound-order and outbound-task reference data from a remote HTTP API
 * into local tables, and pushes local weighing records back to that API as inbound or outbound
 * weighings. Every call goes through Post from PostBase to serverUrl plus an /api/Client path, and
 * every reply is read as JSON whose Data field must equal "true" (in any case) before it is acted
 * on. The pull methods send a stored last-sync time and, after a fully processed reply, save the
 * current local time as the next one. The push path picks a record by its pound type, builds a
 * one-item Items payload from the record plus any matching downloaded task, and writes the result
 * back as the record's status.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing.Pribera
{
    /// <summary>
    /// Single shared instance reached through Instance; its fields are read by every request and
    /// model builder.
    /// </summary>
    [Aop]
    public class UploadZensaTra : PostBase
    {
        /// <summary>
        /// Created on first read of Instance and kept for the life of the process.
        /// </summary>
        private static UploadZensaTra instance;
        /// <summary>
        /// Lock object for the double-checked creation in Instance.
        /// </summary>
        private static readonly object _locker = new object();
        /// <summary>
        /// Base address that each endpoint path is appended to.
        /// </summary>
        private string serverUrl;
        /// <summary>
        /// Source of the last-sync times read by getSupplier, getMaterial, getInTask and
        /// getOutTask.
        /// </summary>
        private ZensaTraModel options;
        /// <summary>
        /// Used by both model builders to look up a material code from variety and specification
        /// when no downloaded task matches.
        /// </summary>
        private PresetInfoBLL _casSender;
        /// <summary>
        /// Station name sent with task requests and placed in every outgoing weighing model.
        /// </summary>
        private string _stationname;

        /// <summary>
        /// The outer null check skips the lock once the instance exists; the inner check under the
        /// lock stops two threads that both saw null from each creating one.
        /// </summary>
        public static UploadZensaTra Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_locker)
                    {
                        if (instance == null)
                        {
                            instance = new UploadZensaTra();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Runs the four pulls in a fixed order on the calling thread. Each pull catches its own
        /// exceptions, so a failed supplier fetch still lets materials and tasks be fetched.
        /// </summary>
        public void SyncTask()
        {
            this.getSupplier();
            this.getMaterial();
            this.getInTask();
            this.getOutTask();
        }

        /// <summary>
        /// Runs one pass of ZhuJiKongZhi with 1 on a background thread, so the caller is not
        /// blocked and the thread does not keep the process alive at shutdown.
        /// </summary>
        public void UpLoadThread()
        {
            Thread thread = new Thread(() => this.ZhuJiKongZhi(1));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Pushes a single record found by serial number. A missing record does nothing, and a
        /// pound type that is neither inbound nor outbound is skipped without a log.
        /// </summary>
        public void getWeightInfo(string serial_number)
        {
            weight_informationEntity m = weight_informationBLL.Instance.Get(q => q.serial_number == serial_number);
            if (m != null)
            {
                try
                {
                    if (m.pound_type == "进厂")
                    {
                        InWeight(m);
                    }
                    else if (m.pound_type == "出厂")
                    {
                        OutWeight(m);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged with the serial number and swallowed; InWeight and
                    // OutWeight already catch their own, so this mainly covers unexpected
                    // failures.
                    LogHelper.Error($"自动获取重量信息失败：{m.serial_number}" + ex);
                }
            }
        }

        /// <summary>
        /// Pushes a batch of recent records one by one, so a failure on one record is logged and
        /// the loop moves on.
        /// </summary>
        private void ZhuJiKongZhi(int obj)
        {
            // Both LIMIT clauses use the same parameter as offset. With 1: the inner query orders
            // by op_date descending, skips the newest row and takes the next 1000; the outer query
            // reorders those by pound_used descending, skips the first and returns up to 50.
            var weightInfos = weight_informationBLL.Instance.GetList("select * from (select * from weight_information where 1=1  ORDER BY op_date desc limit @0,1000) a ORDER BY pound_used desc limit @0,50 ", obj);
            LogHelper.Trace("加磅记录" + weightInfos.Count);
            foreach (var m in weightInfos)
            {
                try
                {
                    // Records whose pound type matches neither value are left untouched.
                    if (m.pound_type == "进厂")
                    {
                        InWeight(m);
                    }
                    else if (m.pound_type == "出厂")
                    {
                        OutWeight(m);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"自动获取重量信息失败：{m.serial_number}" + ex);
                }
            }
        }

        /// <summary>
        /// 获取供应商
        /// </summary>
        public void getSupplier()
        {
            try
            {
                // Supplier sync; a stored last time that IsEmpty treats as empty is sent as an
                // empty string.
                string url = serverUrl + "/api/Client/Supply";
                string lastTime = options.ZD_Supplier_LastTime;
                if (lastTime.IsEmpty()) lastTime = "";
                var parms = new
                {
                    lastTime = lastTime
                };
                // The reply is logged before parsing so a malformed body is still visible in the
                // logs.
                string json = Post(url, parms.ToJson(), true);
                LogHelper.Debug("获取结果：" + json);
                if (!json.IsEmpty())
                {
                    var obj = json.ToJObject();
                    // A reply without Data throws here and ends in the catch below without
                    // changing the stored sync time.
                    if (obj["Data"].ToString().ToLower() == "true")
                    {
                        var items = obj["Items"];
                        // Each supplier becomes a preset row of the supplier type: Field1
                        // pk_supplier, Field2 name, Field3 code, Field4 address, Field5 ts.
                        var presetInfoBLL = new PresetInfoBLL(PresetType.供应商);
                        foreach (var item in items)
                        {
                            PresetInfoEntity dyson = new PresetInfoEntity()
                            {
                                Field1 = item["pk_supplier"].ToString(),
                                Field2 = item["name"].ToString(),
                                Field3 = item["code"].ToString(),
                                Field4 = item["address"].ToString(),
                                Field5 = item["ts"].ToString()
                            };
                            // Field1 and its value are the key arguments passed to Save for every
                            // item.
                            presetInfoBLL.Save(dyson, "Field1", dyson.Field1, true);
                        }
                        // The sync time is saved only after every item is saved; if any item lacks
                        // one of the five keys, ToString throws, the earlier items stay saved and
                        // the old time is kept for the next request.
                        OptionsHelper.SaveOption(Options, p => p.ZD_Supplier_LastTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取结果：失败" + ex);
            }
        }

        /// <summary>
        /// 获取原材料
        /// </summary>
        public void getMaterial()
        {
            try
            {
                // Material sync; same request and reply handling as the supplier pull, against its
                // own stored last time.
                string url = serverUrl + "/api/Client/Material";
                string lastTime = options.ZD_Material_LastTime;
                if (lastTime.IsEmpty()) lastTime = "";
                var parms = new
                {
                    lastTime = lastTime
                };
                string json = Post(url, parms.ToJson(), true);
                LogHelper.Debug($"获取原材料：" + json);
                if (!json.IsEmpty())
                {
                    var jObject = json.ToJObject();
                    // The null-conditional access makes a reply without Data count as not
                    // successful instead of throwing.
                    if (jObject["Data"]?.ToString().ToLower() == "true")
                    {
                        var items = jObject["Items"];
                        var presetInfoBLL = new PresetInfoBLL(PresetType.原材料);
                        // IDs are handed out from one above the current maximum and go up by one per item,
                        // whether or not Save inserts or updates that row; with a maximum of 10
                        // and three items, they get 11, 12 and 13.
                        int id = presetInfoBLL.GetMaxId() + 1;
                        foreach (var item in items)
                        {
                            PresetInfoEntity dyson = new PresetInfoEntity()
                            {
                                ID = id,
                                //pk_material
                                Field1 = item["pk_material"].ToString(),
                                //name
                                Field2 = item["name"].ToString(),
                                Field3 = item["unitname"].ToString(),
                            };
                            // materialspec is the only optional key here; when it is absent Field4
                            // stays unset, while any other missing key throws and aborts the rest
                            // of the batch.
                            if (item["materialspec"] != null)
                            {
                                dyson.Field4 = item["materialspec"].ToString();
                            }
                            dyson.Field5 = item["code"].ToString();
                            dyson.Field6 = item["address"].ToString();
                            dyson.Field7 = item["ts"].ToString();
                            presetInfoBLL.Save(dyson, "Field1", dyson.Field1, true);
                            id++;
                        }
                        // Written only after every item in the reply has been saved.
                        OptionsHelper.SaveOption(SysOptions.Instance, p => p.ZD_Material_LastTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取原材料：失败：" + ex);
            }
        }

        /// <summary>
        /// Returns true only when the reply's Data is "true". An empty reply or an exception
        /// returns false without touching the record's status, while any other reply marks it
        /// failed.
        /// </summary>
        public bool InWeight(weight_informationEntity ent)
        {
            try
            {
                string url = "";
                url = serverUrl + "/api/Client/In";
                // The record is wrapped as a one-element Items list, which is the payload shape
                // sent for both inbound and outbound pushes.
                InWeightModel m = getInWeightModel(ent);
                var dateModel = new List<InWeightModel>
                {
                    m
                };
                var parms = new
                {
                    Items = dateModel
                };
                string postContent = parms.ToJson();
                LogHelper.Debug($"上传数据到浙大（进厂）postContent：{postContent}");
                string json = Post(url, postContent, true);
                if (!json.IsEmpty())
                {
                    if (Json.ToJObject(json)["Data"].ToString().ToLower() == "true")
                    {
                        // Status is written by serial number before returning, so a later batch
                        // pass can see the result.
                        weight_informationBLL.Instance.UpdateZCStatus(ent.serial_number, CaiJi.Model.WeightZCStatus.成功);
                        LogHelper.Debug("推送浙大系统进厂称重成功", ent.serial_number);
                        return true;
                    }
                    else
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(ent.serial_number, CaiJi.Model.WeightZCStatus.失败);
                        LogHelper.Debug($"推送浙大系统进厂称重失败：{ent.serial_number}，{json}");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("推送浙大系统出厂称重失败：", ex);
            }
            return false;
        }

        /// <summary>
        /// Same flow and return rules as InWeight, using the outbound endpoint and model.
        /// </summary>
        public bool OutWeight(weight_informationEntity ent)
        {
            try
            {
                string url = url = serverUrl + "/api/Client/Out";
                OutWeightModel m = getOutWeightModel(ent);
                var dateModel = new List<OutWeightModel>
                {
                    m
                };
                var parms = new
                {
                    Items = dateModel
                };
                string postContent = parms.ToJson();
                LogHelper.Debug("上传数据到浙大（出厂）：" + postContent);
                string json = Post(url, postContent, true);
                if (!json.IsEmpty())
                {
                    if (Json.ToJObject(json)["Data"].ToString().ToLower() == "true")
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(ent.serial_number, CaiJi.Model.WeightZCStatus.成功);
                        LogHelper.Debug("推送浙大系统出厂称重成功", ent.serial_number);
                        return true;
                    }
                    else
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(ent.serial_number, CaiJi.Model.WeightZCStatus.失败);
                        LogHelper.Debug($"推送浙大系统出厂称重失败：{ent.serial_number}，{json}");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("推送浙大系统出厂称重失败：", ex);
            }
            return false;
        }

        /// <summary>
        /// Downloads outbound tasks changed since the stored task time, filtered by this station's
        /// name.
        /// </summary>
        public void getOutTask()
        {
            try
            {
                string url = serverUrl + "/api/Client/Out_task";
                string lastTime = options.ZD_Task_LastTime;
                if (lastTime.IsEmpty()) lastTime = "";
                var parms = new
                {
                    lastTime = lastTime,
                    stationname = _stationname
                };
                string json = Post(url, parms.ToJson(), true);
                LogHelper.Debug($"浙大出厂任务：{json}");
                if (!json.IsEmpty())
                {
                    var obj = json.ToJObject();
                    if (obj["Data"].ToString().ToLower() == "true")
                    {
                        var items = obj["Items"];
                        foreach (var item in items)
                        {
                            OutTaskEntity entity = new OutTaskEntity();
                            entity.taskid = item["taskid"].ToString();
                            entity.taskcode = item["taskcode"].ToString();
                            // Quantities go through ObjToInt with 0 as the fallback, unlike the
                            // string fields, which throw when their key is missing.
                            entity.useamnt = Utils.ObjToInt(item["useamnt"], 0);
                            entity.limitamnt = Utils.ObjToInt(item["limitamnt"], 0);
                            entity.ts = item["ts"].ToString();
                            entity.pk_material = item["pk_material"].ToString();
                            entity.matercode = item["matercode"].ToString();
                            entity.matername = item["matername"].ToString();
                            entity.materialspec = item["materialspec"].ToString();
                            entity.unitname = item["unitname"].ToString();
                            entity.wbsid = item["wbsid"].ToString();
                            entity.wbscode = item["wbscode"].ToString();
                            entity.wbsname = item["wbsname"].ToString();
                            entity.listid = item["listid"].ToString();
                            entity.listcode = item["listcode"].ToString();
                            entity.listname = item["listname"].ToString();
                            entity.teamname = item["teamname"].ToString();
                            entity.stationname = item["stationname"].ToString();
                            entity.rebarname = item["rebarname"].ToString();
                            // Only "false" in any case gives 0; "true", "1" or an empty value all
                            // give 1.
                            entity.used = item["used"].ToString().ToLower() == "false" ? 0 : 1;
                            OutTaskBLL.Instance.Save(entity);
                        }
                        // Saved only when every task in the reply was stored.
                        OptionsHelper.SaveOption(SysOptions.Instance, p => p.ZD_Task_LastTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        // A reply whose Data is not "true" is logged and the stored time is left
                        // as it was.
                        LogHelper.Debug("获取出厂任务失败：{0}", json);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取出厂任务失败：{0}", ex);
            }
        }

        /// <summary>
        /// Downloads inbound purchase order lines changed since the stored order time, filtered by
        /// this station's name.
        /// </summary>
        public void getInTask()
        {
            try
            {
                string url = serverUrl + "/api/Client/Int_task";
                string lastTime = options.ZD_Order_LastTime;
                if (lastTime.IsEmpty()) lastTime = "";
                var parms = new
                {
                    lastTime = lastTime,
                    stationname = _stationname
                };
                string json = Post(url, parms.ToJson(), true);
                LogHelper.Debug($"浙大进厂任务：" + json);
                if (!json.IsEmpty())
                {
                    var jObject = json.ToJObject();
                    if (jObject["Data"].ToString().ToLower() == "true")
                    {
                        var items = jObject["Items"];
                        foreach (var item in items)
                        {
                            InTaskEntity entity = new InTaskEntity();
                            entity.pk_order_b = item["pk_order_b"].ToString();
                            entity.ordercode = item["ordercode"].ToString();
                            // dbilldate goes through ObjectToDateTime rather than ToString, so it
                            // is stored as a date.
                            entity.dbilldate = Utils.ObjectToDateTime(item["dbilldate"]);
                            entity.suppliercode = item["suppliercode"].ToString();
                            entity.suppliername = item["suppliername"].ToString();
                            entity.pk_supplier = item["pk_supplier"].ToString();
                            entity.pk_material = item["pk_material"].ToString();
                            entity.matercode = item["matercode"].ToString();
                            entity.matername = item["matername"].ToString();
                            entity.materialspec = item["materialspec"].ToString();
                            entity.unitname = item["unitname"].ToString();
                            entity.nnum = Utils.ObjToInt(item["nnum"], 0);
                            // Prices, tax rates and amounts are read as decimals, so their fractions
                            // are kept.
                            entity.price = Utils.ObjToDecimal(item["price"], 0);
                            entity.taxprice = Utils.ObjToDecimal(item["taxprice"], 0);
                            entity.ntaxrate = Utils.ObjToDecimal(item["ntaxrate"], 0);
                            entity.norigmny = Utils.ObjToDecimal(item["norigmny"], 0);
                            entity.norigtaxmny = Utils.ObjToDecimal(item["norigtaxmny"], 0);
                            entity.ts = item["ts"].ToString();
                            entity.ntax = Utils.ObjToDecimal(item["ntax"], 0);
                            // Same rule as outbound tasks: "False" gives 0, anything else gives 1.
                            entity.used = item["used"].ToString().ToLower() == "false" ? 0 : 1;
                            InTaskBLL.Instance.Save(entity);
                        }
                        // Written only after the whole batch has been saved.
                        OptionsHelper.SaveOption(SysOptions.Instance, p => p.ZD_Order_LastTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        LogHelper.Debug($"获取进厂任务失败：{json}");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"获取进厂任务失败", ex);
            }
        }

        /// <summary>
        /// Builds the inbound payload from a weighing record. memo19 holds the order code, used
        /// both to find the downloaded order line and as cjno.
        /// </summary>
        private InWeightModel getInWeightModel(weight_informationEntity ent)
        {
            var model = new InWeightModel();
            // A matching order line supplies pk_material, material code and material name
            // together.
            var caiji = InTaskBLL.Instance.Get(q => q.ordercode == ent.memo19);
            if (caiji != null)
            {
                model.pk_material = caiji.pk_material;
                model.mcode = caiji.matercode;
                model.mname = caiji.matername;
            }
            else
            {
                LogHelper.Debug($"根据采购单号+物料编码没有查到数据");
                //根据物料名称查询编码和pk值
                var code = _casSender.GetCode(ent.variety, ent.specification);
                if (code.IsEmpty())
                {
                    model.pk_material = string.Empty;
                    model.mcode = string.Empty;
                    model.mname = string.Empty;
                    LogHelper.Debug($"根据物料名称没有查询到物料编码信息.....................");
                }
                // Runs after the empty branch as well, so mcode ends up holding whatever GetCode
                // returned.
                model.mcode = code;
            }

            model.weightdate = ent.weighing_time;
            model.pstationno = _stationname;
            model.pbillno = ent.serial_number;
            model.unit = ent.unit1;
            // memo1 is parsed as a decimal with 0 passed as the fallback; "12.5" gives 12.5.
            model.deliveryno = Utils.StrToDecimal(ent.memo1, 0);
            model.construteam = ent.consignee;
            // mix is filled only when a deduction weight exists; otherwise it keeps the model's
            // default.
            if (ent.deduction_weight != null)
            {
                model.mix = ent.deduction_weight.Value.ToString();  //扣重
            }
            model.waterweight = ent.memo14;  //含水率
            // Gross, tare and net weights are sent as doubles.
            model.gweight = ent.gross_weight.ToDouble();
            model.sweight = ent.tare_weight.ToDouble();
            model.realweight = ent.net_weight.ToDouble();

            // Difference, price, amount and tax fields are always sent as 0 for inbound weighings.
            model.pdifferent = 0;
            model.hsdj = 0;
            model.hsje = 0;
            model.sl = 0;
            model.wsdj = 0;
            model.wsje = 0;
            model.cjno = ent.memo19;
            model.vmemo = ent.remarks;

            // memo12 feeds both supplier and sendorg.
            model.supplier = ent.memo12;
            model.carnumber = ent.car_number;
            model.sendaddr = ent.memo10;
            model.recaddr = ent.memo11;
            model.sendorg = ent.memo12;
            model.recorg = ent.memo13;
            // Inbound sends memo15 as vdef18, while outbound sends memo16.
            model.vdef18 = ent.memo15;
            return model;
        }

        /// <summary>
        /// Builds the outbound payload; memo20 holds the task code, used to find the downloaded
        /// task and sent again as planbillno.
        /// </summary>
        private OutWeightModel getOutWeightModel(weight_informationEntity ent)
        {
            var model = new OutWeightModel();
            var sup = OutTaskBLL.Instance.Get(q => q.taskcode == ent.memo20);
            if (sup != null)
            {
                model.pk_material = sup.pk_material;
                model.materialcode = sup.matercode;
                model.materialname = sup.matername;
            }
            else
            {
                //根据物料名称查询编码和pk值
                var code = _casSender.GetCode(ent.variety, ent.specification);
                if (code.IsEmpty())
                {
                    model.pk_material = string.Empty;
                    model.materialcode = string.Empty;
                    model.materialname = string.Empty;
                    LogHelper.Debug($"根据物料名称没有查询到物料编码信息.....................");
                }
                // Runs after the empty branch too, and the following log line is written whether
                // or not a code was found.
                model.materialcode = code;
                LogHelper.Debug($"根据物料名称查询到物料编码信息.....................");
            }

            model.weighdate = ent.weighing_time;  //过磅时间
            model.poundstationnum = _stationname;
            model.poundordernum = ent.serial_number;  //磅单号
            model.unit = ent.unit1;
            // bucklemis is set only when the record has a deduction weight.
            if (ent.deduction_weight != null)
            {
                model.bucklemis = ent.deduction_weight.Value.ToString();  //扣重
            }
            model.watercontent = ent.memo14;  //含水率
            model.planbillno = ent.memo20;  //任务单号
            model.grossweight = ent.gross_weight.ToDouble();
            model.tare = ent.tare_weight.ToDouble();
            model.netweight = ent.net_weight.ToDouble();

            // Difference, price, tax and amount fields are always sent as 0 for outbound
            // weighings.
            model.pounddiff = 0;  //磅差
            model.includtaxprice = 0;
            model.includtaxmny = 0;
            model.taxrate = 0;
            model.excludtaxprice = 0;
            model.excludtaxmny = 0;
            model.construteam = ent.consignee;
            model.vmemo = ent.remarks;
            model.carnumber = ent.car_number;
            model.sendaddr = ent.memo10;
            model.recaddr = ent.memo11;
            model.sendorg = ent.memo12;
            model.recorg = ent.memo13;
            // Outbound uses memo16 for vdef18, unlike the inbound model's memo15.
            model.vdef18 = ent.memo16;
            return model;
        }
    }
}
