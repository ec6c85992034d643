/*
 * Customizes a weighbridge client: it normalizes the pound_type of car plans, refuses completed
 * saves that have no memo13 value, and uploads finished weigh records to a web service over
 * BasicHttpBinding. ProcessAfterSaving and ReUpload both call wcf_upload. That method loads the
 * record by serial number and builds an NcWeighData through wbll_dataChange, where wb_poundtype
 * picks billtype and items_Change splits comma-separated memo fields into line items. It then
 * stores the outcome as an upload status. Settings live in OptionAttribute properties, and the
 * service client in _ncClient is built by wcf_init, both in the constructor and on every
 * assignment to ApiNCWSDL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel.Description;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.RentaLia
{
    /// <summary>
    /// Registered under the key given in CustomizeKey and hooks into CustomizerBase through the
    /// InitUI, BeforeCarPlanMatch, BeforeSavingInProcess, ProcessAfterSaving and ReUpload
    /// overrides.
    /// </summary>
    [CustomizeKey("E8FF8111-C976-41E4-A895-74CDB9640AB8", "示例客户")]
    public class RentaLia : CustomizerBase
    {

        #region 字段

        /// <summary>
        /// Service client used by wcf_upload and assigned only by wcf_init, so it stays null if the
        /// first wcf_init call fails and keeps its previous value if a later call fails.
        /// </summary>
        public ImportPONCDataPortTypeClient _ncClient;
        /// <summary>
        /// Shared data access for weigh records, used here to load a record by serial number, write
        /// the upload status and run the is_upload update.
        /// </summary>
        weight_informationBLL _wbll = weight_informationBLL.Instance;

        #endregion

        #region 配置项

        string _orgName = "s_yjhg";
        [OptionAttribute("RENRIZAOrgName")]
        public string OrgName
        {
            get { return _orgName; }
            set { _orgName = value; }
        }

        string _apiCarPlan = "http://10.100.201.22:8360/EWI/services/wbriDgeServiceSoap";
        [OptionAttribute("RENRIZAApiCarPlan")]
        public string RENRIZAApiCarPlan
        {
            get { return _apiCarPlan; }
            set { _apiCarPlan = value; }
        }

        /// <summary>
        /// Default address read by wcf_init through ApiNCWSDL when the client is built.
        /// </summary>
        string _apiNCWSDL = "http://10.100.201.22:8360/EWI/services/wbriDgeServiceSoap?wsdl";
        [OptionAttribute("RENRIZAApiNCWSDL")]
        public string ApiNCWSDL
        {
            get { return _apiNCWSDL; }
            // The field is assigned before wcf_init runs because wcf_init reads the new address
            // back through this property; every assignment builds a fresh client, even when the
            // value is unchanged.
            set { _apiNCWSDL = value; wcf_init(); }
        }

        // 车辆同步涉及的配置项：

        private float _weightErrorRanage = 3;
        /// <summary>
        /// 对应计划和车辆信息中皮重的误差范围，
        /// </summary>
        [OptionAttribute("RENRIZAWeightErrorRanage")]
        public float WeightErrorRanage
        {
            get { return _weightErrorRanage; }
            set { _weightErrorRanage = value; }
        }

        /// <summary>
        /// 授权码, as entered on the options form (SaveLicense); nothing in this class reads it.
        /// </summary>
        [OptionAttribute("RENRIZALicense")]
        public string License { get; set; }

        /// <summary>
        /// Keeps the licence code with the other options.
        /// </summary>
        public int SaveLicense(string licenseCode)
        {
            // The property is updated before SaveDBOptions is called, and that method's return
            // value is handed back to the caller unchanged.
            License = licenseCode;
            return SaveDBOptions();
        }

        #endregion

        #region 初始化

        /// <summary>
        /// The static initializer creates the instance eagerly, so the locked branch in Instance
        /// only runs if _inst has been set to null; the lock and the second null check keep two
        /// threads from both creating an instance in that case.
        /// </summary>
        private static RentaLia _inst = new RentaLia();
        private static readonly object _syncRoot = new object();
        public static RentaLia Instance
        {
            get
            {
                if (_inst == null)
                {
                    lock (_syncRoot)
                    {
                        if (_inst == null)
                        {
                            _inst = new RentaLia();
                        }
                    }
                }
                return _inst;
            }
        }

        /// <summary>
        /// The client and the car plan URL are built from the option values current at this
        /// point. Setting ApiNCWSDL later rebuilds the client; changing RENRIZAApiCarPlan later
        /// does not reset the car plan URL.
        /// </summary>
        private RentaLia()
        {
            wcf_init();
            DownloadData.Instance.CarPlanUrl = RENRIZAApiCarPlan;
        }
        #endregion


        public override bool InitUI()
        {
            // The count returned by InitFieldDefinition is ignored, and InitUI reports success in
            // every case.
            InitFieldDefinition();

            return true;
        }

        public override void BeforeCarPlanMatch(DataRow dtPlan)
        {
            try
            {
                // A DBNull cell turns into an empty string here, so a plan without a pound_type is
                // left untouched; a missing column throws and is logged by the catch below.
                var pound_type = dtPlan["pound_type"]?.ToString().Trim();
                if (!string.IsNullOrWhiteSpace(pound_type))
                {
                    // Folds the plan's codes into the four values 1 to 4: for example 6 becomes 1,
                    // 7 becomes 2 and 11 becomes 4, while 3 stays 3. Any other number, such as 9,
                    // is logged and left as it was.
                    switch (pound_type.ToInt32())
                    {
                        case 1:
                        case 6:
                            dtPlan["pound_type"] = 1;
                            break;
                        case 2:
                        case 7:
                            dtPlan["pound_type"] = 2;
                            break;
                        case 3:
                            dtPlan["pound_type"] = 3;
                            break;
                        case 4:
                        case 5:
                        case 8:
                        case 11:
                            dtPlan["pound_type"] = 4;
                            break;
                        default:
                            LogHelper.Trace("定制方法BeforeCarPlanMatch中的pound_type值不符合预期，请检查。");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Trace($"定制方法BeforeCarPlanMatch中出错。ex:{ex.Message}");
            }
        }

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var resp = new CustomizeResponse();
            // The hook only acts when data_status is "1", serial_number is non-blank and the
            // dictionary already contains a memo13 key; in every other case the default response
            // created above is returned.
            var requestDic = args.DataDic;

            if (requestDic.ContainsKey("data_status"))
            {
                if (requestDic["data_status"]?.ToString() == "1")//完成待传
                {
                    if (requestDic.ContainsKey("serial_number"))
                    {
                        object sn;
                        requestDic.TryGetValue("serial_number", out sn);
                        if (!string.IsNullOrWhiteSpace(sn?.ToString()))
                        {
                            if (requestDic.ContainsKey("memo13"))
                            {
                                object memo13;
                                requestDic.TryGetValue("memo13", out memo13);
                                if (string.IsNullOrWhiteSpace(memo13?.ToString()))
                                {
                                    // A blank memo13 is filled from the car plan whose id matches
                                    // the stored record's car_serial; if no plan matches, memo13
                                    // stays null and the save is refused below.
                                    var record = _wbll.GetModelByNo(requestDic["serial_number"].ToString());
                                    var car_serial = record.car_serial;
                                    memo13 = car_planBLL.Instance.Get(_ => _.id == car_serial)?.memo13;
                                }
                                if (!string.IsNullOrWhiteSpace(memo13?.ToString()))
                                {
                                    // Writes the value back, so a memo13 taken from the car plan
                                    // is saved with the record.
                                    requestDic["memo13"] = memo13?.ToString();
                                }
                                else
                                {
                                    // The returned response has Cancel set and carries the same
                                    // text for the voice message and the notification; the
                                    // dictionary itself is not changed.
                                    resp = new CustomizeResponse()
                                    {
                                        Cancel = true,
                                        VoiceMessage = "收货库位为空",
                                        NotifyMessage = "收货库位为空",
                                    };
                                }
                            }
                        }
                    }
                }
            }
            return resp;
        }

        /// <summary>
        /// 过磅完成后接入自定义流程
        /// </summary>
        /// <param name="serialNumber">磅单号</param>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The upload runs synchronously inside this hook, and its outcome is kept only in the
            // upload status and the logs; null is returned in every case.
            wcf_upload(serialNumber);
            return null;
        }


        /// <summary>
        /// 此方法用于重传。重传设计思路。
        /// 方法中调用wcf_upload(string serialNumber)，
        /// 按sn重传；upload方法中会更新重传状态
        /// </summary>
        public override void ReUpload()
        {
            // 查询100条， ifReUpload＝True是否重新上传，ifUpload＝False且传输状态＝传输失败
            foreach (var sn in _wbll.GetZcUploadSerialNumbers(100, true, false))
            {
                try
                {
                    // Each serial number is attempted on its own, so one failure does not stop the
                    // loop over the rest of the batch.
                    wcf_upload(sn);
                }
                catch (Exception ex)
                {
                    base.ErrorLog($"wei:ReUpload()中出错，已经过磅流水号：{sn}，出错：{ex.Message}");
                }
            }
        }

        #region 方法
        /// <summary>
        /// 初始化多语言，列显示
        /// </summary>
        /// <returns></returns>
        public int InitFieldDefinition()
        {
            int ret;
            // All twenty memo fields are passed to SetDisplay, but captions are supplied below for
            // only fourteen of them; memo1, memo2, memo8 and memo18 to memo20 get no caption from
            // this method.
            string[] fields = new string[]
            {

                 "memo1"                 //物料编码
                ,"memo2"                 //采购
                ,"memo3"                 //调入库存组织编码
                ,"memo4"                 //存货编码
                ,"memo5"                 //存货名称
                ,"memo6"                 //规格
                ,"memo7"                 //批次号
                ,"memo8"                 //生产日期
                ,"memo9"                 //预计本车数量
                ,"memo10"                 //本次数量
                ,"memo11"                 //库存组织
                ,"memo12"                 //调入库存组织
                ,"memo13"                 //部门
                ,"memo14"                 //采购组
                ,"memo15"                 //写入员
                ,"memo16"                 //采购库存组织
                ,"memo17"                 //装卸组
                ,"memo18"                 //备注
                ,"memo19"
                ,"memo20"
            };
            ret = FieldDefinitionBLL.Instance.SetDisplay(fields);//将字段显示到主窗体作业备注
            Dictionary<string, string> lanDic = new Dictionary<string, string>
            {
                {"memo3" , "库存组织编码" },
                {"memo4" , "存货编码" },
                {"memo5" , "存货名称" },
                {"memo6" , "规格" },
                {"memo7" , "批次号" },
                {"memo9" , "预计本车数量" },
                {"memo10" , "本次数量" },
                {"memo11" , "库存组织" },
                {"memo12" , "调入库存组织" },
                {"memo13" , "部门" },
                {"memo14" , "采购组" },
                {"memo15" , "写入员" },
                {"memo16" , "采购库存组织" },
                {"memo17" , "装卸组" },
            };
            // The result of UpdateCustLang is not checked; the method returns the value from
            // SetDisplay.
            MultiLanguage.Instance.UpdateCustLang(lanDic);
            return ret;
        }
        #endregion

        #region BSL接口




        #region 上传
        private void wcf_init()
        {
            try
            {
                // Reads the property rather than the field, so the address current at the time of
                // the call is used.
                var url = ApiNCWSDL;
                ServiceEndpoint serviceEndPoint;
                // Builds a BasicHttpBinding endpoint for the service contract at that address with
                // no further binding settings; if this throws, _ncClient keeps its old value and
                // the message is only traced.
                serviceEndPoint = WebServiceHelper.CreateServiceEndpoint(typeof(Customize.garvabex.ImportPONCDataPortType), url, WebServiceHelper.BindingTypes.BasicHttpBinding, null, null);
                _ncClient = new ImportPONCDataPortTypeClient(serviceEndPoint);
            }
            catch (Exception ex)
            {
                TraceLog($"初始化{CustomizerName}中的WCF时出错：" + ex.Message, false);
            }
        }

        internal void wcf_upload(string serialNumber)
        {
            // A blank serial number is ignored without any log entry.
            if (string.IsNullOrWhiteSpace(serialNumber) == false)
            {
                try
                {
                    var model = _wbll.GetModelByNo(serialNumber);
                    // Only records in status "1" are sent; a record that cannot be found, or that
                    // has any other status, is skipped silently.
                    if (model != null && model.data_status == "1")//完成待传
                    {
                        // An is_upload of true selects the insert node and fills billno with the
                        // serial number; anything else selects the update node and leaves billno
                        // at its default empty string.
                        var isFirstUpload = model.is_upload == true;
                        var item = wbll_dataChange(model);
                        string xmlnode = isFirstUpload ? "insertWbriDgeWeighBill" : "updateWbriDgeWeighBill";
                        if (isFirstUpload)
                        {
                            item.billno = model.serial_number;
                        }
                        var jsonStr = item.SerializeObject(true);
                        // Insert and update both go through the same client method, with the node
                        // name as the second argument; the reply is traced together with the
                        // request text before it is parsed.
                        var ret = _ncClient.insertWbriDgeWeighBill(jsonStr, xmlnode);
                        TraceLog($"已向{xmlnode}中插入数据：{jsonStr}；WCF返回值：{ret}");
                        var deserialize_ret = ret.DeserializeObject<Response>(false);
                        // Status values written below: 1 when flag is "Y" or "S", 3 when a reply
                        // parses but carries any other flag, and 2 when parsing gives null.
                        if (deserialize_ret != null)
                        {
                            if (deserialize_ret?.flag == "Y" || deserialize_ret?.flag == "S")
                            {
                                _wbll.UpdateZCStatus(serialNumber, 1); //成功,也无需重传
                                // After a successful upload on the update node, is_upload is set
                                // to 1, so the next upload of the same record takes the insert
                                // path.
                                if (!isFirstUpload)
                                {
                                    UpdateIsUploadFlag(serialNumber);
                                }
                                TraceLog("上传成功！" + serialNumber); //磅单接口建议同时更新isUpload状态
                            }
                            else
                            {
                                _wbll.UpdateZCStatus(serialNumber, 3); //失败待重传
                                TraceLog("上传数采系统返回失败：" + serialNumber + "；" + deserialize_ret?.msg);

                            }
                        }
                        else
                        {
                            _wbll.UpdateZCStatus(serialNumber, 2);
                            TraceLog("上传数采系统返回失败：" + serialNumber + "；" + deserialize_ret?.msg);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, without the serial number, so the log
                    // alone does not identify the failed record.
                    ErrorLog("上传数采系统出错：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 将本地记录转换为接口所需的格式
        /// </summary>
        /// <param name="weightParams">本地记录实体</param>
        /// <returns></returns>
        NcWeighData wbll_dataChange(weight_informationEntity weightParams)
        {
            // Wraps the entity in an anonymous object with the property H; every read below goes
            // through record.H.
            var record = new { H = weightParams };
            NcWeighData ret = null;
            try
            {
                if (record.H != null)
                {
                    // The pound_type comes from the car plan whose id equals the record's
                    // car_serial, not from the record itself.
                    var pound_type = car_planBLL.Instance.Get(_ => _.id == record.H.car_serial)?.pound_type?.Trim();
                    // True when the first weighing was the lighter one, for example 15000 first
                    // and 40000 second. wb_poundtype only uses it for pound_type 3, where true
                    // gives billtype 2 and false gives 3.
                    bool isfirstweight = record.H.first_weight_value < record.H.second_weight_value;
                    var billtype = wb_poundtype(pound_type.ToInt32(), billtype: isfirstweight);

                    // memo1 is treated as a comma-separated list with repeats dropped in
                    // first-seen order, so "A,B,A" becomes "A,B" in deliverycode; a null memo1
                    // becomes an empty string.
                    string[] pains = (record.H.memo1 ?? string.Empty).Split(',').Distinct().ToArray();
                    string painString = string.Join(",", pains);
                    // The first weighing time fills maketime, dbilldate, arrivaltime and
                    // oneweighingtime. Weights are sent as text, and a weight without a value
                    // becomes null. customers and pk_org start as memo14 and memo2 and may be
                    // replaced by the switch below.
                    ret = new NcWeighData()
                    {
                        srcvbillcode = record.H.serial_number,//String
                        maketime = record.H.first_weighing_time,//String
                        dbilldate = record.H.first_weighing_time,//String
                        arrivaltime = record.H.first_weighing_time,//String
                        oneweighingtime = record.H.first_weighing_time,//String
                        tareweight = record.H.tare_weight?.ToString(),//String
                        twoweighingtime = record.H.tare_weight_time,//String
                        grossweight = record.H.gross_weight?.ToString(),//String
                        suttleweight = record.H.net_weight?.ToString(),//String
                        deliverytime = record.H.second_weighing_time,
                        countweights = "0",//String
                        differentialweight = "0",//String
                        abnormal = "N",
                        documentstatus = "1",//String
                        deliverycode = painString,//String
                        customers = record.H.memo14,
                        vehiclebrand = record.H.car_number,//String
                        pk_org = record.H.memo2,//String
                        pk_group = "00100005000000000QKK",//String
                        pk_org_v = string.Empty,//String
                        billtype = billtype.ToString(),//String
                        pkorg = string.Empty,
                    };
                    // Picks the sources of customers and pk_org by billtype: 2 uses memo15 and
                    // memo14, 3 uses memo14 and memo15, 4 uses memo15 and memo2, and 5 uses memo14
                    // and memo2. Every other billtype keeps memo14 and memo2.
                    switch (billtype)
                    {
                        case 2:
                            ret.customers = record.H.memo15;
                            ret.pk_org = record.H.memo14;
                            break;
                        case 3:
                            ret.customers = record.H.memo14;
                            ret.pk_org = record.H.memo15;
                            break;
                        case 4:
                            ret.customers = record.H.memo15;
                            ret.pk_org = record.H.memo2;
                            break;
                        case 5:
                            ret.customers = record.H.memo14;
                            ret.pk_org = record.H.memo2;
                            break;

                    }
                    // pk_org_v repeats the final pk_org, after the switch has chosen it.
                    ret.pk_org_v = ret.pk_org;
                    ret.items = items_Change(record.H);
                }
            }
            catch (Exception ex)
            {
                // If an exception is thrown before ret is assigned, the method returns null;
                // otherwise it returns whatever has been built so far.
                TraceLog($"进入接口上传时，BSL中获取数据的时候出错。ex:{ex.Message}", false);
            }
            return ret;
        }

        /// <summary>
        /// 第一步：
        ///     "1":双连称-进
        ///     "2":双连称-出
        ///     "3":单程称-进
        ///     "4":单程称-出
        /// 第二步：
        ///     "0":采购入场-毛重
        ///     "1":采购入场-净重
        ///     "2":采购出场-毛重
        ///     "3":采购出场-净重
        ///     "4":内部库入库-毛重
        ///     "5":内部库入库-净重
        ///     "6":内部库出库-毛重
        ///     "7":内部库出库-净重
        ///     "8":直送采购入场-毛重
        ///     "9":直送采购入场-净重
        /// </summary>
        /// <param name="pound_type"></param>
        /// <returns></returns>
        int wb_poundtype(int pound_type, bool billtype)
        {
            // pt starts as the input, so a code outside the cases, for example 11, is logged and
            // returned unchanged.
            int pt = pound_type;
            try
            {
                // Only codes 1 to 3 change: 1 stays 1, 2 becomes 0, and 3 becomes 2 or 3 depending
                // on billtype. Codes 4 to 9 pass through as they are.
                switch (pound_type)
                {
                    case 1:
                        pt = 1;
                        break;
                    case 2:
                        pt = 0;
                        break;
                    case 3:
                        if (billtype)
                        {
                            pt = 2;
                        }
                        else
                        {
                            pt = 3;
                        }
                        break;
                    case 4:
                        pt = 4;
                        break;
                    case 5:
                        pt = 5;
                        break;
                    case 6:
                        pt = 6;
                        break;
                    case 7:
                        pt = 7;
                        break;
                    case 8:
                        pt = 8;
                        break;
                    case 9:
                        pt = 9;
                        break;
                    default:
                        LogHelper.Trace(string.Format("BSL车辆同步中协议定义的类型与系统定义不符，请检查。{0}", pound_type));
                        break;
                }
                // Every conversion is traced with the input, the result and the billtype flag,
                // including the unmatched cases.
                LogHelper.Trace(string.Format("BSL车辆同步中车辆类型：{0}，转换后为：{1}。billtype判断：{2}", pound_type, pt, billtype));

            }
            catch (Exception ex)
            {
                LogHelper.Trace("转换类型出错。详细：" + ex.Message);
            }
            return pt;
        }


        /// <summary>
        /// 数据转换，将工厂磅单实体转为NC的物料列表
        /// </summary>
        /// <param name="params_h">磅单实体</param>
        /// <returns>NC的物料列表</returns>
        List<NCWeighItem> items_Change(weight_informationEntity params_h)
        {
            int i;
            var items = new List<NCWeighItem>();
            try
            {
                //获取物料编码
                var memo4 = params_h.memo4 ?? string.Empty;
                //获取物料名称
                var memo1_cn = params_h.memo5 ?? string.Empty;
                //获取规格
                var memo6 = params_h.memo6 ?? string.Empty;
                //获取批次号
                var memo7 = params_h.memo7 ?? string.Empty;
                //获取预计数量
                var memo9 = params_h.memo9 ?? string.Empty;
                //获取实际数量
                var memo10 = params_h.memo10 ?? string.Empty;
                // The comma lists are paired by position, so entry i of memo4, memo6 and memo7
                // forms item i, and the number of items follows memo4 alone. An empty memo4 still
                // splits into one empty entry and gives one item.
                var pains = memo4.Split(',');
                var painsCn = memo1_cn.Split(',');
                var pains_pick = memo6.Split(',');
                var pains_count = memo7.Split(',');
                var seens = memo9.Split(',').Select(_ => _.ToSingle()).ToArray();
                var pains_pickCount = memo10.Split(',').Select(_ => _.ToSingle()).ToArray();
                //数据转换
                for (i = 0; i < pains.Length; i++)
                {
                    var item = new NCWeighItem();
                    // Appends the 1-based position to the serial number, so serial "GS1" with two
                    // materials gives "GS11" and "GS12".
                    item.bodybillno = $"{params_h.serial_number}{i + 1}";
                    item.headbillno = params_h.serial_number;
                    item.cmaterialoid = pains[i];

                    // If memo6 or memo7 has fewer entries than memo4, the index goes out of range;
                    // the catch then logs the serialized record, and the items added before that
                    // point are returned.
                    item.materialspec = pains_pick[i];
                    item.batchno = pains_count[i];

                    items.Add(item);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("数据转换时出错：" + ex.Message + "；" + params_h.SerializeObject(false));
            }
            return items;
        }


        public void UpdateIsUploadFlag(string serialNumber)
        {
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                // The serial number is passed as the @0 parameter rather than joined into the SQL
                // text; blank values skip the update entirely.
                _wbll.Execute("update weight_information set is_upload=1 where serial_number=@0", serialNumber);
            }
        }

        /// <summary>
        /// 转换油车模式
        /// </summary>
        /// <param name="weight_inf"></param>
        /// <returns></returns>
        private int transweight_type(weight_informationEntity weight_inf)
        {
            // Stays 0 for a null record, for a pound_type of "1" or any value outside the cases,
            // and when a date conversion throws before type is set.
            int type = 0;
            if (weight_inf != null)
            {
                try
                {
                    switch (weight_inf?.pound_type)//完结重量=1，皮重=2，毛重=3
                    {
                        case "1"://单称进
                            type = 0;
                            break;
                        case "2"://单称出
                            type = 1;
                            break;
                        case "3"://双称进
                            // For "3", a gross weighing time later than the tare weighing time
                            // gives 2; otherwise, equal times included, it gives 3. "4" uses the
                            // same test to choose between 4 and 5.
                            type = weight_inf.gross_weight_time.ToDateTime() > weight_inf.tare_weight_time.ToDateTime() ? 2 : 3;
                            break;
                        case "4"://双称出
                            type = weight_inf.gross_weight_time.ToDateTime() > weight_inf.tare_weight_time.ToDateTime() ? 4 : 5;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog("进入接口上传时，BSL中转换weight_type中出错：" + ex.Message);
                }
            }
            return type;
        }
        #endregion
        #endregion

        /// <summary>
        /// Line item of the upload payload; items_Change fills every property from the record's
        /// serial number and the position-matched memo lists.
        /// </summary>
        public class NCWeighItem
        {
            /// <summary>
            /// 表体主键
            /// 非空
            /// </summary>
            public string bodybillno { get; set; }

            /// <summary>
            /// 表头主键
            /// 可以为空
            /// </summary>
            public string headbillno { get; set; }

            /// <summary>
            /// 物料
            /// 物料编码
            /// </summary>
            public string cmaterialoid { get; set; }

            /// <summary>
            /// 规格
            /// </summary>
            public string materialspec { get; set; }

            /// <summary>
            /// 批次号
            /// </summary>
            public string batchno { get; set; }
        }

        /// <summary>
        /// Header of the upload payload, built by wbll_dataChange and serialized in wcf_upload;
        /// every value, including weights and times, is carried as text.
        /// </summary>
        public class NcWeighData
        {
            /// <summary>
            /// Starts as an empty string, so billno goes out empty unless wcf_upload sets it on the
            /// insert path.
            /// </summary>
            private string _billno = string.Empty;

            /// <summary>
            /// 上游系统编码
            ///字符型
            ///可以为空
            /// </summary>
            public string srcvbillcode { get; set; }

            /// <summary>
            /// 称重开始时间
            ///日期格式 yyyy-MM-dd HH:mm:ss
            ///可以为空
            /// </summary>
            public string maketime { get; set; }

            /// <summary>
            /// 到货时间
            ///日期格式 yyyy-MM-dd HH:mm:ss
            ///可以为空
            /// </summary>
            public string arrivaltime { get; set; }

            /// <summary>
            /// 称重时间
            ///日期格式 yyyy-MM-dd HH:mm:ss
            ///可以为空
            /// </summary>
            public string oneweighingtime { get; set; }

            /// <summary>
            /// 皮重重量
            ///字符型 小数保留一位 进行对应的单位转换
            ///可以为空
            /// </summary>
            public string tareweight { get; set; }

            /// <summary>
            /// 皮重时间
            ///日期格式 yyyy-MM-dd HH:mm:ss
            ///可以为空
            /// </summary>
            public string twoweighingtime { get; set; }

            /// <summary>
            /// 毛重重量
            ///字符型 小数保留一位 进行对应的单位转换
            ///可以为空
            /// </summary>
            public string grossweight { get; set; }

            /// <summary>
            /// 虚拟重量
            ///字符型 小数保留一位 进行对应的单位转换
            ///可以为空
            /// </summary>
            public string suttleweight { get; set; }

            /// <summary>
            /// 提货时间
            ///日期格式 yyyy-MM-dd HH:mm:ss
            ///可以为空
            /// </summary>
            public string deliverytime { get; set; }

            /// <summary>
            /// 等级磅差
            ///传0
            /// </summary>
            public string countweights { get; set; }

            /// <summary>
            /// 差异扣重
            ///传0
            /// </summary>
            public string differentialweight { get; set; }

            /// <summary>
            /// 是否异常单
            ///字符型
            ///是:Y
            ///否:N
            /// </summary>
            public string abnormal { get; set; }

            /// <summary>
            /// 单据状态
            ///单据状态 1
            /// </summary>
            public string documentstatus { get; set; }

            /// <summary>
            /// 运单号
            ///字符型
            ///可以为空
            /// </summary>
            public string deliverycode { get; set; }

            /// <summary>
            /// 发货人编码
            ///可以为空
            /// </summary>
            public string customers { get; set; }

            /// <summary>
            /// 车牌号
            ///字符型
            /// </summary>
            public string vehiclebrand { get; set; }

            /// <summary>
            /// 组织编码
            ///推送称重系统编码
            /// </summary>
            public string pk_org { get; set; }

            /// <summary>
            /// 集团
            /// </summary>
            public string pk_group { get; set; }

            /// <summary>
            ///组织
            /// </summary>
            public string pk_org_v { get; set; }

            /// <summary>
            ///单据类型：
            ///0：入场毛重
            ///1：入场净重
            ///2：出场毛重
            ///3：出场净重
            ///4：内部库入场毛重
            ///5：入场库入场净重
            ///6：内部库出场毛重
            ///7：入场库出场净重
            ///8：直送闲取
            ///9：直送内部库
            /// </summary>
            public string billtype { get; set; }

            /// <summary>
            /// 磅单号
            /// </summary>
            public string billno
            {
                get => _billno;
                set => _billno = value;
            }

            /// <summary>
            /// 客户编码
            ///内部客户编码
            /// </summary>
            public string pkorg { get; set; }

            public string dbilldate { get; set; }

            /// <summary>
            /// Set from items_Change whenever wbll_dataChange gets that far; the list may be empty
            /// but is not null then.
            /// </summary>
            public List<NCWeighItem> items { get; set; }
        }

        /// <summary>
        /// {
        /// "billno": "GS202338096",
        /// "messagetype": "更新成功"
        /// }
        /// </summary>
        public class Response : Response<object>
        {
        }

        /// <summary>
        /// {
        /// "flag": true,
        /// "msg": "成功",
        /// "state": 200,
        /// "message": "",
        /// "data": [
        /// {
        /// "billno": "GS202338096",
        /// "messagetype": "更新成功"
        /// }
        /// ]
        /// }
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public class Response<T>
        {
            /// <summary>
            /// wcf_upload treats a flag of "Y" or "S" as success and logs msg on failure; these two
            /// properties are the only values this type takes from the reply.
            /// </summary>
            private string _flag;
            private string _msg;
            /// <summary>
            /// 是否成功
            /// </summary>
            public string flag { get => _flag; set => _flag = value; }
            /// <summary>
            /// 描述信息
            /// </summary>
            public string msg { get => _msg; set => _msg = value; }
        }

    }

}
