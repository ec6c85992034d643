/*
 * Uploads weighing tickets to a configured HTTP endpoint and sets up the ticket screen's fields
 * for this customization. ReUpload is the entry point. When an upload address is set, it may first
 * clear failed upload flags, then fetches serial numbers from the weighing data layer and passes
 * each one to UploadData. UploadData loads the record, maps it to an EVROBEXWeighInfo, posts it,
 * and writes the outcome back as an upload flag. The single shared instance holds the address,
 * which the options form edits and saves.
 */
using System;
using System.Collections.Generic;
using Weighing;
using Weighing.BLL;

using Weighing.Entity;

namespace Customize.DalbeVo
{
    [CustomizeKey("DalbeVo", "caldeza")]
    public class DalbeVo : CustomizerBase
    {
        #region Instance

        /// <summary>
        /// Built once when the type is initialized; because the constructor is private, every
        /// caller, the options form included, shares this object and its ApiUploadWeight.
        /// </summary>
        static DalbeVo _instance = new DalbeVo();
        weight_informationBLL _weighBll = weight_informationBLL.Instance;


        private DalbeVo()
        {
            // Sets the base-class ReUploadEnable flag; separately, ReUpload below does no work
            // while ApiUploadWeight is blank.
            ReuploadEnable = true;
        }

        public static DalbeVo Instance
        {
            get { return _instance; }
        }

        #endregion
        /// <summary>
        /// Bound to the option key shown; the options form writes it and persists it through
        /// SaveDBOptions. A blank or whitespace value turns uploading off.
        /// </summary>
        [Option("EVROBEXApiUploadWeight")]
        public string ApiUploadWeight { get; set; }


        public override void ShowSettingDialog()
        {
            FormHelper.ActivateOrCreateForm<FrmDalbeVoOptions>();
        }


        /// <summary>
        /// 初始化界面字段定义
        /// </summary>
        /// <returns></returns>
        public int InitFieldDefinition()
        {
            // Twelve columns are made visible; the count SetDisplay returns is the method's
            // result, and the label renames below add nothing to it.
            var fields = new string[]
            {
                "car_number",           "variety",             "gross_weight",         "tare_weight",          "net_weight",
                "memo11",               "memo12",              "memo13",               "memo14",               "memo15", "memo16","memo17"
            };
            var affectRows = FieldDefinitionBLL.Instance.SetDisplay(fields);

            // Gives memo11 to memo17 display labels, matching how UploadData sends them: driver,
            // transport unit, goods source, region, disposal unit, device number and device ID.
            Dictionary<string, string> dicRename = new Dictionary<string, string>
            {
                {"memo11","司机"},
                {"memo12","运输单位"},
                {"memo13","货物来源"},
                {"memo14","区域"},
                {"memo15","处置单位名称"},
                {"memo16","设备编号"},
                {"memo17","设备ID"},
            };
            MultiLanguage.Instance.UpdateCustLang(dicRename);
            return affectRows;
        }

        public override void ReUpload()
        {
            if (!string.IsNullOrWhiteSpace(ApiUploadWeight))
            {
                // The reset of failed flags comes before the fetch, so any records it resets are
                // already reset when the serial numbers are queried.
                ResetUploadFlag();
                // 100 is passed to the query; the returned serial numbers are uploaded one after
                // another on the calling thread.
                var noList = _weighBll.GetZcUploadSerialNumbers(100);

                foreach (string serialNumber in noList)
                {
                    UploadData(serialNumber);
                }
            }

        }

        private void UploadData(string serialNumber)
        {
            var bll = weight_informationBLL.Instance;
            // A serial number with no record is skipped silently: no request, no flag change and
            // no log entry.
            var model = bll.GetModelByNo(serialNumber);
            if (model != null)
            {
                // A failure in mapping, posting or parsing before UpdateZCStatus lands in the
                // catch below, which logs it and leaves the upload flag unchanged.
                try
                {
                    // ToDecimal converts the stored weights. weighingClerk takes the gross
                    // weighman and falls back to the tare weighman only when that is null, not
                    // when it is empty.
                    var info = new EVROBEXWeighInfo()
                    {
                        serialNum = model.serial_number,
                        vehicleName = model.car_number,
                        cardNum = model.card_id,
                        goodsName = model.variety,
                        grossWeight = model.gross_weight.ToDecimal(),
                        tareWeight = model.tare_weight.ToDecimal(),
                        netWeight = model.net_weight.ToDecimal(),
                        enterTime = model.first_weighing_time,
                        leaveTime = model.second_weighing_time,
                        weighingClerk = model.gross_weighman ?? model.tare_weighman,
                        driverName = model.memo11,


                        transUnit = model.memo12,
                        goodsSource = model.memo13,
                        region = model.memo14,
                        disposalUnit = model.memo15,
                        deviceNum = model.memo16,
                        deviceID = model.memo17,

                    };


                    var objInfo = info.ToObjectDictionary();
                    // The single record is wrapped in a list, so the serialized body holds one
                    // element rather than a bare object.
                    var obj = new List<Dictionary<string, object>> { objInfo };

                    var strReq = obj.SerializeObject();
                    var strResp = HttpHelper.PostText(ApiUploadWeight, strReq);
                    var respObj = strResp.DeserializeObject<EVROBEXResponse>();

                    LogHelper.Trace($"[{this.CustomizerKey}]上传磅单,请求:{strReq},响应:{strResp}");
                    // A null result from DeserializeObject counts as failure, giving flag 2.
                    var success = respObj?.success ?? false;
                    // 上传标志：0-未上传 1-成功 2-失败
                    var flag = success ? 1 : 2;
                    // The result of the write-back is only logged; a zero row count changes
                    // nothing else.
                    var updated = bll.UpdateZCStatus(serialNumber, flag) > 0;

                    string successText = success ? "成功" : "失败";
                    string updatedText = updated ? "成功" : "失败";
                    LogHelper.Trace($"[{this.CustomizerKey}]上传磅单[{serialNumber}]{successText},更新上传标志[{flag}]{updatedText}");
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"[{this.CustomizerKey}]上传数据出错:{ex.Message}");
                }
            }
        }

        /// <summary>
        /// 重设上传失败的标志
        /// </summary>
        private void ResetUploadFlag()
        {
            // Throttles the reset. With the last reset at minute 0, a call at minute 5 skips it
            // and a call at minute 11 runs it. The timestamp is stored before the reset call, so a
            // failing reset still waits another ten minutes.
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                LastReUploadTime = DateTime.Now;
                int count = _weighBll.ResetErrorZcUploadState();
                LogHelper.Trace($"重置了{count}条上传失败的上传标志为0");
            }
        }
        #region 数据结构定义 and 赋值
        /// <summary>
        /// Request payload filled from one weighing record in UploadData; memo11 to memo17 feed its
        /// optional text fields.
        /// </summary>
        public class EVROBEXWeighInfo
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string vehicleName { get; set; }
            /// <summary>
            /// 二维码(刷卡类型,如无可写二维码内容)
            /// </summary>
            public string cardNum { get; set; }
            /// <summary>
            /// 司机(没有可以不传)
            /// </summary>
            public string driverName { get; set; }
            /// <summary>
            /// 物料
            /// </summary>
            public string goodsName { get; set; }
            /// <summary>
            /// 运输单位(没有可以不传)
            /// </summary>
            public string transUnit { get; set; }
            /// <summary>
            /// 货物来源(没有可以不传)
            /// </summary>
            public string goodsSource { get; set; }
            /// <summary>
            /// 区域(没有可以不传)
            /// </summary>
            public string region { get; set; }
            /// <summary>
            ///  (单位kg)
            /// </summary>
            public decimal grossWeight { get; set; }
            /// <summary>
            /// (单位kg)
            /// </summary>
            public decimal tareWeight { get; set; }
            /// <summary>
            ///  (单位kg)
            /// </summary>
            public decimal netWeight { get; set; }
            /// <summary>
            /// （对应车辆进厂）
            /// </summary>
            public string enterTime { get; set; }
            /// <summary>
            /// 对应车辆离厂
            /// </summary>
            public string leaveTime { get; set; }
            /// <summary>
            /// 司磅员
            /// </summary>
            public string weighingClerk { get; set; }
            /// <summary>
            /// 处置单位名称(可以不传)
            /// </summary>
            public string disposalUnit { get; set; }
            /// <summary>
            /// (这辆车过磅之后服务端返回的流水号)
            /// </summary>
            public string serialNum { get; set; }
            /// <summary>
            /// （机器编号）
            /// </summary>
            public string deviceNum { get; set; }
            /// <summary>
            /// （机器名称）
            /// </summary>
            public string deviceID { get; set; }
        }

        /// <summary>
        /// Of these fields, UploadData reads only success to choose the upload flag.
        /// </summary>
        public class EVROBEXResponse
        {
            //code不为空代表请求出现异常
            public int? code { get; set; }
            //success返回true则代表上传成功
            public bool success { get; set; }
            public int tipType { get; set; }
            public string stackTrace { get; set; }
        }
        #endregion
    }
}
