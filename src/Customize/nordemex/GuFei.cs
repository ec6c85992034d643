/*
 * Adds checks and a platform upload around weighing of card-identified vehicles.
 * ProcessAfterNewCard looks the card up in preset table 10 and fills memo20 to memo22 of the
 * order. BeforeSavingInProcess then strips upload_state, requires a type from the card read, and
 * for type 12 demands the notice fields on the first weigh and a weight limit chosen from specs on
 * later weighs. After saving, UploadWeightInfo reads the record back, posts its net weight in
 * tonnes and records the outcome in upload_state and uploadzcState. ReUpload resets failed states
 * at most every five minutes and retries up to 100 records with both states unset.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.nordemex
{
    [CustomizeKey("0B133DC7-7CFD-423C-B800-6B7E2CE6D418", "nordemex")]
    public class GuFei : CustomizerBase
    {
        readonly weight_informationBLL _weightInformationBLL = weight_informationBLL.Instance;

        public static readonly GuFei Instance = new GuFei();

        /// <summary>
        /// Leading and trailing slashes are trimmed before ApiSolcCheckWeight is appended; a blank
        /// value stops every upload post.
        /// </summary>
        [Option("BELDETOApiDomain")]
        public string ApiDomain { get; set; } = "";

        [Option("BELDETOApiSolcCheckWeight")]
        public string ApiSolcCheckWeight { get; set; } = "";
        /// <summary>
        /// Sent as code in each check record.
        /// </summary>
        [Option("BELDETOAuthCode")]
        public string AuthCode { get; set; } = "";
        /// <summary>
        /// Sent as id in each check record; it has no default and stays null until configured.
        /// </summary>
        [Option("BELDETOBridgeId")]
        public string WeighbridgeId { get; set; }
        /// <summary>
        /// Each pending serial number is uploaded in turn; UploadWeightInfo catches and logs its
        /// own exceptions, so one failing record does not stop the loop.
        /// </summary>
        public override void ReUpload()
        {
            ResetErrorUploadState();
            IEnumerable<string> serialNumbers = GetCanReUploadSerialNumbers();
            foreach (var sn in serialNumbers)
            {
                UploadWeightInfo(sn);
            }
        }
        //定义静态变量证件类型
        static string _cartype;
        // The memo20 code of the kept vehicle type: 12→02, 105→04, 106→05, anything else→99.
        static string CarTypeCode => _cartype == "12" ? "02" : _cartype == "105" ? "04" : _cartype == "106" ? "05" : "99";
        /// <summary>
        /// Card lookup table: Field1 is matched against the card ID, Field2 is the number
        /// announced, and Field16 and Field17 become memo21 and memo22.
        /// </summary>
        PresetInfo<PresetInfo10Entity> presetInfo10 = new PresetInfo<PresetInfo10Entity>();

        /// <summary>
        /// Manual weighs return null before any check; every other path returns a response with
        /// Cancel set, and each cancelling path fills the notify, voice and LED messages.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var dic = args.DataDic;
            CustomizeResponse result = new CustomizeResponse();
            if (dic != null && dic.Count() > 0)
            {
                // upload_state is removed from caller data so that only the upload code below sets
                // it; each removal is traced.
                foreach (var key in new string[] { "upload_state" })
                {
                    if (dic.ContainsKey(key))
                    {
                        dic.Remove(key);
                        TraceLog($"{key}进行系统控制,不可传入，已被{CustomizerName}删除！");
                    }
                }
            }
            //手动称重不校验
            if (args.IsManualWeigh)
            {
                return null;
            }
            bool isFirst = args.IsFirstWeigh;
            if (dic.ContainsKey("type"))
            {
                // _cartype is static, so this value is shared by all callers and is what
                // ProcessAfterNewCard maps on the next card read.
                _cartype = dic["type"].ToString();
                // The card read ran before this save and filled memo20 from the previous
                // vehicle's type, so memo20 takes the code of this vehicle's own type here.
                if (dic.ContainsKey("memo20"))
                {
                    dic["memo20"] = CarTypeCode;
                }
                //车辆入厂
                if (dic["type"].ToString() == "12")
                {
                    // On a type 12 first weigh only non-empty memo21 and memo22, filled from the
                    // card's preset, let the save go on; the weight limit applies only to later
                    // weighs.
                    if (isFirst)
                    {
                        //验证是否有通知单
                        if (dic.ContainsKey("memo21") || dic.ContainsKey("memo22"))
                        {
                            if (!dic["memo21"].IsEmpty() && !dic["memo22"].IsEmpty())
                            {
                                result.Cancel = false;
                                return result;
                            }
                        }
                        result.Cancel = true;
                        result.NotifyMessage = $"车辆未匹配送货通知单！";
                        result.VoiceMessage = $"车辆未匹配送货通知单！";
                        result.LEDMessage = "未匹配送货通知单！";
                        return result;
                    }
                    string cartype = "";
                    if (dic.ContainsKey("unit1"))
                    {
                        // unit1 of "t" selects limits in tonnes; any other value, or no unit1 key,
                        // selects kilograms.
                        cartype = dic["unit1"].ToString();
                    }
                    decimal weight = dic["gross_weight"].ToDecimal();
                    //总重量的设定值，应从平台获取该车辆类型的额定重量，
                    decimal doWeigh = 1000000;
                    //处理单位的问题，所有单位重量的情况多有超载的限制值设置为吨
                    if (dic.ContainsKey("specs"))
                    {
                        // specs is matched by substring in this order, e.g. text containing 中型
                        // gives 25 with unit t or 25000 otherwise; text matching none keeps
                        // 1000000.
                        string specs = dic["specs"].ToString();
                        if (specs.Contains("轻型"))
                        {
                            doWeigh = (cartype == "t" ? 18 : 18000);
                        }
                        else if (specs.Contains("中型"))
                        {
                            doWeigh = (cartype == "t" ? 25 : 25000);
                        }
                        else if (specs.Contains("重型"))
                        {
                            doWeigh = (cartype == "t" ? 31 : 31000);
                        }
                        else if (specs.Contains("450型进料车"))
                        {
                            doWeigh = (cartype == "t" ? 43 : 43000);
                        }
                        else if (specs.Contains("600型进料车"))
                        {
                            doWeigh = (cartype == "t" ? 49 : 49000);
                        }
                    }
                    else
                    {
                        // A missing specs key cancels the save instead of using the default limit.
                        result.Cancel = true;
                        result.NotifyMessage = $"车辆{dic["car_number"]}未查找到对应的车辆类型，请重试！";
                        result.VoiceMessage = $"车辆{dic["car_number"]}未查找到对应的车辆类型，请重试！";
                        result.LEDMessage = $"车辆{dic["car_number"]}未查找到对应的车辆类型，请重试！";
                        return result;
                    }
                    // e.g. 重型 in kilograms with gross 32000 exceeds 31000, so the save is
                    // cancelled and OpenGate is also set.
                    if (weight > doWeigh)
                    {
                        result.Cancel = true;
                        result.NotifyMessage = $"{dic["car_number"]}，车辆已超重，请勿过磅！";
                        result.VoiceMessage = $"{dic["car_number"]}，车辆已超重，请勿过磅！";
                        result.LEDMessage = $"{dic["car_number"]}，车辆已超重，请勿过磅！";
                        result.OpenGate = true;
                        return result;
                    }
                }
            }
            else
            {
                // Clearing _cartype makes CarTypeCode give 99 until a later save supplies a type.
                _cartype = string.Empty;
                result.Cancel = true;
                result.NotifyMessage = "请先刷卡";
                result.VoiceMessage = "请先刷卡";
                result.LEDMessage = "请先刷卡，获取车辆信息";
                return result;
            }
            result.Cancel = false;
            return result;
        }

        /// <summary>
        /// Uploads right after each save; a blank serial number skips it, and the upload result is
        /// not passed back.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                UploadWeightInfo(serialNumber);
            }
            return null;
        }

        /// <summary>
        /// 上传称重信息
        /// </summary>
        /// <param name="sn">流水号</param>
        public bool UploadWeightInfo(string sn)
        {
            // Stays false unless the platform answers with code 200; ReUpload ignores this return
            // value.
            bool result = false;

            weight_informationEntity weightInfo;
            try
            {
                if (!string.IsNullOrWhiteSpace(sn))
                {
                    // A missing record gives null and falls to the else branch, so it is marked
                    // 不需要上传 as well.
                    weightInfo = _weightInformationBLL.GetModelByNo(sn);
                    // Only records with memo21 "1" and a positive net weight are reported; others
                    // get 不需要上传, so the re-upload query stops picking them up.
                    if (weightInfo?.memo21 == "1" && weightInfo != null && weightInfo.net_weight > 0)//不存入平台，需要自己存入系统数据
                    {
                        // memo20 holds either the vehicle-type code set at save or the print
                        // count. A record that has already been printed is marked as uploaded and is not sent again.
                        if (weightInfo.memo20.ToInt32() == 0 || new[] { "02", "04", "05", "99" }.Contains(weightInfo.memo20))
                        {
                            //称重单打印次数（memo20）等于0时，才能上报地磅平台数据
                            var uploadData = new Dictionary<string, object>{
                                { "weigh_no",weightInfo.serial_number},
                                { "car_no",weightInfo.car_number},
                                { "weigh_type",weightInfo.memo21},
                                { "gross_weight",weightInfo.gross_weight},
                                { "tare_weight",weightInfo.tare_weight},
                                { "net_weight",weightInfo.net_weight},
                                { "weigh_time",weightInfo.weighing_time}
                            };
                            // uploadData is only logged; the request actually posted is built from
                            // BELDETOCheckData below.
                            TraceLog("地磅返回数据：" + uploadData.SerializeObject(false, "TIME"));
                            {
                                // grossWeight is filled from net_weight, not gross_weight, and
                                // checkTime passes weighing_time as stored.
                                BELDETOCheckData cd = new BELDETOCheckData()
                                {
                                    id = WeighbridgeId,
                                    carNo = weightInfo.car_number,
                                    grossWeight = weightInfo.net_weight,
                                    checkTime = weightInfo.weighing_time,
                                    code = AuthCode,
                                };
                                // Any unit other than "t" in any letter case, including null, is
                                // read as kilograms and divided by 1000, e.g. 25340 becomes
                                // 25.340.
                                if (weightInfo.unit1?.ToLower() != "t")
                                {
                                    //以这个标识为准
                                    cd.grossWeight = weightInfo.net_weight * 0.001m;
                                }
                                BELDETOWeight dg = new BELDETOWeight()
                                {
                                    checkData = cd
                                };

                                // UploadWeight gives null when ApiDomain is blank or the post
                                // throws, which lands in the no-reply branch below.
                                var resString = UploadWeight(dg);
                                if (!string.IsNullOrWhiteSpace(resString))
                                {
                                    var res = resString.DeserializeObject<BELDETOResponse>(false);
                                    // A reply that parses to null, or any code other than 200, is
                                    // treated as a rejection.
                                    result = res?.code == 200;
                                    if (result)
                                    {
                                        _ = SetSnUploadState(sn, 1);
                                        // State 1 means accepted, 3 means rejected by the
                                        // platform, and 2 means no reply at all (only
                                        // uploadzcState is set for that case).
                                        SetZcUploadState(sn, (ThirdUploadState)1);
                                    }
                                    else
                                    {
                                        //检查状态有错误！
                                        _ = SetSnUploadState(sn, 3);
                                        SetZcUploadState(sn, (ThirdUploadState)3);
                                    }
                                }
                                else
                                {
                                    SetZcUploadState(sn, (ThirdUploadState)2);
                                }
                                string successMsg = result ? "成功" : "失败";
                                TraceLog($"{sn},上传平台{successMsg}");
                            }
                        }
                        else
                        {
                            //二次打印就上传成功过了！
                            SetZcUploadState(sn, (ThirdUploadState)1);//二次打印上传成功！
                        }
                    }
                    else
                    {
                        SetZcUploadState(sn, ThirdUploadState.不需要上传);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from the lookup, post handling or state updates are logged here, and
                // result is returned as it stood when the exception was thrown.
                ErrorLog($"调用东莞固废上传数据异常：" + ex.Message + "，" + sn);
            }
            return result;
        }


        /// <summary>
        /// Builds the URL from the trimmed ApiDomain plus ApiSolcCheckWeight as is, e.g. "domain/"
        /// and "/path" give "domain/path". Returns null when ApiDomain is blank, weight is null or
        /// the post throws; exceptions are logged with the body.
        /// </summary>
        public string UploadWeight(BELDETOWeight weight)
        {
            string resText = null;
            string postText = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(ApiDomain) && weight != null)
                {
                    string postTextUrl = ApiDomain.Trim('/') + ApiSolcCheckWeight;
                    postText = weight.SerializeObject(false, "TIME");
                    resText = HttpHelper.PostText(postTextUrl, postText, "application/json");
                    TraceLog($"调用东莞固废上传数据完成，参数：{postText}，结果：{resText}");
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"调用东莞固废上传数据异常：{ex.Message}，{postText}");
            }
            return resText;
        }

        /// <summary>
        /// Writes upload_state as text and returns the UpdateField result, which every caller here
        /// discards.
        /// </summary>
        private int SetSnUploadState(string sn, int uploadState)
        {
            return _weightInformationBLL.UpdateField(sn, "upload_state", uploadState.ToString());
        }

        /// <summary>
        /// The reset runs only when more than 300 seconds have passed since LastReUploadTime, which
        /// is moved forward first, so most ReUpload calls skip it.
        /// </summary>
        private void ResetErrorUploadState()
        {
            if ((DateTime.Now - LastReUploadTime).TotalSeconds > 300)
            {
                LastReUploadTime = DateTime.Now;
                _weightInformationBLL.ResetErrorZcUploadState();
            }
        }

        IEnumerable<string> GetCanReUploadSerialNumbers()
        {
            int top = 100;
            // Picks the 100 newest records with neither upload state set (null or 0); a record
            // with no reply is picked again once its uploadzcState 2 is reset to 0. The TOP and
            // LIMIT helpers cover the SQL dialects.
            var sql = $"SELECT {_weightInformationBLL.TOP(top)} serial_number FROM {_weightInformationBLL.TableName} WHERE {_weightInformationBLL.IsNull}(upload_state,0)=0 and {_weightInformationBLL.IsNull}(uploadzcState,0)=0 ORDER BY serial_number DESC {_weightInformationBLL.LIMIT(top)}";
            // Returns only the serial_number column of the matching rows.
            return _weightInformationBLL.Dapper.Query<string>(sql);
        }

        /// <summary>
        /// Never cancels: an unknown card only gets a warning, and since this path writes no memo21
        /// or memo22, a type 12 first weigh is then blocked when saving.
        /// </summary>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            //type=12车辆入厂
            CustomizePlateResponse result = new CustomizePlateResponse();
            PresetInfo10Entity presetInfo10Entity = presetInfo10.Get(x => x.Field1 == cardId);
            if (presetInfo10Entity != null)
            {
                // CardId is recorded only for a matched card.
                CurrentCarInfo.CardId = cardId;
                var number = presetInfo10Entity.Field2;
                var tip = "请过磅";
                // Maps the vehicle type kept from the last BeforeSaving call. That call was the
                // previous vehicle's, so BeforeSavingInProcess sets memo20 again from this
                // vehicle's own type.
                OrderInfo["memo20"] = CarTypeCode;
                // These are the notice fields required on a first weigh; memo21 "1" later also
                // selects the record for upload.
                OrderInfo["memo21"] = presetInfo10Entity.Field16;
                OrderInfo["memo22"] = presetInfo10Entity.Field17;
                result.Cancel = false;
                result.LEDMessage = $"{number}，{tip}";
                result.VoiceMessage = $"{number}，{tip}";
                result.NotifyMessage = $"{number}，{tip}";
                return result;
            }
            result.Cancel = false;
            result.LEDMessage = $"{cardId} 车辆无预约！";
            result.VoiceMessage = $"{cardId}～未匹配送货信息！";
            result.NotifyMessage = $"{cardId}～未匹配送货信息！";
            return result;
        }
        #region 东莞固废的json格式

        /// <summary>
        /// Body of each check; BELDETOWeight wraps one of these as checkData, and the lower-case
        /// names are the JSON field names sent.
        /// </summary>
        public class BELDETOCheckData
        {
            public string id { get; set; }

            public string carNo { get; set; }

            public string checkTime { get; set; }

            /// <summary>
            /// Null when the record's net_weight is null.
            /// </summary>
            public decimal? grossWeight { get; set; }

            public string code { get; set; }
        }

        /// <summary>
        /// Non-generic reply with untyped data; only code is read by the upload.
        /// </summary>
        public class BELDETOResponse : BELDETOResponse<object>
        {
        }
        public class BELDETOResponse<T>
        {

            public int code { get; set; }
            public string msg { get; set; }
            public T data { get; set; }
        }
        public class BELDETOWeight
        {
            public BELDETOCheckData checkData { get; set; }
        }
        #endregion
    }
}
