/*
 * Sends weighing records to an external HTTP upload endpoint and keeps a preset-tare vehicle list
 * in step with saved records. Each timer tick runs BatchUpload, which first calls
 * ResetErrorUploadState and then asks the weight_informationBLL for serial numbers, posting each
 * one through UploadWeight. UploadWeight builds one of three JSON payloads from data_status and
 * pound_type, sends it with HttpHelper.PostText and records the outcome with SetZcUploadState.
 * After a save, ProcessAfterSaving calls UpdateVehicleTareInfo, which writes the tare of 预置皮
 * records into PresetInfo10. TestSend builds the same payloads against TestApiUrl and shows the
 * reply instead of changing upload state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.GarviTra
{
    [CustomizeKey(key:"3D556720-30C2-43D0-92AD-2B5B896A902A", name:"湖南界碑数据回传")]
    public class GarviTra : CustomizerBase
    {
        private static GarviTra instance;

        private static readonly object calock = new object();
        /// <summary>
        /// Lazily creates the shared instance; the second null check inside the lock keeps two
        /// threads that both saw null from each constructing one.
        /// </summary>
        public static GarviTra Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (calock)
                    {
                        if (instance == null)
                        {
                            instance = new GarviTra();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 生产环境接口地址
        /// </summary>
        [Weighing.Option("MireVoProdApiUrl")]
        public string ProdApiUrl { get; set; }

        /// <summary>
        /// 测试环境接口地址
        /// </summary>
        [Weighing.Option("MireVoTestApiUrl")]
        public string TestApiUrl { get; set; } = " https://car.hfzkjczm.com";

        /// <summary>
        /// 数据上传接口
        /// </summary>
        [Weighing.Option("MireVoDataUploadApi")]
        public string DataUploadApi { get; set; } = "/api/thirdProvinceScale/reportThirdProvinceScale";

        /// <summary>
        /// Every record lookup and upload-state query in this class goes through this one BLL
        /// instance, taken when the customizer is constructed.
        /// </summary>
        private weight_informationBLL WeighingRecord = weight_informationBLL.Instance;
        
        /// <summary>
        /// The tick's handler returns only after every upload in the batch has finished, since each
        /// call below is synchronous.
        /// </summary>
        protected override void OnTimer()
        {
            BatchUpload();
        }

        /// <summary>
        /// Saving triggers no upload, only the tare vehicle refresh, and null is always returned as
        /// the response.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            UpdateVehicleTareInfo(serialNumber);
            return null;
        }

        /// <summary>
        /// 批量上传
        /// </summary>
        public void BatchUpload()
        {
            ResetErrorUploadState();
            // 100 is passed as the batch-size argument; each returned serial number is then
            // uploaded in turn, one HTTP call apiece.
            var serialNumbers = WeighingRecord.GetZcUploadSerialNumbers(100);
            if (serialNumbers != null && serialNumbers.Count() > 0)
            {
                TraceLog($"待上传数量 { serialNumbers?.Count() }");
                foreach (var item in serialNumbers)
                {
                    UploadWeight(item);
                }
            }
        }

        /// <summary>
        /// 重置错误状态的数据 重新上传
        /// </summary>
        private void ResetErrorUploadState()
        {
            // Runs the reset only when more than 10 minutes have passed since LastReUploadTime: if
            // that time is T, a tick at T+9 minutes skips it and one at T+11 minutes resets the
            // error-state records.
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                var count = WeighingRecord.ResetErrorZcUploadState();
                if (count > 0)
                {
                    TraceLog($"已重置上传错误数据{count}条");
                }
            }
        }

        /// <summary>
        /// isProd picks the base URL, ProdApiUrl by default or TestApiUrl when false; a serial
        /// number with no record is only logged, and its upload state is left untouched.
        /// </summary>
        public void UploadWeight(string sn, bool isProd = true)
        {
            var model = WeighingRecord.GetModelByNo(sn);
            if (model == null)
            {
                ErrorLog($"找不到数据 {sn}");
                return;
            }

            object data = null;
            // These two data_status values send a three-field status object stamped with the send
            // time rather than any time from the record; every other record branches on pound_type
            // below.
            if (model.data_status == "空车" || model.data_status == "重车过磅")
            {
                data = new
                {
                    carNo = model.serial_number,
                    carStatus = "空车",
                    weighTime = DateTime.Now.ToString("yyyyMMddHHmmss")
                };
            }
            else
            {
                // 预置皮 records report only the tare with tare_weight_time and WeightType 抓拍; all
                // others report gross, tare and net with weighing_time and WeightType 下单.
                if (model.pound_type == "预置皮")
                {
                    data = new
                    {
                        stationId = model.stationid,
                        stationName = model.stationname,
                        SerialNumber = model.serial_number,
                        CarNo = model.car_number,
                        WeightType = "抓拍",
                        WeightUnit = model.unit1,
                        TareWeight = model.tare_weight,//皮重
                        WeighingTime = model.tare_weight_time//称重完成时间
                    };
                }
                else
                {
                    data = new
                    {
                        stationId = model.stationid,
                        stationName = model.stationname,
                        SerialNumber = model.serial_number,
                        CarNo = model.car_number,
                        WeightType = "下单",
                        WeightUnit = model.unit1,
                        GrossWeight = model.gross_weight,//毛重
                        TareWeight = model.tare_weight,//皮重
                        NetWeight = model.net_weight,//净重
                        WeighingTime = model.weighing_time//称重完成时间
                    };
                }
            }

            var dataJson = Json.ToJson(data, "yyyyMMddHHmmss");
            // Base URL and path are joined as plain text with no separator added, so a base ending
            // in a slash plus a path starting with one gives a doubled slash.
            var api = (isProd ? ProdApiUrl : TestApiUrl) + DataUploadApi;

            TraceLog($"处理单据 {model.serial_number} 车牌 {model.car_number} 接口 {api}");
            TraceLog($"上传说明：\n{dataJson}");

            // PostText yields null on transport errors but returns the body of a 400 or 500 reply,
            // so those bodies still reach the parse below.
            var response = HttpHelper.PostText(api, dataJson, "application/json");
            TraceLog($"接口返回  {response}");
            if (!string.IsNullOrEmpty(response))
            {
                try
                {
                    var responseModel = Json.ToObject<WeightUploadResponse>(response);
                    // Outcome mapping: code 200 sets state 1; a reply that parses with another
                    // code, or deserializes to null, sets state 3; an unparsable body or an empty
                    // or null response sets state 2.
                    if (responseModel != null && responseModel.code == 200)
                    {
                        model.is_upload_cloud = true;
                        model.zc_upload_time = DateTime.Now;
                        SetZcUploadState(sn, (ThirdUploadState)1);
                        TraceLog($"{ sn }上传成功 {responseModel.code },{responseModel.msg}");
                    }
                    else
                    {
                        SetZcUploadState(sn, (ThirdUploadState)3);
                        ErrorLog($"{ sn }上传失败 {responseModel?.code },{responseModel?.msg}");
                    }
                }
                catch (Exception ex)
                {
                    //解析返回值错误
                    SetZcUploadState(sn, (ThirdUploadState)2);
                    ErrorLog($"接口返回解析错误 " + sn + "\n" + ex.Message + "\n" + response);
                }
            }
            else
            {
                SetZcUploadState(sn, (ThirdUploadState)2);
                ErrorLog($"接口无返回值 " + sn);
            }
        }

        /// <summary>
        /// 测试发送
        /// </summary>
        /// <param name="sn"></param>
        public void TestSend(string sn)
        {
            // An empty sn or an unknown record only shows a message; otherwise the payload always
            // goes to TestApiUrl, the reply is shown in a message box, and SetZcUploadState is
            // never called, so the record's upload state is unchanged.
            if (string.IsNullOrEmpty(sn))
            {
                TimeoutMessageBox.Show("传入参数有误");
                return;
            }

            var model = WeighingRecord.GetModelByNo(sn);
            if (model == null)
            {
                TimeoutMessageBox.Show("找不到数据 " + sn);
                return;
            }

            object data = null;
            if (model.data_status == "空车" || model.data_status == "重车过磅")
            {
                data = new
                {
                    carNo = model.serial_number,
                    carStatus = "空车",
                    weighTime = DateTime.Now.ToString("yyyyMMddHHmmss")
                };
            }
            else
            {
                if (model.pound_type == "预置皮")
                {
                    data = new
                    {
                        stationId = model.stationid,
                        stationName = model.stationname,
                        SerialNumber = model.serial_number,
                        CarNo = model.car_number,
                        WeightType = "抓拍",
                        WeightUnit = model.unit1,
                        TareWeight = model.tare_weight,//皮重
                        WeighingTime = model.tare_weight_time//称重完成时间
                    };
                }
                else
                {
                    data = new
                    {
                        stationId = model.stationid,
                        stationName = model.stationname,
                        SerialNumber = model.serial_number,
                        CarNo = model.car_number,
                        WeightType = "下单",
                        WeightUnit = model.unit1,
                        GrossWeight = model.gross_weight,//毛重
                        TareWeight = model.tare_weight,//皮重
                        NetWeight = model.net_weight,//净重
                        WeighingTime = model.weighing_time//称重完成时间
                    };
                }
            }

            var inter = TestApiUrl + DataUploadApi;

            var dataJson = Json.ToJson(data, "yyyyMMddHHmmss");

            var response = HttpHelper.PostText(inter, dataJson, "application/json");
            TimeoutMessageBox.Show("发送成功！返回结果\n" + response);
            if (model.pound_type == "预置皮")
            {
                UpdateVehicleTareInfo(sn);
            }
        }

        /// <summary>
        /// 根据数据更新除皮车辆
        /// </summary>
        /// <param name="sn"></param>
        public void UpdateVehicleTareInfo(string sn)
        {
            // Precondition: sn must match an existing record, since pound_type is read directly
            // from the lookup result; any pound_type other than 预置皮 just traces and returns.
            var weightRecord = WeighingRecord.GetModelByNo(sn);
            if (weightRecord.pound_type != "预置皮")
            {
                TraceLog($"不是预置皮，不更新除皮车辆列表 {weightRecord.serial_number} - {weightRecord.car_number}");
                return;
            }

            // Entries are keyed by car_number; an existing entry has only Field9 overwritten with
            // the tare's ToString text and is saved under its own ID, keeping its other fields.
            var presetInfoEntity = PresetInfo10BLL.Instance.GetByCar(weightRecord.car_number);
            if (presetInfoEntity != null)
            {
                presetInfoEntity.Field9 = weightRecord.tare_weight.ToString();
                PresetInfo10BLL.Instance.Save(presetInfoEntity, presetInfoEntity.ID);
                TraceLog(string.Format("更新除皮车辆($2:{0},$9:{1})", weightRecord.car_number, weightRecord.tare_weight));
            }
            else
            {
                // A new entry puts car_number in both Field1 and Field2 and the tare text in
                // Field9, and Save is called without an ID.
                presetInfoEntity = new PresetInfo10Entity
                {
                    Field1 = weightRecord.car_number,
                    Field2 = weightRecord.car_number,
                    Field9 = weightRecord.tare_weight.ToString(),
                };
                PresetInfo10BLL.Instance.Save(presetInfoEntity);
                TraceLog(string.Format("添加除皮车辆($2:{0},$9:{1})", weightRecord.car_number, weightRecord.tare_weight));
            }
        }
    }
}
