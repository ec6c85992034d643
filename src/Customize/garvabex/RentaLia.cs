/*
 * Adapts weighing records to an NC web service and checks data before it is saved, as a singleton
 * customizer registered under KeyString. Before a car plan is matched, BeforeCarPlanMatch folds
 * the plan's 贸易方式 code into four groups. Before a tare-status record is saved,
 * BeforeSavingInProcess requires a dpi_number, taking it from the car plan's memo13 when the
 * record has none. After saving, and again in ReUpload for retries, NCUploadFileOne turns the
 * record into an NcWeighData JSON document and sends it with insertWbriDgeWeighBill. It then
 * writes the upload status back through the shared weight_informationBLL instance. The SOAP client
 * in _ncClient is shared by every upload and is rebuilt only by NCInitialize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.WebSockets;
using System.ServiceModel.Description;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.garvabex
{
    [CustomizeKey(KeyString, "lanlavik")]
    public class RentaLia : CustomizerBase
    {      

        /// <summary>
        /// Shared by every upload call; it is replaced whenever NCInitialize runs, and it stays
        /// null if building the endpoint throws.
        /// </summary>
        public Customize.RentaLia.ImportPONCDataPortTypeClient _ncClient;
        /// <summary>
        /// Identifies this customizer in the CustomizeKey attribute on the class.
        /// </summary>
        const string KeyString = "E8FF8111-C976-41E4-A895-74CDB9640AB8";
        weight_informationBLL bll = weight_informationBLL.Instance;
       
        private string _OrgName = "示例省示例市示例路1号";
        private string _RENRIZAApiCarPlan = "http://ncserver.example/app/MarketManage/HT_ProductManage/CarplanList.aspx";
         
        private string _RENRIZAApiNCWSDL = "http://ncserver.example:80/app_test/services/ImportPONCDataService?wsdl";
        private float _RENRIZAWeightErrorRanage=3;
       
        /// <summary>
        /// 构造函数
        /// </summary>
        private RentaLia()
        {
            // The client is created here and rebuilt whenever ApiNCWSDL is set. If creation throws, the error is only traced and
            // _ncClient stays null, so every later upload fails inside NCUploadFileOne's catch.
            NCInitialize();
            DownloadData.Instance.CarPlanUrl = RENRIZAApiCarPlan;
        }

        #region 单例
        /// <summary>
        /// The instance is built eagerly, so the constructor runs before any option setter.
        /// NCInitialize and the car plan URL therefore use the field defaults. Setting
        /// RENRIZAApiNCWSDL later rebuilds _ncClient, but changing RENRIZAApiCarPlan later does
        /// not reset DownloadData.Instance.CarPlanUrl.
        /// </summary>
        private static RentaLia _instance = new RentaLia();
        /// <summary>
        /// Used only on the lazy path of Instance, which runs only if _instance is null.
        /// </summary>
        private static readonly object Locker = new object();
        /// <summary>
        /// Returns the eagerly built instance; the double-checked lock only builds a new one when
        /// _instance is null.
        /// </summary>
        public static RentaLia Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (Locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new RentaLia();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion
        #region 参数
        /// <summary>
        /// Each Option name maps a configuration key onto the property below it.
        /// </summary>
        [Option("RENRIZAOrgName")]
        public string OrgName { get => _OrgName; set => _OrgName = value; }
        [Option("RENRIZAApiCarPlan")]
        public string RENRIZAApiCarPlan { get => _RENRIZAApiCarPlan; set => _RENRIZAApiCarPlan = value; }
        /// <summary>
        /// Setting this rebuilds _ncClient right away, so later uploads go to the new WSDL address.
        /// </summary>
        [Option("RENRIZAApiNCWSDL")]
        public string ApiNCWSDL { get => _RENRIZAApiNCWSDL; set { _RENRIZAApiNCWSDL = value; NCInitialize(); } }
        [Option("RENRIZAWeightErrorRanage")]
        public float WeightErrorRanage { get => _RENRIZAWeightErrorRanage; set => _RENRIZAWeightErrorRanage = value; }

        #endregion
        #region 接口方法
        /// <summary>
        /// Rewrites the plan's 贸易方式 code in place: 1 and 6 become 1, 2 and 7 become 2, 3 stays 3,
        /// and 4, 5, 8 and 11 become 4. Any other number is traced and left as it was, and a blank
        /// value is skipped. Any exception, for example from reading the column, is traced and
        /// swallowed, so plan matching goes on.
        /// </summary>
        public override void BeforeCarPlanMatch(DataRow dtPlan)
        {
            try
            {
                string criterion = dtPlan["贸易方式"]?.ToString().Trim();
                if (!string.IsNullOrWhiteSpace(criterion))
                {
                    switch (criterion.ToInt32())
                    {
                        case 1:
                        case 6:
                            dtPlan["贸易方式"] = 1;//点送
                            break;
                        case 2:
                        case 7:
                            dtPlan["贸易方式"] = 2;//外销
                            break;
                        case 3:
                            dtPlan["贸易方式"] = 3;//国内卖钢材
                            break;
                        case 4:
                        case 5:
                        case 8:
                        case 11:
                            dtPlan["贸易方式"] = 4;//采购
                            break;
                        default:
                            LogHelper.Trace(" 无效的MarketingType！");
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                LogHelper.Trace("RENRIZABeforeCarPlanMatch,Error： " + ex.Message);
            }
        }

        /// <summary>
        /// Only saves in tare status with a non-blank is_net are checked; every other save gets the
        /// empty response, which does not cancel.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var result = new CustomizeResponse() { };
            var dic = args.DataDic;

            if (dic.ContainsKey("data_status") && dic["data_status"]?.ToString()==DataStatus.P皮重.ToString1()) {

                dic.TryGetValue("is_net", out object oinet);
                if (!string.IsNullOrWhiteSpace(oinet?.ToString()))
                {
                    // dpi_number from the incoming data wins; the car plan is read only when it is
                    // missing or blank.
                    dic.TryGetValue("dpi_number", out object object_deliverid);
                    if (string.IsNullOrWhiteSpace(object_deliverid?.ToString()))
                    {
                        // Looks up the saved record by serial_number to reach its car plan, whose
                        // memo13 holds the fallback delivery number.
                        var ent = bll.GetModelByNo(dic["serial_number"].ToString());
                        var carplanenty = car_planBLL.Instance.Get(a => a.id == ent.car_serial);

                        object_deliverid = carplanenty?.memo13;

                    }
                    // A number that was found, from either source, is written back into the
                    // dictionary so it is saved with the record; with none, the save is cancelled
                    // with a spoken and a shown message.
                    if (!string.IsNullOrWhiteSpace(object_deliverid?.ToString()))
                    {
                        dic["dpi_number"] = object_deliverid?.ToString();

                    }

                    else
                    {
                        result = new CustomizeResponse()
                        {
                            Cancel = true,
                            VoiceMessage = "交货单号不能为空",
                            NotifyMessage = "交货单号不能为空"
                        };
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Uploads right after each save. The result of the upload is only recorded through
        /// UpdateZCStatus, and the method always returns null.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            NCUploadFileOne(serialNumber);
            return null;
        }
        /// <summary>
        /// Retries a batch of at most 100 serial numbers from GetZcUploadSerialNumbers. The try
        /// around each one keeps a single failure from ending the loop.
        /// </summary>
        public override void ReUpload()
        {
            var list = bll.GetZcUploadSerialNumbers(100, true);
            foreach (var serialNumber in list)
            {
                try
                {
                    NCUploadFileOne(serialNumber);
                }
                catch (Exception ex)
                {
                    ErrorLog("NC系统数据补传异常,流水号：" + serialNumber + ";Error: " + ex.Message);
                }
            }
        }
        #endregion
        #region 业务实现
        /// <summary>
        /// Builds a BasicHttpBinding endpoint from ApiNCWSDL and replaces _ncClient. The
        /// constructor and the ApiNCWSDL setter call it. A failure is only traced, and the previous
        /// client, or null, stays in place.
        /// </summary>
        void NCInitialize()
        {
            try
            {
                string bindingAddress = ApiNCWSDL;
                var endpointAddress = WebServiceHelper.CreateServiceEndpoint(typeof(ImportPONCDataPortType), bindingAddress, WebServiceHelper.BindingTypes.BasicHttpBinding,null,null);
                _ncClient = new Customize.RentaLia.ImportPONCDataPortTypeClient(endpointAddress);
                 
            }
            catch (Exception ex)
            {
                base.TraceLog("宝思利NC初始化异常,厂家："+CustomizerName+";Error: " + ex.Message);
            }
        }
      
        /// <summary>
        /// Uploads one record. Blank serial numbers, records that are not found, and records not in
        /// tare status are skipped without any status change. Any exception, including a null
        /// _ncClient, is logged and swallowed.
        /// </summary>
        internal void NCUploadFileOne( string serialnumber)
        {
          
        
            bool ok = true;
            if (!string.IsNullOrWhiteSpace(serialnumber))
            {
                try
                {
                    //保证称重数据已经上传
                    var item = bll.GetModelByNo(serialnumber);


                    // True only when is_upload is true; a false or null value, or a missing
                    // record, gives false.
                    bool IsUploadToZc = item?.is_upload == ok;
                    if (item != null && item?.data_status ==DataStatus.P皮重.ToString1())
                    {
                        var weightbillD = ToNcWeightData(item);
                        string isNET="N";
                        // A record already flagged as uploaded is sent with isNET "Y" and its
                        // serial number as billno; otherwise it goes as "N" with billno left at
                        // its default empty string.
                        if (IsUploadToZc)
                        {
                            isNET = "Y";
                            weightbillD.billno = item.serial_number;//更新称重流水号
                        }

                        // The JSON string, not an object, is the first argument of the web method;
                        // the call and its raw reply are traced together.
                        string akeaueo = Weighing.JsonExt.SerializeObject(weightbillD, true);
                        var result = _ncClient.insertWbriDgeWeighBill(akeaueo, isNET);
                        TraceLog("WS请求[insertWbriDgeWeighBill]参数:" + isNET + "," + akeaueo + ";  返回值:" + result);
                        var RTN = Weighing.JsonExt.DeserializeObject<Response>(result);
                        if (RTN != null)
                        {
                            // Status codes written here: 1 when flag is "0" or "true", 3 for any
                            // other flag, and 2 when the reply deserializes to null.
                            if (RTN.flag == "0" || RTN.flag == "true")
                            {
                                bll.UpdateZCStatus(serialnumber, 1);
                                // After the first successful upload, is_upload is set to 1, so
                                // later uploads of the same record send isNET "Y".
                                if (!IsUploadToZc)
                                {
                                    UpdateIsUploadFlag(serialnumber);
                                }
                                TraceLog("上传成功流水号:" + serialnumber);
                            }
                            else
                            {
                                bll.UpdateZCStatus(serialnumber, 3);
                                TraceLog("上传失败流水号:" + serialnumber + "  Msg:" + RTN?.msg);
                            }
                        }
                        else
                        {
                            bll.UpdateZCStatus(serialnumber, 2);
                            TraceLog("上传失败流水号:" + serialnumber + "  Msg:" + RTN?.msg);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog("NC数据上传异常:" + ex.Message);

                }
            }
             

        }

         
        
        /// <summary>
        /// Maps a weighing record to the NC header plus its item rows. It returns null when the
        /// entity is null or when any step throws, and the exception is only traced.
        /// </summary>
        private NcWeighData ToNcWeightData(weight_informationEntity xEntity)
        {
            weight_informationEntity entity = xEntity;

            NcWeighData ncWeighData = null;
            try
            {
                if (entity != null)
                {
                    // The bill type comes from the car plan's pound_type, not the record's own
                    // field. moreThan is true when the second weighing is heavier; for example, a
                    // first weight of 15000 and a second of 40000 with pound_type "3" gives bill
                    // type 2.
                    string pound_type = car_planBLL.Instance.Get(a => a.id == entity.car_serial)?.pound_type?.Trim();
                    int criterion = pound_type.ToInt32();
                    bool moreThan = entity.first_weight_value < entity.second_weight_value;
                    int billtype =SollalorBillType(criterion, moreThan);

                    // Delivery numbers in memo1 are de-duplicated in first-seen order, so "A,B,A"
                    // is sent as "A,B".
                    string items = string.Join(",", (entity.memo1 ?? string.Empty).Split(',').Distinct());
                    ncWeighData = new NcWeighData
                    {
                        srcvbillcode = entity.serial_number,
                        maketime = entity.first_weighing_time,
                        dbilldate = entity.first_weighing_time,
                        arrivaltime = entity.first_weighing_time,
                        oneweighingtime = entity.first_weighing_time,
                        tareweight = entity.tare_weight?.ToString(),
                        twoweighingtime = entity.tare_weight_time,
                        grossweight = entity.gross_weight?.ToString(),
                        suttleweight = entity.net_weight?.ToString(),
                        deliverytime = entity.second_weighing_time,
                        countweights = "Y",
                        differentialweight = "Y",
                        abnormal = "null",
                        documentstatus = "1",
                        deliverycode = items,
                        customers = entity.memo14,
                        vehiclebrand = entity.car_number,
                        pk_org = entity.memo2,
                        pk_group = "GLOBLE00000000000000",//固定group
                        pk_org_v = string.Empty,
                        billtype = billtype.ToString(),
                        pkorg = string.Empty
                    };

                    // customers and pk_org default to memo14 and memo2. Bill types 2 to 5 swap in
                    // memo15 or memo14 as shown, and other types keep the defaults.
                    switch (billtype)
                    {
                        case 2:
                            ncWeighData.customers = entity.memo15;
                            ncWeighData.pk_org = entity.memo14;
                            break;
                        case 3:
                            ncWeighData.customers = entity.memo14;
                            ncWeighData.pk_org = entity.memo15;
                            break;
                        case 4:
                            ncWeighData.customers = entity.memo15;
                            ncWeighData.pk_org = entity.memo2;
                            break;
                        case 5:
                            ncWeighData.customers = entity.memo14;
                            ncWeighData.pk_org = entity.memo2;
                            break;
                    }

                    // pk_org_v mirrors the final pk_org, so it has to be set after the switch.
                    ncWeighData.pk_org_v = ncWeighData.pk_org;

                    ncWeighData.items = GetItems(entity);
                }
            }
            catch (Exception ex)
            {
                TraceLog("ToNcWeightData,Error:" + ex.Message);

            }
            return ncWeighData;
        }
        /// <summary>
        /// Most pound_type values pass through unchanged: 1 and 4 to 9 map to themselves, and 2
        /// becomes 0. Type 3 splits on direction, 2 when the second weighing is heavier and 3
        /// otherwise. An unknown value is traced and returned as given, so 10 gives 10.
        /// </summary>
        int SollalorBillType(int pound_type, bool moreThan)
        {
            int res = pound_type;
            //对业务类型进行处理
            try
            {
                switch (pound_type)
                {
                    case 1:
                        res = 1;//点送
                        break;
                    case 2:
                        res = 0;//外销
                        break;
                    case 3:
                        if (moreThan)
                            res =  2;//国内采购
                        else
                            res =  3;//国内卖钢材
                        break;
                    case 4:
                        res =  4;//采购
                        break;
                    case 5:
                        res =  5;//内贸
                        break;
                    case 6:
                        res =  6 ;//出口入场
                        break;
                    case 7:
                        res =  7;//出口点送
                        break;
                    case 8:
                        res = 8 ;//大件进口
                        break;
                    case 9:
                        res =  9;//大件出口
                        break;
                    default:
                        LogHelper.Trace(string.Format("无效的 pound_type:{0} 类型", pound_type));
                        break;
                }

                LogHelper.Trace($"宝思利块数转换： {pound_type}------> {res} ； 进厂：{moreThan} ;" );

            }
            catch (Exception ex)
            {
                LogHelper.Trace("intConvertBaosteeBillType,Error:" + ex.Message);

            }

            return res;

        }
        /// <summary>
        /// Builds one item for each comma-separated entry in memo4. An empty memo4 still gives one
        /// item, because splitting an empty string yields one empty entry.
        /// </summary>
        private List<NCWeighItem> GetItems(weight_informationEntity entity)
        {
            List<NCWeighItem> list = new List<NCWeighItem>();
            try
            {
                string[] items = (entity.memo4 ?? string.Empty).Split(',');
                string[] items2 = (entity.memo5 ?? string.Empty).Split(',');
                string[] items3 = (entity.memo6 ?? string.Empty).Split(',');
                string[] items4 = (entity.memo7 ?? string.Empty).Split(',');
                float[] items5 = (entity.memo9 ?? string.Empty).Split(',').Select(num => num.Trim().ToSingle()).ToArray();
                float[] items6 = (entity.memo10 ?? string.Empty).Split(',').Select(num => num.Trim().ToSingle()).ToArray();
                for (int i = 0; i < items.Length; i++)
                {
                    var item = new NCWeighItem();
                    // Rows are numbered from 1 after the serial number, so serial W001 with two
                    // materials gives W001_1 and W001_2.
                    item.bodybillno = string.Format("{0}_{1}", entity.serial_number, i + 1);//称重流水号+顺序号
                    item.headbillno = entity.serial_number; //NC表头单号 
                    item.cmaterialoid = items[i];
                    // memo6 and memo7 are read by the same index as memo4. If either has fewer
                    // entries, the exception lands in the catch, which logs the entity as JSON and
                    // returns only the items built so far.
                    item.materialspec = items3[i];//规格
                    item.batchno = items4[i];
                    list.Add(item);
                }

            }
            catch (Exception ex)
            {
                ErrorLog("物资匹配转换失败:" + ex.Message+";"+Weighing.JsonExt.SerializeObject(entity,false));
            }

            return list;

        }
        public void UpdateIsUploadFlag(string serialNumber)
        {
            if (!string.IsNullOrWhiteSpace(serialNumber))
            { bll.Execute($"UPDATE weight_information SET is_upload=1 WHERE serial_number = @0", serialNumber); }
        }

       
        #endregion


        /// <summary>
        /// Derives a type from the record's own string pound_type and the order of the weighing
        /// times: "1" gives 0 and "2" gives 1. "3" gives 2 and "4" gives 4 when gross_weight_time
        /// is later than tare_weight_time, and 3 or 5 otherwise. Any other value, a null entity, or
        /// a time-parsing exception leaves the result at 0.
        /// </summary>
        private int SollalorBillType(weight_informationEntity xEntity)
        {
            int res = 0;
            var entity = xEntity;
            if (entity != null)
            {
                //对业务类型进行处理
                try
                {
                    switch (entity?.pound_type)
                    {
                        case "1":
                            res = 0;//点送
                            break;
                        case "2":
                            res = 1;//外销
                            break;
                        case "3":
                            res = entity.gross_weight_time.ToDateTime() > entity.tare_weight_time.ToDateTime() ? 2 : 3;
                            break;
                        case "4":
                            res = entity.gross_weight_time.ToDateTime() > entity.tare_weight_time.ToDateTime() ? 4 : 5;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog("intConvertBaosteeBillType,Error:" + ex.Message);

                }
            }

            return res;

        }



        /// <summary>
        /// One item row of the NC bill, serialized inside NcWeighData.items.
        /// </summary>
        public class NCWeighItem
        {
            

            public string bodybillno
            {
                get;
                set;
            }

            public string headbillno
            {
                get;
                set;
            }

            public string cmaterialoid
            {
                get;
                set;
            }

            public string materialspec
            {
                get;
                set;
            }

            public string batchno
            {
                get;
                set;
            }
        }


        /// <summary>
        /// The header sent as JSON to insertWbriDgeWeighBill. Weights and times are carried as
        /// strings.
        /// </summary>
        public class NcWeighData
        {
            

            public string srcvbillcode
            {
                get;
                set;
            }

            public string maketime
            {
                get;
                set;
            }

            public string arrivaltime
            {
                get;
                set;
            }

            public string oneweighingtime
            {
                get;
                set;
            }

            public string tareweight
            {
                get;
                set;
            }

            public string twoweighingtime
            {
                get;
                set;
            }

            public string grossweight
            {
                get;
                set;
            }

            public string suttleweight
            {
                get;
                set;
            }

            public string deliverytime
            {
                get;
                set;
            }

            public string countweights
            {
                get;
                set;
            }

            public string differentialweight
            {
                get;
                set;
            }

            public string abnormal
            {
                get;
                set;
            }

            public string documentstatus
            {
                get;
                set;
            }

            public string deliverycode
            {
                get;
                set;
            }

            public string customers
            {
                get;
                set;
            }

            public string vehiclebrand
            {
                get;
                set;
            }

            public string pk_org
            {
                get;
                set;
            }

            public string pk_group
            {
                get;
                set;
            }

            public string pk_org_v
            {
                get;
                set;
            }

            public string billtype
            {
                get;
                set;
            }

            /// <summary>
            /// Defaults to empty so the field is still serialized when the record has not been
            /// flagged as uploaded and NCUploadFileOne leaves it unset.
            /// </summary>
            public string billno
            {
                get;
                set;
            } = string.Empty;


            public string pkorg
            {
                get;
                set;
            }

            public string dbilldate
            {
                get;
                set;
            }

            public List<NCWeighItem> items
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Shape of the JSON reply from insertWbriDgeWeighBill; only flag and msg are read.
        /// </summary>
        public class Response : Response<object>
        {

        }
        public class Response<T>
        {
            /// <summary>
            /// Compared as text: "0" or "true" counts as success in NCUploadFileOne.
            /// </summary>
            public string flag
            {
                get;
                set;
            }

            public string msg
            {
                get;
                set;
            }
        }
    }
}
