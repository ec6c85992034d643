/*
 * Uploads completed weighing records to a configured HTTP endpoint for a chosen set of goods and
 * keeps an upload state for each record. On each timer tick, OnTimer first lets failed records be
 * reset, at most once every ten minutes. It then reloads the goods names flagged for upload,
 * fetches up to 100 pending serial numbers and sends each record separately. UploadWeightByModel
 * builds one EVROBEXWeighInfo per record, posts it as a one-element JSON array and writes state 1,
 * 2, 3 or 4 depending on the reply, or on the goods name not being listed. FrmDorteRexOptions
 * edits the settings and goods flags and also triggers InitFieldDefinition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Newtonsoft.Json;

namespace Customize.DorteRex
{
    [CustomizeKey("402234FF-8CD9-4011-BD9F-14E403F5D78B", "示例客户")]
    public class DorteRex : CustomizerBase
    {
        /// <summary>
        /// Reloaded just before each upload batch, so goods flags saved in the options form take
        /// effect on the next tick.
        /// </summary>
        private IEnumerable<string> _uploadGoodsNames;

        #region 单例模式 prop1 = Customize.DorteRex项目的类.Instance;
        private DorteRex()
        {

        }
        /// <summary>
        /// Created eagerly and paired with a private constructor, so Instance is the only object
        /// and the options form edits the same one that OnTimer reads.
        /// </summary>
        private static DorteRex m_Instance = new DorteRex();
        /// <summary>
        /// 获取单例对象
        /// </summary>
        public static DorteRex Instance { get { return m_Instance; } }
        #endregion

        private weight_informationBLL _weighBLL => weight_informationBLL.Instance;


        #region 配置管理
        /// <summary>
        /// Bound to stored option keys; the options form sets these properties and then calls
        /// SaveDBOptions to persist them. An empty ApiUploadWeight turns off uploading entirely
        /// (see OnTimer).
        /// </summary>
        [Option("EVROBEXApiUploadWeight")]
        public string ApiUploadWeight { get; set; }
        [Option("EVROBEXDeviceNumber")]
        public string DeviceNumber { get; set; }
        [Option("EVROBEXDeviceID")]
        public string DeviceID { get; set; }

        #endregion

        #region 初始化数据

        /// <summary>
        /// Marks the listed fields for display through SetDisplay, then relabels some of them by
        /// mapping each field key to a language entry key. Returns SetDisplay's count, which the
        /// options form shows to the user.
        /// </summary>
        public int InitFieldDefinition()
        {
            // The last entry names a combined field rather than a single column; it is also one of
            // the relabelled keys below.
            var fields = new[]
            {
            "field34", // 货主收货！memo13 货物来源memo13
            "field36", // 供货单位！memo12 运输单位memo12
            "field38",     //货物名称
            "field57",     //毛重
            "field62",     //地磅名称
            "field60",     //皮重
            "field1",     //进厂时间
            "field9", // 重量上传状态
            "field59", // 过磅员
            "field67",     //卡号
            "field6",     //车牌号
            "gross_weighman detach memo11" // 二级字段合一（list）
            };
            //制定初始化方案
            int result = FieldDefinitionBLL.Instance.SetDisplay(fields);

            //字段重命名
            var i18nLookupToCurLang = new Dictionary<string, string>
            {
                { "field60", "3" }, //EVROBEX_皮重
                { "field1", "EVROBEX_Field7" },
                { "field9", "EVROBEX_Field8" },
                { "field59", "5" }, //EVROBEX_过磅员
                { "field67", "EVROBEX_Field10" },
                { "field6", "EVROBEX_Field11" },
                { "gross_weighman detach memo11", "EVROBEX_Field12" },

            };
            // Runs after SetDisplay, so the new labels apply to the fields that were just set up.
            MultiLanguage.Instance.UpdateCustLang(i18nLookupToCurLang);
            return result;
        }
        #endregion

        protected override void OnTimer()
        {
            // Without an endpoint, nothing is uploaded and the error reset is skipped as well.
            if (ApiUploadWeight.IsEmpty()) return;
            // Runs before the batch is fetched, so any records it resets are already in their
            // reset state when the pending list is read.
            TryReUploadError();
            this._uploadGoodsNames = GetUploadGoodsNames();
            // If no goods are flagged for upload, no pending records are fetched, so their states
            // stay as they are.
            if (_uploadGoodsNames?.Count() > 0)
            {
                //设置每分钟最多100
                var serialNumbers = _weighBLL.GetZcUploadSerialNumbers(100);
                if (serialNumbers != null && serialNumbers.Count() > 0)
                {
                    TraceLog($"即将上传数量：{serialNumbers?.Count()}", false);
                    foreach (var sn in serialNumbers)
                    {
                        // Records are sent one at a time; an exception in one is caught inside the
                        // call and does not stop the rest.
                        UploadWeightByModel(sn);
                    }
                }
            }
        }

        /// <summary>
        /// 获取上传的商品名称集合
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetUploadGoodsNames()
        {
            // Returns only goods presets (preset_type 3) whose upstate is '是', the same value the
            // options form passes to UpdateUpload for a ticked row.
            var sql = "SELECT name  FROM  preset_info  pi  WHERE pi.upstate = '是' and pi.preset_type = 3 ";
            return new PresetInfoBLL(PresetType.GoodPresetInfo).Dapper.Query<string>(sql);
        }

        /// <summary>
        /// Returns every row whose memo1 passes the table helper's null test and whose second
        /// weighing date and time are both non-null and non-empty.
        /// </summary>
        public List<weight_informationEntity> GetNeedUploadList()
        {
            var f = _weighBLL;
            var strSql = @$"SELECT * FROM {f.TableName} WHERE memo1 {f.IsNull} 
AND second_weighment_datetime IS NOT NULL
AND second_weighment_datetime !='' 
AND second_weighing_time IS NOT NULL
AND second_weighing_time !=''";
            return f.Dapper.Fetch<weight_informationEntity>(strSql);
        }


        private void UploadWeightByModel(string sn)
        {
            // GetModelByNo may return null; the overload below treats a null record as nothing to
            // do.
            var m = _weighBLL.GetModelByNo(sn);
            UploadWeightByModel(m);
        }

        private void UploadWeightByModel(weight_informationEntity m)
        {
            try
            {
                // Records marked 废弃数据 are skipped without any state change.
                if ((m != null && m.data_status != "废弃数据"))
                {
                    var serial_number = m.serial_number;
                    // A record with no goods name is matched as an empty string, so it gets state
                    // 4 unless an empty name is in the flagged list.
                    var goodsName = m.variety ?? string.Empty;
                    var upDateTime = m.update_time;
                    if (_uploadGoodsNames.Contains(goodsName))
                    {
                        var multiple = 1;
                        // Weights whose unit is "t" (in any case) are multiplied by 1000; for
                        // example, a gross weight of 25.36 is sent as 25360. Any other or missing
                        // unit is sent unchanged.
                        if (m.unit1?.ToLower() == "t")
                            multiple = 1000;
                        //上传
                        EVROBEXWeighInfo req = new EVROBEXWeighInfo
                        {
                            serialNum = m.serial_number,
                            vehicleName = m.car_number,
                            cardNum = m.card_id,
                            goodsName = m.variety,
                            grossWeight = m.gross_weight.ToDecimal() * multiple,
                            tareWeight = m.tare_weight.ToDecimal() * multiple,
                            netWeight = m.net_weight.ToDecimal() * multiple,
                            enterTime = m.first_weighing_time,
                            leaveTime = m.second_weighing_time,
                            weighingClerk = m.gross_weighman ?? m.tare_weighman,
                            driverName = m.memo11,
                            transUnit = m.memo12,
                            goodsSource = m.memo13,
                            region = m.memo14,
                            disposalUnit = m.memo15,
                            deviceNum = DeviceNumber,
                            deviceID = DeviceID
                        };

                        // A record whose status is 明细废弃 is still sent, but with deleteFlag 1;
                        // otherwise deleteFlag keeps its default of 0.
                        switch (m.data_status?.ToLower())
                        {
                            case "废弃数据":
                            case "明细废弃":
                                req.deleteFlag = 1;
                                break;
                        }
                        // The endpoint receives a JSON array even though it holds only one record.
                        var data = new List<Dictionary<string, object>>() { req.ToObjectDictionary() };
                        var datastr = data.SerializeObject();
                        var resp = HttpHelper.PostText(ApiUploadWeight, datastr, HttpContentType.app_json);
                        // The request and the raw reply are both traced, whatever the outcome.
                        var evrobexResp = resp.DeserializeObject<EVROBEXResponse>();
                        TraceLog($"{CustomizerName}-静止数据加密-请求报文:{datastr}-响应报文:{resp}", false);
                        if (evrobexResp != null)
                        {
                            if (evrobexResp.success)
                            {
                                // Each outcome writes a different state together with the
                                // update_time read before the request: 1 on success, 3 when the
                                // reply reports failure, 2 when no reply object could be read, and
                                // 4 when the goods name is not in the list.
                                _weighBLL.SetZcUploadStateAndTime(serial_number, 1, upDateTime);
                                TraceLog($"{serial_number}-商品名称{goodsName}匹配上传成功", false);
                            }
                            else
                            {


                                _weighBLL.SetZcUploadStateAndTime(serial_number, 3, upDateTime);
                                TraceLog($"{serial_number}-商品名称{goodsName}匹配上传失败-失败原因{evrobexResp?.message}", false);
                            }
                        }
                        else
                        {
                            // A null reply means the response body could not be turned into
                            // EVROBEXResponse, as happens with an empty body.
                            _weighBLL.SetZcUploadStateAndTime(serial_number, 2, upDateTime);
                            TraceLog($"{serial_number}-商品名称{goodsName}匹配上传失败-第三方网络未知错误", false);
                        }
                    }
                    else
                    {
                        _weighBLL.SetZcUploadStateAndTime(serial_number, 4, upDateTime);
                        TraceLog($"{serial_number}-商品名称{goodsName}不匹配上传列表-已忽略", false);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the HTTP post, is only logged; no state is
                // written for that record in this pass.
                ErrorLog($"{CustomizerName}-上传出现异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 每10分钟重置一次上传失败的数据
        /// </summary>
        private void TryReUploadError()
        {
            // Limits the reset to once per ten minutes, whatever the tick interval; the new time
            // is stored before the reset runs.
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                LastReUploadTime = DateTime.Now;
                int count = _weighBLL.ResetErrorZcUploadState();
                if (count > 0)
                {
                    TraceLog($"重置上传失败数据数量：{count}", false);
                }
            }
        }


        /// <summary>
        /// Shape of the endpoint's reply; only success and message are read here.
        /// </summary>
        public class EVROBEXResponse
        {
            /// <summary>
            /// 200(成功)，AJAX数据处理异常
            /// </summary>
            public int? code { get; set; }

            /// <summary>
            /// 是否成功
            /// </summary>
            public bool success { get; set; }

            /// <summary>
            /// 处理信息
            /// </summary>
            public string message { get; set; }

            /// <summary>
            /// 处理结果数据
            /// </summary>
            public object data { get; set; }

            public int tipType { get; set; }

            public string strings { get; set; }

            public string encryptedData { get; set; }

            public string stackTrace { get; set; }
        }

        /// <summary>
        /// Request body for one record, filled in UploadWeightByModel with its weights already
        /// scaled by the unit factor.
        /// </summary>
        public class EVROBEXWeighInfo
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string vehicleName { get; set; }

            /// <summary>
            /// 卡号
            /// </summary>
            public string cardNum { get; set; }

            /// <summary>
            /// 司机姓名
            /// </summary>
            public string driverName { get; set; }

            /// <summary>
            /// 货物名称
            /// </summary>
            public string goodsName { get; set; }

            /// <summary>
            /// 运输单位
            /// </summary>
            public string transUnit { get; set; }

            /// <summary>
            /// 货物来源
            /// </summary>
            public string goodsSource { get; set; }

            /// <summary>
            /// 区域
            /// </summary>
            public string region { get; set; }

            /// <summary>
            /// 毛重
            /// </summary>
            public decimal grossWeight { get; set; }

            /// <summary>
            /// 皮重
            /// </summary>
            public decimal tareWeight { get; set; }

            /// <summary>
            /// 净重
            /// </summary>
            public decimal netWeight { get; set; }

            /// <summary>
            /// 进场时间
            /// </summary>
            public string enterTime { get; set; }

            /// <summary>
            /// 离场时间
            /// </summary>
            public string leaveTime { get; set; }

            /// <summary>
            /// 过磅人员
            /// </summary>
            public string weighingClerk { get; set; }

            /// <summary>
            /// 供货单位
            /// </summary>
            public string disposalUnit { get; set; }

            /// <summary>
            /// 流水号
            /// </summary>
            public string serialNum { get; set; }

            /// <summary>
            /// 设备编号
            /// </summary>
            public string deviceNum { get; set; }

            /// <summary>
            /// 设备ID
            /// </summary>
            public string deviceID { get; set; }

            /// <summary>
            /// 删除标记
            /// </summary>
            public int deleteFlag { get; set; }

        }

 

    }
}
