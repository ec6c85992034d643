/*
 * Downloads coal reference data (coal types, coal kinds, sale info, sale purposes, and contracts
 * with their products) from a remote HTTP API and stores each set as preset records. ReUpload
 * starts ReUploadForThis on a background task, and that method calls the five Get methods one
 * after another. Each Get method calls GetData, which uses Post to send the access code as JSON to
 * ApiDomain plus a relative path, then deserializes the reply into DownloadResponse. Only replies
 * with ok set and a non-null result list go through ToList into PresetInfoEntity rows, which the
 * matching PresetInfoBLL then saves.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.MiveNex
{
    /// <summary>
    /// Reply envelope for a download. A new instance has ok false and result null, so a GetData
    /// call that fails or gets nothing back reads as unsuccessful to the callers.
    /// </summary>
    public class DownloadResponse<T>
    {
        private bool _ok;
        private List<T> _result;

        public DownloadResponse()
        {
        }
        public bool ok
        {
            get { return _ok; }
            set { _ok = value; }
        }

        public List<T> result
        {
            get { return _result; }
            set { _result = value; }
        }
    }

    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377F100", "鄂尔多斯能源局物联")]
    public class EnergyDeptIoT_Download : CustomizerBase
    {
        /// <summary>
        /// Lazily created single instance. The constructor is private, so Instance is the only way
        /// to get one.
        /// </summary>
        private static EnergyDeptIoT_Download _Instance = null;
        public static readonly object _lock = new object();
        private readonly weight_informationBLL wbBLL = weight_informationBLL.Instance;
        /// <summary>
        /// Each preset store is bound to its own PresetType, so each download writes only into its
        /// own category.
        /// </summary>
        PresetInfoBLL coal_type_BLL = new PresetInfoBLL(PresetType.EEDS_CoalType);
        PresetInfoBLL coal_kind_BLL = new PresetInfoBLL(PresetType.EEDS_CoalKind);
        PresetInfoBLL sale_info_BLL = new PresetInfoBLL(PresetType.EEDS_SaleInfo);
        PresetInfoBLL sale_purpose_BLL = new PresetInfoBLL(PresetType.EEDS_SalePurpose);
        PresetInfoBLL contract_BLL = new PresetInfoBLL(PresetType.EEDS_Contract);
        PresetInfoBLL contract_product_BLL = new PresetInfoBLL(PresetType.EEDS_ContractProduct);
        private string _ApiSecrect = "YOUR_API_SECRET";
        private string _ApiDomain = "http://203.0.113.10:9826/";
        private static readonly string _ApiGetSaleInfo = "customerSystem/xinjiang/teletype/getSaleInfo";//销售信息
        private static readonly string _ApiGetCoalType = "customerSystem/xinjiang/teletype/getCoalType";//获取煤炭种类
        private readonly string _ApiGetCoalKind = "customerSystem/xinjiang/teletype/getCoalKind";
        private readonly string _ApiGetSalePurpose = "customerSystem/xinjiang/teletype/getSalePurpose";
        private readonly string _ApiGetContract = "customerSystem/xinjiang/teletype/getContract";
        private EnergyDeptIoT_Download() { }
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both passed the outer test from creating two
        /// instances.
        /// </summary>
        public static EnergyDeptIoT_Download Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (_lock)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new EnergyDeptIoT_Download();
                        }
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// These two settings gate Post. If either is blank or whitespace, no request is sent and
        /// every download does nothing.
        /// </summary>
        [Option("EEDSIoTSecrect")]
        public string ApiSecrect { get => _ApiSecrect; set => _ApiSecrect = value; }
        [Option("EEDSIoTDomain")]
        public string ApiDomain { get => _ApiDomain; set => _ApiDomain = value; }
        /// <summary>
        /// Relative paths that Post joins onto ApiDomain.
        /// </summary>
        public static string ApiGetSaleInfo => _ApiGetSaleInfo;
        public static string ApiGetCoalType => _ApiGetCoalType;
        public string ApiGetCoalKind => _ApiGetCoalKind;
        public string ApiGetSalePurpose => _ApiGetSalePurpose;
        public string ApiGetContract => _ApiGetContract;

        /// <summary>
        /// Returns the raw reply text, or an empty string when the domain or secret is not set.
        /// </summary>
        public string Post(string doc_url)
        {
            var result = string.Empty;
            if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiSecrect))
            {
                var url = ApiDomain.Trim('/') + "/" + (doc_url ?? string.Empty).TrimStart('/');
                // The request body carries only the access code, serialized from a WbData object.
                var request = new WbData()
                {
                    AccessCode = ApiSecrect
                }.SerializeObject(false);
                result = HttpHelper.PostText(url, request, "application/json");
                TraceLog($"{url}{doc_url}Post：Data:{result}");
            }

            return result;
        }

        /// <summary>
        /// Never throws. Any failure in the post or in deserialization is logged, and the default
        /// response (ok false) is returned.
        /// </summary>
        public DownloadResponse<T> GetData<T>(string doc_url)
        {
            var result = new DownloadResponse<T>();
            try
            {
                var data = Post(doc_url);
                if (data != null)
                {
                    result = data.DeserializeObject<DownloadResponse<T>>(false);
                }
                return result;
            }
            catch (Exception ex)
            {
                ErrorLog($"{doc_url}接口下载数据出错:{ex.Message}");
                return result;
            }
        }
        /// <summary>
        /// Stores each coal type's Name in Field1 and its Code in Field2. GetCoalKind, GetSaleInfo
        /// and GetSalePurpose follow the same pattern with their own endpoint and store.
        /// </summary>
        public void GetCoalType()
        {
            var result = GetData<Coal_Type>(ApiGetCoalType);
            // Stops quietly when the server reports failure or sends no list. Nothing is deleted
            // or saved in that case.
            if (result.ok && result.result != null)
            {
                var list = ToList<Coal_Type>(result.result, x =>
                {
#pragma warning disable IDE0017 // 简化对象初始化
                    var val = new PresetInfoEntity();
                    val.Field1 = x.Name;
                    val.Field2 = x.Code;
                    return val;
#pragma warning restore IDE0017 // 简化对象初始化
                });
                coal_type_BLL.SaveList(list, "Key", true);
                TraceLog($"{ApiGetCoalType}下载数据写入数据库成功");
            }
        }
        public void GetCoalKind()
        {
            var result = GetData<Coal_Kind>(ApiGetCoalKind);
            if (result.ok && result.result != null)
            {
                var list = ToList<Coal_Kind>(result.result, x =>
                {
#pragma warning disable IDE0017 // 简化对象初始化
                    var val = new PresetInfoEntity();
                    val.Field1 = x.Name;
                    val.Field2 = x.Code;
                    return val;
#pragma warning restore IDE0017 // 简化对象初始化
                });
                coal_kind_BLL.SaveList(list, "Key", true);
                TraceLog($"{ApiGetCoalKind}下载数据写入数据库成功");
            }
        }
        public void GetSaleInfo()
        {
            var result = GetData<Sale_Info>(ApiGetSaleInfo);
            if (result.ok && result.result != null)
            {
                var list = ToList<Sale_Info>(result.result, x =>
                {
#pragma warning disable IDE0017 // 简化对象初始化
                    var val = new PresetInfoEntity();
                    val.Field1 = x.Name;
                    val.Field2 = x.Code;
                    return val;
#pragma warning restore IDE0017 // 简化对象初始化
                });
                sale_info_BLL.SaveList(list, "Key", true);
                TraceLog($"{ApiGetSaleInfo}下载数据写入数据库成功");
            }
        }
        public void GetSalePurpose()
        {

            var result = GetData<Sale_Purpose>(ApiGetSalePurpose);
            if (result.ok && result.result != null)
            {
                var list = ToList<Sale_Purpose>(result.result, x =>
                {
#pragma warning disable IDE0017 // 简化对象初始化
                    var val = new PresetInfoEntity();
                    val.Field1 = x.Name;
                    val.Field2 = x.Code;
                    return val;
#pragma warning restore IDE0017 // 简化对象初始化
                });
                sale_purpose_BLL.SaveList(list, "Key", true);
                TraceLog($"{ApiGetSalePurpose}下载数据写入数据库成功");
            }

        }
        /// <summary>
        /// Unlike the other downloads, contracts are saved one at a time, each followed by its own
        /// product list.
        /// </summary>
        public void GetContract()
        {
            var result = GetData<Contract>(ApiGetContract);
            if (result.ok && result.result != null)
            {
                foreach (var contract in result.result)
                {
#pragma warning disable IDE0017 // 简化对象初始化
                    // Field1 to Field16 carry the contract columns in the order given by the
                    // trailing comments. The contract ID ends up in Field16 and is also passed to
                    // Save.
                    var contract_val = new PresetInfoEntity();
                    contract_val.Field1 = contract.Name;//合同名称
                    contract_val.Field2 = contract.Code;//合同编号
                    contract_val.Field3 = contract.CustomerName;//接收单位
                    contract_val.Field4 = contract.StartTime;//开始日期
                    contract_val.Field5 = contract.EndTime;//结束日期
                    contract_val.Field6 = contract.Tonnage;//合同量
                    contract_val.Field7 = contract.PlanTonnage;//计划量
                    contract_val.Field8 = contract.OrganizationID;//组织ID
                    contract_val.Field9 = contract.ContractType;//合同种类
                    contract_val.Field10 = contract.TransportWay;//运输方式
                    contract_val.Field11 = contract.Disvision;//业务分类
                    contract_val.Field12 = contract.DeliveryWay;//交货方式
                    contract_val.Field13 = contract.Status;//合同状态
                    contract_val.Field14 = contract.CustomerList;//合同接收方
                    contract_val.Field15 = contract.ProductList;//产品内容
                    contract_val.Field16 = contract.ID;//主键ID
#pragma warning restore IDE0017 // 简化对象初始化
                    // The contract record is saved before its products, which point back to it
                    // through ContractID in Field6.
                    contract_BLL.Save(contract_val, "Key", contract.ID, true);

                    // Product may be null. ToList then logs the error and returns an empty list,
                    // so an empty list is saved for that contract.
                    var product_list = contract.Product;
                    var product_val_list = ToList<ContractProduct>(product_list, x =>
                    {
#pragma warning disable IDE0017 // 简化对象初始化
                        var val = new PresetInfoEntity();
                        val.Field1 = x.ContractProduct_Price;//价格
                        val.Field2 = x.Product_ID;//产品类型
                        val.Field3 = x.Product_Name;//产品名称
                        val.Field4 = x.ContractProduct_Code;//产品编号
                        val.Field5 = x.ContractProduct_Tonnage;//计划量
                        val.Field6 = x.ContractID;//合同ID
                        val.Field7 = x.ContractProduct_UpperLimit;//超出上限
                        val.Field8 = x.ContractProduct_LowerLimit;//低出下限
                        val.Field9 = x.ContractProduct_ID;//主键ID
                        return val;
#pragma warning restore IDE0017 // 简化对象初始化

                    });
                    contract_product_BLL.SaveList(product_val_list, "Key", true);
                }
                TraceLog($"{ApiGetContract}下载数据写入数据库成功");
            }
        }

        /// <summary>
        /// Returns at once. The downloads run on a thread-pool task, so callers get no completion
        /// signal and see no exception from it.
        /// </summary>
        public override void ReUpload()
        {
            Task.Run(ReUploadForThis);
        }

        /// <summary>
        /// Each step's network and parse errors are absorbed inside GetData. An exception thrown
        /// while saving, however, ends the remaining steps, because nothing in this method catches
        /// it.
        /// </summary>
        public void ReUploadForThis()
        {
            GetCoalType();
            GetCoalKind();
            GetSaleInfo();
            GetSalePurpose();
            GetContract();
        }

        /// <summary>
        /// Converts each non-null item with converter and skips null items. If source is null or
        /// the converter throws, the error is logged with the serialized source (or "null"), and
        /// only the items converted before the failure are returned.
        /// </summary>
        public List<PresetInfoEntity> ToList<TSource>(List<TSource> source, Func<TSource, PresetInfoEntity> converter)
        {
            var list = new List<PresetInfoEntity>();
            try
            {
                foreach (var item in source)
                {
                    if (item != null)
                    {
                        var val = converter.Invoke(item);
                        list.Add(val);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Customize("数据同步报错:" + ex.Message + "Field:" + (source?.SerializeObject(false) ?? "null"));
            }
            return list;
        }

    }
}
