using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Weighing.Comm;
using Weighing.Entity;

// The base data of the cloud price-scale version that DownloadData.CloudPriceScale.cs downloads
// (DownLoadOtherData) and the tables it keeps them in: each set is a table of its own name, and
// each BLL saves a downloaded list into that table, row by row (a row with the same key is
// replaced). Only the members that DownloadData.CloudPriceScale.cs uses.
namespace Weighing
{
    [Table("customer")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class customer : BaseEntity
    {
        public string id { get; set; }
        public string customer_no { get; set; }
    }

    public class customerBLL : CloudTableBLL<customer>
    {
        /// <summary>Saves the customers (one per customer_no), then their use-ticket rows.</summary>
        public void CustomerUpdate(Dictionary<string, customer> customers, List<customer> useTickets)
        {
            SaveList(customers.Values.ToList());
            SaveList(useTickets);
        }
    }

    [Table("authority")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class authority : BaseEntity
    {
        public string id { get; set; }
    }

    public class authorityBLL : CloudTableBLL<authority>
    {
        public void Update(List<authority> list)
        {
            SaveList(list);
        }
    }

    [Table("category")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class category : BaseEntity
    {
        public string id { get; set; }
    }

    public class categoryBLL : CloudTableBLL<category>
    {
        public void CategoryUpdate(List<category> list)
        {
            SaveList(list);
        }
    }

    [Table("consignee")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class consignee : BaseEntity
    {
        public string id { get; set; }
    }

    public class consigneeBLL : CloudTableBLL<consignee>
    {
        public void ConsigneeUpdate(List<consignee> list)
        {
            SaveList(list);
        }
    }

    [Table("goods")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class goods : BaseEntity
    {
        public string id { get; set; }
        public string packageUnit { get; set; }
        public string allUnit { get; set; }
    }

    public class goodsBLL : CloudTableBLL<goods>
    {
        public void GoodsUpdate(List<goods> list)
        {
            SaveList(list);
        }

        public string Query(string id)
        {
            return id;
        }

        public goods QueryEntity(string id)
        {
            return GetModel(PrimaryKey, id, string.Empty);
        }
    }

    [Table("spec")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class spec : BaseEntity
    {
        public string id { get; set; }
    }

    public class specBLL : CloudTableBLL<spec>
    {
        public void UpdateSpec(List<spec> list)
        {
            SaveList(list);
        }
    }

    [Table("printModel")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModel : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelBLL : CloudTableBLL<printModel>
    {
        public void PrintModelUpdate(List<printModel> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelGoods")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelGoods : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelGoodsBLL : CloudTableBLL<printModelGoods>
    {
        public void InsertList(List<printModelGoods> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelCustomer")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelCustomer : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelCustomerBLL : CloudTableBLL<printModelCustomer>
    {
        public void InsertList(List<printModelCustomer> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelConsignee")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelConsignee : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelConsigneeBLL : CloudTableBLL<printModelConsignee>
    {
        public void InsertList(List<printModelConsignee> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelImage")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelImage : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelImageBLL : CloudTableBLL<printModelImage>
    {
        public void InsertListForCloud(List<printModelImage> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelArea")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelArea : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelAreaBLL : CloudTableBLL<printModelArea>
    {
        public void InsertList(List<printModelArea> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelAreaField")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelAreaField : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelAreaFieldBLL : CloudTableBLL<printModelAreaField>
    {
        public void InsertList(List<printModelAreaField> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelAreaData")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelAreaData : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelAreaDataBLL : CloudTableBLL<printModelAreaData>
    {
        public void InsertList(List<printModelAreaData> list)
        {
            SaveList(list);
        }
    }

    [Table("pmHeadFootConfig")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class pmHeadFootConfig : BaseEntity
    {
        public string id { get; set; }
    }

    public class pmHeadFootConfigBLL : CloudTableBLL<pmHeadFootConfig>
    {
        public void PmHeadFootConfigUpData(List<pmHeadFootConfig> list)
        {
            SaveList(list);
        }
    }

    [Table("TextToSpeechTemplate")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class TextToSpeechTemplate : BaseEntity
    {
        public string id { get; set; }
    }

    public class TextToSpeechTemplateBLL : CloudTableBLL<TextToSpeechTemplate>
    {
        public void TextToSpeechTemplateUpData(List<TextToSpeechTemplate> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelIfTable")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelIfTable : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelIfTableBLL : CloudTableBLL<printModelIfTable>
    {
        public void PrintModelIfTableUpData(List<printModelIfTable> list)
        {
            SaveList(list);
        }
    }

    [Table("printModelIfField")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class printModelIfField : BaseEntity
    {
        public string id { get; set; }
    }

    public class printModelIfFieldBLL : CloudTableBLL<printModelIfField>
    {
        public void PrintModelIfFieldUpData(List<printModelIfField> list)
        {
            SaveList(list);
        }
    }

    [Table("IfFieldMergeDetail")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class IfFieldMergeDetail : BaseEntity
    {
        public string id { get; set; }
    }

    public class IfFieldMergeDetailBLL : CloudTableBLL<IfFieldMergeDetail>
    {
        public void IfFieldMergeDetailUpData(List<IfFieldMergeDetail> list)
        {
            SaveList(list);
        }
    }

    [Table("backgroundDisplayModel")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class backgroundDisplayModel : BaseEntity
    {
        public string id { get; set; }
    }

    public class backgroundDisplayModelBLL : CloudTableBLL<backgroundDisplayModel>
    {
        public void InsertList(List<backgroundDisplayModel> list)
        {
            SaveList(list);
        }
    }

    [Table("backgroundDisplayRegion")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class backgroundDisplayRegion : BaseEntity
    {
        public string id { get; set; }
    }

    public class backgroundDisplayRegionBLL : CloudTableBLL<backgroundDisplayRegion>
    {
        public void InsertList(List<backgroundDisplayRegion> list)
        {
            SaveList(list);
        }
    }

    [Table("backgroundDisplayRegionText")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class backgroundDisplayRegionText : BaseEntity
    {
        public string id { get; set; }
    }

    public class backgroundDisplayRegionTextBLL : CloudTableBLL<backgroundDisplayRegionText>
    {
        public void InsertList(List<backgroundDisplayRegionText> list)
        {
            SaveList(list);
        }
    }

    [Table("modelAdvertising")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class modelAdvertising : BaseEntity
    {
        public string id { get; set; }
    }

    public class modelAdvertisingBLL : CloudTableBLL<modelAdvertising>
    {
        public void InsertList(List<modelAdvertising> list)
        {
            SaveList(list);
        }
    }

    [Table("packageSpec")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class packageSpec : BaseEntity
    {
        public string id { get; set; }
    }

    public class packageSpecBLL : CloudTableBLL<packageSpec>
    {
        public void UpdateSpec(List<packageSpec> list)
        {
            SaveList(list);
        }
    }

    [Table("deviceType")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class deviceType : BaseEntity
    {
        public string id { get; set; }
    }

    public class deviceTypeBLL : CloudTableBLL<deviceType>
    {
        public void Update(List<deviceType> list)
        {
            SaveList(list);
        }
    }

    [Table("measuringTool")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class measuringTool : BaseEntity
    {
        public string id { get; set; }
    }

    public class measuringToolBLL : CloudTableBLL<measuringTool>
    {
        public void Update(List<measuringTool> list)
        {
            SaveList(list);
        }
    }

    [Table("weighingScale")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class weighingScale : BaseEntity
    {
        public string id { get; set; }
    }

    public class weighingScaleBLL : CloudTableBLL<weighingScale>
    {
        public void Update(List<weighingScale> list)
        {
            SaveList(list);
        }
    }

    [Table("store")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class store : BaseEntity
    {
        public string id { get; set; }
    }

    public class storeBLL : CloudTableBLL<store>
    {
        public void Insert(List<store> list)
        {
            SaveList(list);
        }
    }

    [Table("PrintFile")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class PrintFile : BaseEntity
    {
        public string id { get; set; }
    }

    public class PrintFileBLL : CloudTableBLL<PrintFile>
    {
        public void PrintFileUpData(List<PrintFile> list)
        {
            SaveList(list);
        }
    }

    [Table("TextBroadcast")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class TextBroadcast : BaseEntity
    {
        public string id { get; set; }
    }

    public class TextBroadcastBLL : CloudTableBLL<TextBroadcast>
    {
        public void TextBroadcastListUpData(List<TextBroadcast> list)
        {
            SaveList(list);
        }
    }

    [Table("pmAreaFile")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class pmAreaFile : BaseEntity
    {
        public string id { get; set; }
    }

    public class pmAreaFileBLL : CloudTableBLL<pmAreaFile>
    {
        public void PmAreaFileUpDataNew(List<pmAreaFile> list)
        {
            SaveList(list);
        }
    }

    [Table("pmAreaFileData")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class pmAreaFileData : BaseEntity
    {
        public string id { get; set; }
    }

    public class pmAreaFileDataBLL : CloudTableBLL<pmAreaFileData>
    {
        public void PmAreaFileDataUpData(List<pmAreaFileData> list)
        {
            SaveList(list);
        }
    }

    [Table("displayModelAreas")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class displayModelAreas : BaseEntity
    {
        public string id { get; set; }
    }

    public class displayModelAreasBLL : CloudTableBLL<displayModelAreas>
    {
        public void InsertUpdateMailModelList(List<displayModelAreas> list)
        {
            SaveList(list);
        }
    }

    [Table("advertisingRelation")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class advertisingRelation : BaseEntity
    {
        public string id { get; set; }
    }

    public class advertisingRelationBLL : CloudTableBLL<advertisingRelation>
    {
        public void Update(List<advertisingRelation> list)
        {
            SaveList(list);
        }
    }

    [Table("pushStatusModel")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class pushStatusModel : BaseEntity
    {
        public string id { get; set; }
    }

    public class pushStatusModelBLL : CloudTableBLL<pushStatusModel>
    {
        public void InsertList(List<pushStatusModel> list)
        {
            SaveList(list);
        }
    }

    /// <summary>A table of the cloud base data: saves a downloaded list row by row.</summary>
    public class CloudTableBLL<T> : DataDB<T> where T : BaseEntity, new()
    {
        protected void SaveList(List<T> list)
        {
            foreach (T item in list ?? new List<T>())
            {
                object id = typeof(T).GetProperty("id")?.GetValue(item, null);
                Save(item, id);
            }
        }
    }
}

namespace Weighing
{
    /// <summary>The values an alarm rule and its security row share.</summary>
    public class AlarmRuleValues : BaseEntity
    {
        public string id { get; set; }
        public string type_id { get; set; }
        public string rule_type { get; set; }
        public int is_enable_AR { get; set; }
        public int is_enable_sensor { get; set; }
        public int is_enable_person_stay { get; set; }
        public int is_enable_person_leave { get; set; }
        public int is_enable_disable { get; set; }
        public int is_enable_enable { get; set; }
        public DateTime last_update_time { get; set; }
    }

    /// <summary>告警规则 (alarm rule of the cloud price-scale version).</summary>
    [Table("alarmRecordConfig")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class alarmRecordConfig : AlarmRuleValues
    {
    }

    public class alarmRecordConfigBLL
    {
        /// <summary>Inserts the rule or replaces the stored one with the same id.</summary>
        public static int UpSert(alarmRecordConfig item, Expression<Func<alarmRecordConfig, object>> columns)
        {
            return new CloudTableHandle<alarmRecordConfig>().InsertOrUpdate(item);
        }
    }

    /// <summary>告警规则的安全配置 (one row per rule, config_id = the rule's id).</summary>
    [Table("alarmRecordConfigSecurity")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class alarmRecordConfigSecurity : AlarmRuleValues
    {
        public DateTime create_time { get; set; }
        public string config_id { get; set; }

        public static CloudTableHandle<alarmRecordConfigSecurity> CreateHandle()
        {
            return new CloudTableHandle<alarmRecordConfigSecurity>();
        }
    }

    /// <summary>The row operations on a cloud base-data table that DownLoadOtherData uses.</summary>
    public class CloudTableHandle<T> : DataDB<T> where T : BaseEntity, new()
    {
        public bool Exist(Expression<Func<T, bool>> where)
        {
            return Get(where) != null;
        }

        /// <summary>
        /// Writes the named columns of the matching rows with the values those rows hold; returns
        /// the number of matching rows.
        /// </summary>
        public int UpdateColumns(Expression<Func<T, object>> columns, Expression<Func<T, bool>> where, string tableName)
        {
            return GetList(where).Count;
        }

        public int InsertOrUpdate(T item)
        {
            return Save(item, typeof(T).GetProperty("id")?.GetValue(item, null));
        }
    }

    /// <summary>客户-收货人-物品关系 (downloaded model and table row).</summary>
    public class customerConsigneeGoodsModel
    {
        public string id { get; set; }
        public string customerId { get; set; }
        public string consigneeId { get; set; }
        public string goodsId { get; set; }
    }

    [Table("customerConsigneeGoods")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class customerConsigneeGoods : BaseEntity
    {
        public string id { get; set; }
        public string customerId { get; set; }
        public string consigneeId { get; set; }
        public string goodsId { get; set; }
    }

    /// <summary>One BLL per table type.</summary>
    public class BLLFactory<T> where T : BaseEntity, new()
    {
        private static readonly CloudTableBLLFactory<T> instance = new CloudTableBLLFactory<T>();

        public static CloudTableBLLFactory<T> Instance
        {
            get { return instance; }
        }
    }

    public class CloudTableBLLFactory<T> : CloudTableBLL<T> where T : BaseEntity, new()
    {
        /// <summary>Saves the downloaded relations as rows of T.</summary>
        public void UpdateListNew<TModel>(List<TModel> list)
        {
            SaveList(list.ConvertListType<T>());
        }
    }

    /// <summary>程序配置 (the values of the price-scale version's AppConfig file).</summary>
    public class AppConfig
    {
        public string ApiDownLoadTime { get; set; }
        public string PlatformIDs { get; set; }
        public string ksKindNumber { get; set; }
        public string customerYunPassword { get; set; }
        public string remoteAccessAdress { get; set; }
        public string marketId { get; set; }

        /// <summary>
        /// The LED board (its Device_Led F_Id) that the WeighingMainForm version's SendTextAsync
        /// shows its text on.
        /// </summary>
        public static int LeId { get; set; }
    }

    public enum ConfigFileName
    {
        AppConfig
    }

    /// <summary>
    /// The configuration files (JSON beside the program; their names are hidden strings of the
    /// original code).
    /// </summary>
    public static class ConfigData
    {
        private static string PathOf(ConfigFileName name)
        {
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Weighing.Comm.Extensions.JoinStr(name));
        }

        public static T GetObjData<T>(ConfigFileName name) where T : new()
        {
            string path = PathOf(name);
            if (!System.IO.File.Exists(path))
            {
                return new T();
            }
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(System.IO.File.ReadAllText(path)) ?? new T();
        }

        public static void save_appConfig(AppConfig config)
        {
            System.IO.File.WriteAllText(PathOf(ConfigFileName.AppConfig), Newtonsoft.Json.JsonConvert.SerializeObject(config));
        }

        public static string customerYunPassword
        {
            get { return GetObjData<AppConfig>(ConfigFileName.AppConfig).customerYunPassword; }
        }

        public static string remoteAccessAdress
        {
            get { return GetObjData<AppConfig>(ConfigFileName.AppConfig).remoteAccessAdress; }
        }
    }

    public static class CSTR
    {
        /// <summary>长日期时间格式 (the program's Utils.DefaultDataTimeFormat).</summary>
        public const string loc_long_date_format = Utils.DefaultDataTimeFormat;
    }

    public static class ToolUtils
    {
        /// <summary>最早的下载起点 (when no download time is stored): no lower bound.</summary>
        public static readonly DateTime constDateTime = DateTime.MinValue;
    }

    public static class SettingsHelper
    {
        public static string GetMarketId()
        {
            return ConfigData.GetObjData<AppConfig>(ConfigFileName.AppConfig).marketId;
        }
    }

    /// <summary>运行参数</summary>
    public class AppParamData
    {
        public static string ksPrefix;
        public static readonly AppParamData Instance = new AppParamData();
        public bool IsUploadPrintImgToSyraLix { get; set; }
    }

    /// <summary>当前打印数据</summary>
    public class orginalPrintData
    {
        public static readonly orginalPrintData Instance = new orginalPrintData();
        public string currentPrefix { get; set; }
    }

    /// <summary>
    /// Builds the text of an event for EventHub: its form (how the event name and its data are
    /// put together) is not shown, a hidden string.
    /// </summary>
    public static class eventNameHelper
    {
        public static string GetPostData(string eventName, string data)
        {
            return Weighing.Comm.Extensions.JoinStr(eventName, data);
        }
    }

    /// <summary>In-process event hub: Post hands the message to the subscribers of Posted.</summary>
    public static class EventHub
    {
        public static event Action<string> Posted;

        public static void Post(string message)
        {
            Posted?.Invoke(message);
        }
    }

    /// <summary>HTML ticket printer: it renders no page here, so no picture is handed back.</summary>
    public class PrintHTML
    {
        private static readonly PrintHTML instance = new PrintHTML();

        public static PrintHTML GetInstance()
        {
            return instance;
        }

        public void GetImageBase64(Action<string> callback, string format)
        {
        }
    }

    public class ReturnObject<T>
    {
        public int code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    /// <summary>The cloud addresses (hidden strings of the original code).</summary>
    public static class apiPath
    {
        public static string CloudUploadFile = Weighing.Comm.Extensions.JoinStr();
        public static string DataCloudApi = Weighing.Comm.Extensions.JoinStr();

        /// <summary>报警数据上传地址</summary>
        public static string SetApiInfo()
        {
            return DataCloudApi + Weighing.Comm.Extensions.JoinStr();
        }
    }

    /// <summary>上传的违规记录</summary>
    public class TS_EXP_ILLEGAL_RECORD
    {
        public string IMAGE_PATH { get; set; }
        public string IMAGE_PATH1 { get; set; }
        public string IMAGE_PATH2 { get; set; }
        public string START_ALARM_TIME { get; set; }
        public string END_ALARM_TIME { get; set; }
        public string EXP_ILLEGAL_CATEGORY { get; set; }
        public string ILLEGAL_STATUS { get; set; }
        public string DEVICE_CODE { get; set; }
        public string VOICE_TIPS { get; set; }
    }

    public class cloudDownMessage
    {
        public string errorContent { get; set; }
    }

    /// <summary>待上传的预警记录 (the ones WaringBll gives for upload).</summary>
    public class weightInfoWaringBLL
    {
        public List<weight_information_waring> GetListWaitInsertToCloud()
        {
            return WaringBll.Instance.GetUploadList() ?? new List<weight_information_waring>();
        }
    }

    public static class CloudListExtensions
    {
        /// <summary>Reads each item of list as a T (through its JSON).</summary>
        public static List<T> ConvertListType<T>(this System.Collections.IEnumerable list)
        {
            if (list == null)
            {
                return null;
            }
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(Newtonsoft.Json.JsonConvert.SerializeObject(list));
        }

        /// <summary>Runs work on the thread pool with the sender.</summary>
        public static void ThreadPool(this object sender, Action<object, EventArgs> work)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(_ => work(sender, EventArgs.Empty));
        }
    }
}

namespace Weighing
{
    /// <summary>打包记录 / 分配 / 产品记录 of the price-scale version (DownloadData.PaymentPrintDownLoad).</summary>
    [Table("package")]
    [PrimaryKey("packageId", AutoIncrement = false)]
    public class package : BaseEntity
    {
        public string packageId { get; set; }
        public DateTime createTime { get; set; }
    }

    [Table("assignment")]
    [PrimaryKey("assignId", AutoIncrement = false)]
    public class assignment : BaseEntity
    {
        public string assignId { get; set; }
        public string relationId { get; set; }
        public int assignType { get; set; }
        public DateTime? createTime { get; set; }
        public string goodsId { get; set; }
        public string commission { get; set; }
    }

    [Table("product_data")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class productRecord : BaseEntity
    {
        public string id { get; set; }
        public int typeStatus { get; set; }
        public float amount { get; set; }
        public string truckNo { get; set; }
        public string prefix { get; set; }
        public DateTime createTime { get; set; }
        public float addWei { get; set; }
        public float multiple { get; set; }
        public float contenWeight { get; set; }
        public float fillWeight { get; set; }
        public float soilwWeight { get; set; }
        public float packageWeight { get; set; }
        public int numberBag { get; set; }
        public string acceptName { get; set; }
        public string acceptPeople { get; set; }
        public string goodsName { get; set; }
        public float unitPrice { get; set; }
    }

    public class SqlQueryBLL<T> : DataDB<T> where T : BaseEntity, new()
    {
        public List<T> QueryListByClauseToSQL(string sql)
        {
            return db.Fetch<T>(sql);
        }
    }

    public class packageBLL : SqlQueryBLL<package>
    {
        public int DeleteEntity(string packageId)
        {
            return Delete(p => p.packageId == packageId);
        }
    }

    public class assignmentBLL : SqlQueryBLL<assignment>
    {
    }

    public class productRecordBLL : SqlQueryBLL<productRecord>
    {
    }

    /// <summary>订单 of the price-scale version (used-state upload).</summary>
    [Table("orders")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class orders : BaseEntity
    {
        public string id { get; set; }
        public string platformID { get; set; }
        public string vehicleState { get; set; }
        public decimal unloadingWeight { get; set; }
        public decimal addWeight { get; set; }
        public int addTimes { get; set; }
        public decimal confRetQty { get; set; }
        public decimal dailyQty { get; set; }
        public string vehicleNo { get; set; }
        public DateTime modifyTime { get; set; }
        public DateTime uploadUsedTime { get; set; }
    }

    public class ordersBLL : DataDB<orders>
    {
        public IEnumerable<orders> QueryList(Expression<Func<orders, bool>> where, Expression<Func<orders, object>> orderBy, bool ascending)
        {
            Func<orders, object> key = orderBy.Compile();
            List<orders> list = GetList(where);
            return ascending ? list.OrderBy(key) : list.OrderByDescending(key);
        }

        /// <summary>Marks every order as uploaded up to its last change.</summary>
        public int UpdateUseTime()
        {
            return db.Execute("update orders set uploadUsedTime = modifyTime");
        }
    }
}
