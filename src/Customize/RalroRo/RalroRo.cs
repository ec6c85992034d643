/*
 * Pushes weighing records to an HTTP API as JSON. ReUpload, at most once every ten minutes, resets
 * error-count state, then fetches up to 100 serial numbers and runs each through UploadWeightData.
 * That method loads the record, calls UploadPushWeighBill and writes a Success or Failed upload
 * status. A push needs a bearer token, which CanGetToken takes from the shared token field or
 * renews through GetToken. The nested classes describe the request and reply JSON shapes.
 */
using System;
using System.Collections.Generic;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.RalroRo
{
    [CustomizeKeyAttribute("0A654B73-AA0F-4F7E-B639-13F0DAA64C39", "calrorio")]
    public class RalroRo : CustomizerBase
    {
        #region 单例

        /// <summary>
        /// Every instance, including the static one, starts with ReuploadEnable set to true.
        /// </summary>
        public RalroRo()
        {
            this.ReuploadEnable = true;
        }

        /// <summary>
        /// Built once at type initialisation; Instanse always returns this object, so options,
        /// token cache and reset timer are shared by every caller that uses it.
        /// </summary>
        private static RalroRo _instanse = new RalroRo(); // 确保线程安全

        public static RalroRo Instanse
        {
            get { return _instanse; }
        }


        #endregion


        #region 配置项

        #region 配置项 --  Api 地址

        /// <summary>
        /// Request URLs are formed by plain concatenation of ApiDomain and an endpoint option with
        /// no separator added, so domain "A/" plus endpoint "b" yields "A/b", while "A" plus "b"
        /// yields "Ab".
        /// </summary>
        [Option("BRISALINApiDomain") ]
        public string ApiDomain { get; set; }

        [Option("BRISALINApiGetToken")]
        public string ApiGetToken { get; set; }


        [Option("BRISALINApiPushWeighBill")]
        public string ApiPushWeighBill { get; set; }

        #endregion

        #region 配置项 - 用户名密码
        [Option("BRISALINUser")]
        public string User { get; set; }

        /// <summary>
        /// GetToken replaces this property with the KDCrypto.KDDecode result whenever that result
        /// is non-null, so after the first token request it holds the decoded value.
        /// </summary>
        [Option("BRISALINPwd")]
        public string Pwd { get; set; }

        #endregion


        #region 配置项 - 系统名 SrcSystem
        /// <summary>
        /// Copied into src_system of every pushed bill.
        /// </summary>
        [Option("SrcSystem")]
        public string SrcSystem { get; set; }


        #endregion

        /// <summary>
        /// Assigned over the PushWeighBill default on every push, so the class default never
        /// reaches the request, even when this option is null.
        /// </summary>
        [Option("invOrgId")]
        public string invOrgId { get; set; }

        #endregion


        readonly weight_informationBLL weight_informationBLL = weight_informationBLL.Instance;

        /// <summary>
        /// Starts at construction time, so the first error-count reset happens only once ten
        /// minutes have passed after construction.
        /// </summary>
        DateTime _lastResetTime = DateTime.Now;

        /// <summary>
        /// A fresh Token has a null Code, so the first CanGetToken call always requests a token.
        /// </summary>
        Token token = new Token();

        #region 处理补传逻辑
        /// <summary>
        /// The reset runs before the fetch. A null list does nothing. Each serial number is handled
        /// in its own try, so an exception from one record is logged and the loop continues with
        /// the next.
        /// </summary>
        public override void ReUpload()
        {
            ResetOverCountState();

            // 获取最近100条补传失败的数据
            var serialnumbers = weight_informationBLL.GetZcUploadSerialNumbers(100, true, false);

            if (serialnumbers != null)
            {
                foreach (var item in serialnumbers)
                {
                    try
                    {
                        // 进行补传
                        this.UploadWeightData(item);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("处理电子秤订单【" + item + "】出现异常：" + ex.Message);
                    }
                }
            }
        }

        #endregion


        #region 获取Token


        /// <summary>
        /// Returns null when either URL part is blank, when the reply doesn't parse, or on any
        /// exception. A parsed reply with no Data throws inside the try, so it is also logged and
        /// yields null.
        /// </summary>
        public string GetToken()
        {
            string rstr = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(this.ApiDomain) && !string.IsNullOrWhiteSpace(this.ApiGetToken))
                {
                    // Pwd is overwritten, so later calls pass the already-decoded value to
                    // KDDecode again; the stored value is kept only when KDDecode returns null.
                    Pwd = KDCrypto.KDDecode(Pwd) ?? Pwd;
                    string url = this.ApiDomain + this.ApiGetToken;
                    // The request body is a JSON object with "username" and "password" keys.
                    var dic = new Dictionary<string, string>
                    {
                        { "username", User},
                        { "password", Pwd},
                    };

                    var data = JsonExt.SerializeObject(dic, false);
                    var responsestr = HttpHelper.PostText(url, data);

                    var resp = responsestr.DeserializeObject<Response>();
                    // Logs the reply's Message when it parsed, otherwise the raw reply text.
                    LogHelper.Customize($"客户化接口【{base.CustomizerKey}】获取TOKEN返回：" + (resp == null ? responsestr : resp.Message));

                    if (resp != null)
                    {
                        rstr = resp.Data.Token;
                        // ExpireTime is set before Code. If the token string differs from the
                        // cached one, the Code setter then resets ExpireTime to now plus 29
                        // minutes, so the server's Expired value is kept only when the same token
                        // comes back.
                        token.ExpireTime = resp.Data.Expired;
                        token.Code = resp.Data.Token;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"客户化接口【{base.CustomizerKey}】获取TOKEN出现异常：" + ex.Message);
            }
            return rstr;
        }


        #endregion

        #region 推送接口
        /// <summary>
        /// 推送过磅数据
        /// </summary>
        /// <param name="wi"></param>
        public bool UploadPushWeighBill(weight_informationEntity wi)
        {
            // Returns true only when both URL parts are set, a token is available, and the reply
            // parses with IsError false. Any other outcome, including a caught exception, returns
            // false.
            bool success = false;
            try
            {
                // CanGetToken comes last, so no token request is made while either URL part is
                // blank.
                if (!string.IsNullOrWhiteSpace(this.ApiDomain) && !string.IsNullOrWhiteSpace(this.ApiPushWeighBill) && CanGetToken())
                {
                    LogHelper.Customize(wi.serial_number + "开始推送");
                    string url = this.ApiDomain + this.ApiPushWeighBill;

                    var sendobj = new PushWeighBill();
                    sendobj.serialNo = wi.serial_number;
                    sendobj.invOrgId = invOrgId;
                    sendobj.weightType = wi.pound_type;
                    // A missing nullable weight is sent as null; a present one is sent as its
                    // ToString text.
                    sendobj.grossWeight = wi.gross_weight?.ToString();
                    sendobj.tareWeight = wi.tare_weight?.ToString(); ;
                    sendobj.netWeight = wi.net_weight?.ToString(); ;
                    sendobj.actualWeight = wi.actual_weight?.ToString(); ;
                    sendobj.plateNo = wi.car_number;
                    sendobj.transportUnit = wi.memo2;
                    sendobj.forwardingUnit = wi.consigner;
                    sendobj.consigneeUnit = wi.consignee;
                    sendobj.grossMan = wi.gross_weighman;
                    sendobj.tareMan = wi.tare_weighman;
                    sendobj.grossTime = wi.gross_weight_time;
                    sendobj.tareTime = wi.tare_weight_time;
                    sendobj.firstTime = wi.first_weighing_time;
                    sendobj.secondTime = wi.second_weighing_time;
                    sendobj.updateTime = wi.update_time;
                    sendobj.printNum = wi.times_of_prints?.ToString();
                    sendobj.isCancle = "0";
                    // Only an exact match of this status text sends "1"; every other status keeps
                    // the "0" set above.
                    if (wi.data_status == "取消称重")
                    {
                        sendobj.isCancle = "1";
                    }
                    sendobj.remark = wi.remarks;
                    sendobj.goodsName = wi.variety;
                    sendobj.goodsSpec = wi.specification;
                    sendobj.weightUnit = wi.unit1;
                    sendobj.src_system = this.SrcSystem;


                    var sendjson = sendobj.SerializeObject(false);


                    LogHelper.Customize("推送磅单" + wi.serial_number + "---" + sendjson);
                    var headers = new Dictionary<string, string>();
                    // CanGetToken returned true just before, so token.Code is non-blank here.
                    headers["Authorization"] = "Bearer " + token.Code;
                    var resp = HttpHelper.PostText(url, sendjson, headers: headers);
                    LogHelper.Customize("推送磅单" + wi.serial_number + "返回" + resp);


                    var respmodel = resp.DeserializeObject<RalroRo.Response>();
                    // A reply that doesn't parse gives null, which leaves success false, the same
                    // as IsError true.
                    if (respmodel != null && respmodel.IsError == false)
                    {
                        success = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("客户化接接口GZMD推送磅单(" + wi.serial_number + ")出现异常：" + ex.Message);
            }

            return success;


        }

        #endregion


        #region 推送磅单 重传

        /// <summary>
        /// 推送磅单
        /// </summary>
        /// <param name="sn"></param>
        public void UploadWeightData(string sn)
        {

            // The record is looked up by serial number, and an upload status is written after
            // every attempt, whether the push succeeded or failed.
            weight_informationEntity wie = weight_informationBLL.Get(x => x.serial_number == sn);
            if (UploadPushWeighBill(wie))
            {
                weight_informationBLL.UpdateZCStatus(sn, (int)UploadResponseType.Success);
                LogHelper.Customize("补传推送成功：单号" + sn);

            }
            else
            {
                weight_informationBLL.UpdateZCStatus(sn, (int)UploadResponseType.Failed);
                LogHelper.Customize("客户化接接口GZMD推送磅单(" + sn + ")补传推送失败");
            }


        }

        /// <summary>
        /// 超过10分钟重置错误次数状态
        /// </summary>
        private void ResetOverCountState()
        {
            // Strictly more than ten minutes must pass: with the last reset at minute 0, a call at
            // minute 9 does nothing, while a call at minute 11 resets and moves the mark to minute
            // 11.
            if (DateTime.Now > _lastResetTime.AddMinutes(10))
            {
                var num = weight_informationBLL.ResetErrorZcUploadState();
                _lastResetTime = DateTime.Now;

                LogHelper.Trace(string.Format("重置错误次数状态为{0}条", num));
            }
        }


        #endregion

        /// <summary>
        /// 判断是否可以可以获取Token
        /// </summary>
        /// <returns></returns>
        private bool CanGetToken()
        {
            // A cached token is reused while Code is non-blank and ExpireTime is still ahead.
            var rblean = false;
            if (string.IsNullOrWhiteSpace(token.Code) || token.ExpireTime < DateTime.Now)
            {
                // A failed fetch stores null in Code, which returns false here and leaves Code
                // blank, so the next call tries again.
                token.Code = GetToken();
                rblean = !string.IsNullOrWhiteSpace(token.Code);
            }
            else
            {
                rblean = true;
            }

            return rblean;
        }


        #region Model用到的

        /// <summary>
        /// 推送称重单
        /// </summary>
        public class PushWeighBill
        {
            /// <summary>
            /// 上传系统的业务流水号
            /// </summary>
            public string serialNo { get; set; } = null; //  required

            /// <summary>
            /// 法人实体id，32位字符串，字母数字组成
            /// </summary>
            public string invOrgId { get; set; } = "flaser";

            /// <summary>
            /// 磅单类型 预2004/普2002/无人值守1999
            /// </summary>
            public string weightType { get; set; } = null;

            /// <summary>
            /// 毛重重量
            /// </summary>
            public string grossWeight { get; set; } = null;

            /// <summary>
            /// 皮重重量
            /// </summary>
            public string tareWeight { get; set; } = null;//, example: 100.000
                                                          /// <summary>
                                                          /// 净重重量 
                                                          /// </summary>
            public string netWeight { get; set; } = null;//, example: 100.000

            /// <summary>
            /// 实重重量
            /// </summary>
            public string actualWeight { get; set; } = null;//, example: 100.000


            /// <summary>
            /// 车牌号码
            /// </summary>
            public string plateNo { get; set; } = null;


            /// <summary>
            /// 运输单位
            /// </summary>
            public string transportUnit { get; set; } = null;




            /// <summary>
            /// 发货单位
            /// </summary>
            public string forwardingUnit { get; set; } = null;


            /// <summary>
            /// 收货单位
            /// </summary>
            public string consigneeUnit { get; set; } = null;




            /// <summary>
            /// 毛重过磅称重人
            /// </summary>
            public string grossMan { get; set; } = null;

            /// <summary>
            /// 皮重过磅称重人
            /// </summary>
            public string tareMan { get; set; } = null;


            /// <summary>
            /// 毛重过磅时间
            /// </summary>
            public string grossTime { get; set; }

            /// <summary>
            /// 皮重过磅时间
            /// </summary>
            public string tareTime { get; set; } = null;


            /// <summary>
            /// 第一次过磅时间
            /// </summary>
            public string firstTime { get; set; } = null;

            /// <summary>
            /// 第二次过磅时间
            /// </summary>
            public string secondTime { get; set; } = null;

            /// <summary>
            /// value 更新时间
            /// </summary>
            public string updateTime { get; set; } = null;


            /// <summary>
            /// 打印次数
            /// </summary>
            public string printNum { get; set; } = null;


            /// <summary>
            /// 是否取消称重 1取消 0正常流程
            /// </summary>
            public string isCancle { get; set; } = null;

            /// <summary>
            /// 备注
            /// </summary>
            public string remark { get; set; } = null;




            /// <summary>
            /// 货物名称
            /// </summary>
            public string goodsName { get; set; } = null;

            /// <summary>
            /// 货物规格
            /// </summary>
            public string goodsSpec { get; set; } = null;


            /// <summary>
            /// 重量单位append（不填则使用基础档案机构配置作为系统默认值）
            /// </summary>
            public string weightUnit { get; set; } = null;


            /// <summary>
            /// 调用方系统编码（用于标识接口调用来源）
            /// </summary>
            public string src_system { get; set; } = null;


        }

        /// <summary>
        /// 返回数据
        /// </summary>
        public class Response
        {
            /// <summary>
            /// 是否是错误
            /// </summary>
            public bool IsError { get; set; }

            /// <summary>
            /// 消息
            /// </summary>
            public string Message { get; set; }

            /// <summary>
            /// 代码(0正常)
            /// </summary>
            public int ErrorCode { get; set; }

            /// <summary>
            /// Holds the token payload for the token call; for a push reply only IsError is read.
            /// </summary>
            public ResponseArray Data { get; set; }
        }

        /// <summary>
        /// A single object, not a list. Expired and Token are read by GetToken; TokenType is not
        /// read here.
        /// </summary>
        public class ResponseArray
        {
            /// <summary>
            /// token过期时间
            /// </summary>
            public DateTime Expired { get; set; }

            /// <summary>
            /// token
            /// </summary>
            public string Token { get; set; }
            /// <summary>
            /// 类型
            /// </summary>
            public string TokenType { get; set; }
        }

        /// <summary>
        /// 令牌
        /// </summary>
        public class Token
        {
            /// <summary>
            /// Backing field compared by the Code setter so that only a changed value restarts the
            /// expiry window.
            /// </summary>
            private string _code;

            /// <summary>
            /// 当令牌更换的时候自动触发过期时间的更修
            /// </summary>
            /// <value>The code.</value>
            public string Code
            {
                get { return _code; }
                set
                {
                    // Assigning the same value again leaves ExpireTime untouched. A new value,
                    // null included, restarts a 29-minute window from now and overrides any
                    // ExpireTime set just before.
                    if (value != _code)
                    {
                        _code = value;
                        ExpireTime = DateTime.Now.AddMinutes(29);
                    }
                }
            }

            /// <summary>
            /// The initial expiry is 29 minutes after the Token is created, but the null Code still
            /// forces the first fetch.
            /// </summary>
            public DateTime ExpireTime { get; set; } = DateTime.Now.AddMinutes(29);
        }

        #endregion

    }
}
