/*
 * Builds signed JSON requests for an aggregate payment gateway, and looks up vehicle plans by
 * plate number with optional fuzzy matching. Each gateway method follows the same path: it fills a
 * JObject in a fixed property order and signs the JSON text plus a key with MD5. It then posts the
 * same JSON text through HttpHelper and passes the parsed reply to Verify, which unwraps it.
 * car_planBLL builds raw SQL per database type. GetSql supplies a WHERE clause that tolerates
 * zero, one or two wrong characters, and MatchCarNumber retries with a looser clause until a row
 * is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Newtonsoft.Json.Linq;
using SydaDor.Common;
using SydaDor.Entity;
using System.Data;
using FreeSql;
using HttpHelper = Weighing.BLL.Payment.PayHttpHelper;

namespace SydaDor.BLL
{
    /// <summary>
    /// Carries one weighing payment record as plain values; nothing here computes amount from price
    /// and weight, so the three are kept consistent only by whoever fills them.
    /// </summary>
    public class WeightPaymentDto
    {
        #region 属性

        /// <summary>
        /// 流水号
        /// </summary>
        public string serial_number { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string car_number { get; set; }

        /// <summary>
        /// 磅单号
        /// </summary>
        public string car_serial { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal price { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public decimal weight { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal amount { get; set; }

        /// <summary>
        /// 支付码
        /// </summary>
        public string paymentCode { get; set; }

        #endregion
    }
    /// <summary>
    /// 类名：WoSaiPayUtil
    /// 功能：沃赛聚合支付统一下单接口
    /// </summary>
    public class WoSaiPayUtil
    {

        #region 字段

        /// <summary>
        /// version is sent only in the activation body; sign_type is passed as the fourth HttpPost
        /// argument only by the two Activate overloads.
        /// </summary>
        private static string version = "1.0.0";
        private static string sign_type = "MD5";
        /// <summary>
        /// 激活签名KEY
        /// </summary>
        private static string activate_key = "YOUR_ACTIVATE_KEY";
        /// <summary>
        /// Static field initializers run in textual order, so req_domain must stay declared above
        /// every endpoint field that interpolates it, or those URLs would be built with an empty
        /// prefix.
        /// </summary>
        private static string req_domain = $"https://api.mch.vpaypos.net/cgi-bin/business";
        /// <summary>
        /// 激活
        /// </summary>
        private static string activate_url = $"{req_domain}/terminal/activate/";
        /// <summary>
        /// 签到
        /// </summary>
        private static string signin_url = $"{req_domain}/terminal/signin/";
        /// <summary>
        /// 统一交易
        /// </summary>
        private static string pay_url = $"{req_domain}/trans/pay/";
        /// <summary>
        /// 退款
        /// </summary>
        private static string refund_url = $"{req_domain}/trans/refund/";
        /// <summary>
        /// 查单
        /// </summary>
        private static string query_url = $"{req_domain}/trans/query/";
        /// <summary>
        /// 撤销
        /// </summary>
        private static string cancel_url = $"{req_domain}/trans/cancel/";
        /// <summary>
        /// 交易请求(生成预支付订单)
        /// </summary>
        private static string precreate_url = $"{req_domain}/trans/precreate/";

        #endregion

        #region 激活
        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns></returns>
        public static JObject Activate(ActivateRequest model)
        {
            // Property order matters because the signature is taken over the serialized text, and
            // reordering fields changes the signed string; cert_sn and extended are always sent
            // empty.
            JObject jsonData = new JObject();
            //参数顺序：version,code,device_id,client_sn,client_name,cert_sn,extended
            jsonData.Add(new JProperty("version", version));
            jsonData.Add(new JProperty("code", model.code));
            jsonData.Add(new JProperty("device_id", model.device_id));
            jsonData.Add(new JProperty("client_sn", model.client_sn));
            jsonData.Add(new JProperty("client_name", model.client_name));
            jsonData.Add(new JProperty("cert_sn", string.Empty));
            jsonData.Add(new JProperty("extended", string.Empty));
            // Signed with the class-level activate_key instead of a per-terminal key; both
            // ToString calls produce identical text, so the posted body matches exactly what was
            // hashed.
            string sign = Sign((jsonData.ToString() + activate_key));
            string retMsg = HttpHelper.HttpPost(activate_url, jsonData.ToString(), sign, sign_type);
            // Logs the raw reply before Verify strips or unwraps it, so failed activations can
            // still be inspected.
            LogHelper.Debug($"响应数据：{Json.ToJson(retMsg)}");
            // JObject.Parse throws if the gateway returns non-JSON text, and the exception
            // propagates to the caller.
            return Verify(JObject.Parse(retMsg));
        }
        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="code">授权码</param>
        /// <param name="device_id">机具设备号</param>
        /// <param name="client_sn">商户订单号</param>
        /// <param name="client_name">商户名称</param>
        /// <returns></returns>
        [Obsolete]
        public static JObject Activate(string code, string device_id, string client_sn, string client_name)
        {
            // Same body, key and endpoint as the model-based overload, but without the response
            // log.
            JObject jsonData = new JObject();
            //参数顺序：version,code,device_id,client_sn,client_name,cert_sn,extended
            jsonData.Add(new JProperty("version", version));
            jsonData.Add(new JProperty("code", code));
            jsonData.Add(new JProperty("device_id", device_id));
            jsonData.Add(new JProperty("client_sn", client_sn));
            jsonData.Add(new JProperty("client_name", client_name));
            jsonData.Add(new JProperty("cert_sn", string.Empty));
            jsonData.Add(new JProperty("extended", string.Empty));
            string sign = Sign((jsonData.ToString() + activate_key));
            string retMsg = HttpHelper.HttpPost(activate_url, jsonData.ToString(), sign, sign_type);
            return Verify(JObject.Parse(retMsg));
        }
        #endregion

        #region 签到

        /// <summary>
        /// 签到
        /// </summary>
        /// <param name="terminal_key">需要生成签名的KEY</param>
        /// <param name="terminal_sn">机具序列号</param>
        /// <param name="device_id">机具设备号</param>
        /// <returns></returns>
        public static JObject CheckIn(string terminal_key, string terminal_sn, string device_id)
        {
            // The check-in body has no version field, and it is signed with the caller's
            // terminal_key.
            JObject jsonData = new JObject();
            jsonData.Add(new JProperty("terminal_sn", terminal_sn));
            jsonData.Add(new JProperty("device_id", device_id));
            jsonData.Add(new JProperty("cert_sn", string.Empty));
            jsonData.Add(new JProperty("extended", string.Empty));
            string sign = Sign((jsonData.ToString() + terminal_key));
            LogHelper.Debug($"参数：{jsonData.ToString()}");
            // Here terminal_sn, not sign_type, goes in HttpHelper's fourth argument, as in every
            // terminal-keyed call below.
            string retMsg = HttpHelper.HttpPost(signin_url, jsonData.ToString(), sign, terminal_sn);
            return Verify(JObject.Parse(retMsg));
        }

        #endregion

        #region 聚合统一交易
        /// <summary>
        /// 聚合统一交易
        /// </summary>
        /// <param name="terminal_key">需要生成签名的KEY</param>
        /// <param name="terminal_sn">机具序列号</param>
        /// <param name="client_sn">商户订单号</param>
        /// <param name="total_amount">交易金额</param>
        /// <param name="dynamic_id">识别码,条码，如IDS:10432731738541790106,WECHAT:120061098828009406110955335303,ALIPAY:28763443825664394</param>
        /// <param name="subject">交易标题</param>
        /// <param name="_operator">操作员</param>
        /// <param name="payWay">交易类型</param>
        /// <param name="description">交易描述</param>
        /// <param name="notify_url">通知地址</param>
        /// <returns></returns>
        public static JObject Pay(string terminal_key, string terminal_sn, string client_sn, string total_amount, string dynamic_id, string subject, string _operator, string payWay, string description = "", string notify_url = "")
        {
            // total_amount is written as a JSON string exactly as given, with no numeric
            // formatting applied, so the caller decides units and format.
            JObject jsonData = new JObject();
            jsonData.Add(new JProperty("terminal_sn", terminal_sn));
            jsonData.Add(new JProperty("client_sn", client_sn));
            jsonData.Add(new JProperty("total_amount", total_amount));
            jsonData.Add(new JProperty("payWay", payWay));
            jsonData.Add(new JProperty("dynamic_id", dynamic_id));
            jsonData.Add(new JProperty("subject", subject));
            jsonData.Add(new JProperty("operator", _operator));
            jsonData.Add(new JProperty("description", description));
            // The empty placeholders are still part of the signed text; removing one changes the
            // signature the gateway checks.
            jsonData.Add(new JProperty("goods_detail", string.Empty));
            jsonData.Add(new JProperty("attach", string.Empty));
            jsonData.Add(new JProperty("device_id", string.Empty));
            jsonData.Add(new JProperty("payer_uid", string.Empty));
            jsonData.Add(new JProperty("notify_url", notify_url));


            // Signature = uppercase MD5 hex of (indented JSON text + terminal_key).
            string sign = Sign((jsonData.ToString() + terminal_key));

            LogHelper.Debug($"聚合支付请求参数：{jsonData.ToString()}");

            // Both the request and the raw reply are logged around this call, so a failed
            // verification can be matched to its payload.
            string retMsg = HttpHelper.HttpPost(pay_url, jsonData.ToString(), sign, terminal_sn);

            LogHelper.Debug($"聚合支付请求返回：{retMsg}");

            return Verify(JObject.Parse(retMsg));
        }
        #endregion

        #region 聚合WAP统一交易

        /// <summary>
        /// 聚合统一交易
        /// </summary>
        /// <param name="terminal_key">需要生成签名的KEY</param>
        /// <param name="terminal_sn">机具序列号</param>
        /// <param name="client_sn">商户订单号</param>
        /// <param name="total_amount">交易金额</param>
        /// <param name="dynamic_id">识别码,条码，如IDS:10432731738541790106,WECHAT:120061098828009406110955335303,ALIPAY:28763443825664394</param>
        /// <param name="subject">交易标题</param>
        /// <param name="_operator">操作员</param>
        /// <param name="return_url">H5回调地址</param>
        /// <param name="payWay">交易类型</param>
        /// <param name="description">交易描述</param>        
        /// <param name="notify_url">通知地址</param>
        /// <returns></returns>
        public static JObject WapPay(string terminal_key, string terminal_sn, string client_sn, string total_amount, string dynamic_id, string subject, string _operator, string return_url, string payWay, string description = "", string notify_url = "")
        {
            // Same fields as Pay plus return_url, inserted just before notify_url, and posted to
            // the same pay endpoint.
            JObject jsonData = new JObject();
            jsonData.Add(new JProperty("terminal_sn", terminal_sn));
            jsonData.Add(new JProperty("client_sn", client_sn));
            jsonData.Add(new JProperty("total_amount", total_amount));
            jsonData.Add(new JProperty("payWay", payWay));
            jsonData.Add(new JProperty("dynamic_id", dynamic_id));
            jsonData.Add(new JProperty("subject", subject));
            jsonData.Add(new JProperty("operator", _operator));
            jsonData.Add(new JProperty("description", description));
            jsonData.Add(new JProperty("goods_detail", string.Empty));
            jsonData.Add(new JProperty("attach", string.Empty));
            jsonData.Add(new JProperty("device_id", string.Empty));
            jsonData.Add(new JProperty("payer_uid", string.Empty));
            jsonData.Add(new JProperty("return_url", return_url));
            jsonData.Add(new JProperty("notify_url", notify_url));


            string sign = Sign((jsonData.ToString() + terminal_key));
            string retMsg = HttpHelper.HttpPost(pay_url, jsonData.ToString(), sign, terminal_sn);
            return Verify(JObject.Parse(retMsg));
        }

        #endregion

        #region 退款接口
        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="terminal_key">需要生成签名的KEY</param>
        /// <param name="terminal_sn">机具序列号</param>
        /// <param name="sn">聚合平台订单号</param>
        /// <param name="client_sn">商户订单号</param>
        /// <param name="refund_request_no">退款请求号</param>
        /// <param name="_operator">操作员</param>
        /// <param name="refund_amount">退款金额</param>
        /// <returns></returns>
        public static JObject Refund(string terminal_key, string terminal_sn, string sn, string client_sn, string refund_request_no, string _operator, string refund_amount)
        {
            // refund_amount and the order identifiers are passed through as strings; this method
            // performs no check of them against the original payment.
            JObject jsonData = new JObject();
            jsonData.Add(new JProperty("terminal_sn", terminal_sn));
            jsonData.Add(new JProperty("sn", sn));
            jsonData.Add(new JProperty("client_sn", client_sn));
            jsonData.Add(new JProperty("refund_request_no", refund_request_no));
            jsonData.Add(new JProperty("operator", _operator));
            jsonData.Add(new JProperty("refund_amount", refund_amount));

            string sign = Sign((jsonData.ToString() + terminal_key));

            string retMsg = HttpHelper.HttpPost(refund_url, jsonData.ToString(), sign, terminal_sn);

            return Verify(JObject.Parse(retMsg));
        }
        #endregion

        #region 查单接口

        /// <summary>
        /// 查单接口
        /// </summary>
        /// <param name="terminal_key">需要生成签名的KEY</param>
        /// <param name="terminal_sn">机具序列号</param>
        /// <param name="sn">聚合平台订单号</param>
        /// <param name="client_sn">商户订单号</param>
        /// <param name="refund_request_no">退款请求号</param>
        /// <returns></returns>
        public static JObject Query(string terminal_key, string terminal_sn, string sn, string client_sn, string refund_request_no)
        {
            // Looks up an order by platform sn and merchant client_sn; refund_request_no is also
            // included in the signed body.
            JObject jsonData = new JObject();
            jsonData.Add(new JProperty("terminal_sn", terminal_sn));
            jsonData.Add(new JProperty("sn", sn));
            jsonData.Add(new JProperty("client_sn", client_sn));
            jsonData.Add(new JProperty("refund_request_no", refund_request_no));

            string sign = Sign((jsonData.ToString() + terminal_key));

            string retMsg = HttpHelper.HttpPost(query_url, jsonData.ToString(), sign, terminal_sn);

            return Verify(JObject.Parse(retMsg));
        }
        #endregion

        #region 撤销接口

        /// <summary>
        /// 撤销接口
        /// </summary>
        /// <param name="terminal_key">需要生成签名的KEY</param>
        /// <param name="terminal_sn">机具序列号</param>
        /// <param name="sn">聚合平台订单号</param>
        /// <param name="client_sn">商户订单号</param>
        /// <returns></returns>
        public static JObject Cancel(string terminal_key, string terminal_sn, string sn, string client_sn)
        {
            // Cancellation sends only the terminal and the two order identifiers.
            JObject jsonData = new JObject();
            jsonData.Add(new JProperty("terminal_sn", terminal_sn));
            jsonData.Add(new JProperty("sn", sn));
            jsonData.Add(new JProperty("client_sn", client_sn));

            string sign = Sign((jsonData.ToString() + terminal_key));

            string retMsg = HttpHelper.HttpPost(cancel_url, jsonData.ToString(), sign, terminal_sn);
            return Verify(JObject.Parse(retMsg));
        }
        #endregion

        #region 交易请求(生成预支付订单)
        /// <summary>
        /// 交易请求(生成预支付订单)
        /// </summary>
        /// <param name="terminal_key">需要生成签名的KEY</param>
        /// <param name="terminal_sn">机具序列号</param>
        /// <param name="client_sn">商户订单号</param>
        /// <param name="total_amount">交易金额</param>
        /// <param name="subject">商品标题</param>
        /// <param name="_operator">操作员</param>
        /// <param name="payWay">交易类型（6900:支付宝，6901:微信）</param>
        /// <param name="subPayWay">子交易类型（69000:支付宝反扫，69010:支付宝被扫，69011:支付宝小程序，69012:支付宝APP,69013:支付宝H5，69014:支付宝动态码,69020:微信反扫，69030:微信被扫，69031:微信公众账号,69032:微信小程序，69033:微信APP,69034:微信H5,69035:微信动态码）</param>
        /// <param name="payer_uid">付款人ID</param>
        /// <param name="description">商品描述</param>
        /// <param name="notify_url">通知地址</param>
        public static JObject Precreate(string terminal_key, string terminal_sn, string client_sn, string total_amount,
            string subject, string _operator, string payWay, string subPayWay, string payer_uid = "", string description = "", string notify_url = "")
        {
            // payWay and subPayWay select the channel and scenario per the codes in the summary
            // above; payer_uid defaults to empty.
            JObject jsonData = new JObject();
            jsonData.Add(new JProperty("terminal_sn", terminal_sn));
            jsonData.Add(new JProperty("client_sn", client_sn));
            jsonData.Add(new JProperty("total_amount", total_amount));
            jsonData.Add(new JProperty("payWay", payWay));
            jsonData.Add(new JProperty("subPayWay", subPayWay));
            jsonData.Add(new JProperty("payer_uid", payer_uid));
            jsonData.Add(new JProperty("subject", subject));
            jsonData.Add(new JProperty("operator", _operator));
            jsonData.Add(new JProperty("description", description));
            jsonData.Add(new JProperty("goods_detail", string.Empty));
            jsonData.Add(new JProperty("attach", string.Empty));
            jsonData.Add(new JProperty("business_reserve", string.Empty));
            jsonData.Add(new JProperty("notify_url", notify_url));

            string sign = Sign((jsonData.ToString() + terminal_key));

            string retMsg = HttpHelper.HttpPost(precreate_url, jsonData.ToString(), sign, terminal_sn);
            // The raw reply is logged before Verify discards biz_response on a non-200 result.
            LogHelper.Debug($"交易请求(生成预支付订单)返回：{retMsg}");
            return Verify(JObject.Parse(retMsg));
        }
        #endregion

        #region 生成二维码URL
        /// <summary>
        /// 生成二维码URL
        /// </summary>
        /// <returns></returns>
        public static string QRCode(PayRequest pay)
        {
            // Unlike the JSON calls, this signs a query string: the parameters joined with '&',
            // then "&key=" and the terminal key appended. Values are inserted without URL
            // encoding.
            var paramer = $"client_sn={pay.client_sn}&operator={pay._operator}&dynamic_id={pay.dynamic_id}&notify_url={pay.notify_url}&subject={pay.subject}&terminal_sn={pay.terminal_sn}&total_amount={pay.total_amount}";
            string sign = Sign(paramer + $"&key=" + pay.terminal_key);
            // The returned text begins with two CRLF pairs and a label before the address, so a
            // caller wanting only the URL must strip that prefix.
            string QrUrl = $"\r\n\r\n二维码地址：https://api.mch.vpaypos.net/cgi-bin/business/trans/qrcode/?{paramer}&sign={sign.ToUpper()}";
            LogHelper.Debug(QrUrl);
            return QrUrl;
        }
        #endregion

        #region 签名
        /// <summary>
        /// Every request signature passes through here, so changing the digest alters all outgoing
        /// calls at once.
        /// </summary>
        private static string Sign(string value)
        {
            return MD5(value);
        }
        #endregion

        #region MD5加密
        /// <summary>
        /// Hashes the UTF-8 bytes and formats each of the 16 digest bytes as two uppercase hex
        /// digits, giving 32 characters; for example, byte 0x0A becomes "0A".
        /// </summary>
        public static string MD5(string value)
        {
            StringBuilder sBuilder = new StringBuilder();
            string md5Text = value;
            MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
            Byte[] result_bytes = md5CSP.ComputeHash(Encoding.GetEncoding("utf-8").GetBytes(md5Text));
            for (int i = 0; i < result_bytes.Length; i++)
                sBuilder.AppendFormat("{0:X2}", result_bytes[i]);
            return sBuilder.ToString();
        }
        #endregion

        #region 验证返回结果
        /// <summary>
        /// On result_code "200" it returns only the parsed biz_response payload. Otherwise it drops
        /// biz_response and returns the outer envelope, so callers get differently shaped objects
        /// for success and failure. A reply without result_code throws here.
        /// </summary>
        private static JObject Verify(JObject result)
        {
            if (result["result_code"].ToString().Equals("200"))
                return JObject.Parse(result["biz_response"].ToString());
            result.Remove("biz_response");
            return result;
        }
        #endregion
    }

    public class car_planBLL : DataDB<car_planEntity>
    {
        public static car_planBLL Instance { get { return SydaDor.BLL.Instance<car_planBLL>.Create(); } }

        /// <summary>
        /// Tries progressively looser plate matches and returns the first non-empty result, limited
        /// to one row with the latest EndTime. errLong reports the tolerance used: 0 for exact, 1
        /// or 2 wrong characters, or the last tolerance tried if nothing matched.
        /// </summary>
        public DataTable MatchCarNumber(string carNumber, out int errLong)
        {
            DataTable result = new DataTable();
            errLong = 0;

            int errCount = 0;
            // MatchTwoWrongNum overrides MatchOneWrongNum, so enabling both gives three passes:
            // exact, one wrong, then two wrong.
            if (opt.MatchOneWrongNum)
                errCount = 1;
            if (opt.MatchTwoWrongNum)
                errCount = 2;

            // Because of the break on rows found, a stricter match always wins over a looser one.
            for (int i = 0; i <= errCount; i++)
            {
                errLong = i;
                string strSql = @"select * from car_plan ";

                // GetSql returns empty when the option for this pass is off or nothing was built.
                // For example, with only MatchTwoWrongNum set, pass 1 falls back to the exact
                // clause below.
                string _innerSql = GetSql("CarNumber", carNumber, i);
                if (!_innerSql.IsEmpty())
                    strSql += _innerSql;
                else
                    strSql += $" where CarNumber='{EscapeSql(carNumber)}' ";

                // The EndTime filter keys on the DatabaseModel string, while row limiting below
                // keys on DbType. Models other than the two named get no expiry filter.
                switch (DatabaseHelper.DatabaseModel)
                {
                    case "sqlserver":
                        strSql += $" and EndTime>='{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}'";
                        break;
                    case "oracle":
                        strSql += " and EndTime>=SYSDATE";
                        break;
                }
                switch (DatabaseHelper.DbType)
                {
                    case DatabaseType.SqlServer:
                        // This Replace needs the query to still start with exactly "select * from
                        // car_plan ", including the trailing space.
                        strSql = strSql.Replace("select * from car_plan ", "select top 1 * from car_plan ") + " order by EndTime desc ";
                        break;
                    case DatabaseType.Oracle:
                        // Oracle applies rownum before ORDER BY, so the ordered query is wrapped
                        // first and then limited to one row.
                        strSql = $"select * from ({strSql} order by EndTime desc) where rownum<=1";
                        break;
                    default:
                        strSql += " order by EndTime desc limit 1 ";
                        break;
                }
                // result is overwritten each pass, so an empty table from the final pass is what
                // gets returned when no tolerance matches.
                result = Select.WithSql(strSql).ToDataTable("Results");
                if (result.Rows.Count != 0)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Doubles single quotes so the plate can sit inside a SQL string literal; null passes
        /// through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Builds a WHERE clause comparing field with CarNumber, allowing mathCount differing
        /// characters. It does this with 1-based substring comparisons joined by OR, one
        /// alternative per position or pair of positions left unchecked.
        /// </summary>
        private string GetSql(string field, string CarNumber, int mathCount)
        {
            string innerSql, substr, result;
            result = string.Empty;
            substr = string.Empty;

            // Only SqlServer and Oracle set a substring function name; for other types substr
            // stays empty.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    substr = "substring";
                    break;
                case DatabaseType.Oracle:
                    substr = "substr";
                    break;
            }

            // The escaped value goes into the literals, while lengths and positions come from the
            // unescaped CarNumber.
            string number = EscapeSql(CarNumber);
            //模糊查询,车牌至少7位
            if (mathCount == 0 || CarNumber.Length < 7)
                result = $" where {field}='{number}'";
            else
            {
                string strSql = string.Empty;
                string innerTemp;
                string nextTemp, previousTemp, lastTemp;
                if (mathCount == 1 && opt.MatchOneWrongNum)
                {
                    int carNumberCount = CarNumber.Length;
                    // One OR alternative per position j, each requiring all characters except the
                    // one at j to match. For a 7-character plate, j=1 compares characters 2–7 and
                    // j=7 compares characters 1–6.
                    for (int j = 1; j <= carNumberCount; j++)
                    {
                        if (j == 1)
                        {
                            innerTemp = $"{substr}({field},2,{carNumberCount - 1})";
                            nextTemp = $"{substr}('{number}',2,{carNumberCount - 1})";
                            strSql += $"({innerTemp}={nextTemp})";
                        }
                        else if (j == carNumberCount)
                        {
                            innerTemp = $"{substr}({field},1,{carNumberCount - 1})";
                            nextTemp = $"{substr}('{number}',1,{carNumberCount - 1})";
                            strSql += $" or ({innerTemp}={nextTemp})";
                        }
                        else
                        {
                            // For a middle j such as 3, the prefix is characters 1–2, and the
                            // second comparison starts at character 4.
                            innerTemp = $"{substr}({field},1,{j - 1})";
                            nextTemp = $"{substr}('{number}',1,{j - 1})";
                            previousTemp = $"{substr}({field},{j + 1},{carNumberCount - 1})";
                            lastTemp = $"{substr}('{number}',{j + 1},{carNumberCount - j})";
                            strSql += $" or ({innerTemp}={nextTemp} and {previousTemp}={lastTemp})";
                        }
                    }
                }
                else if (mathCount == 2 && opt.MatchTwoWrongNum)
                {
                    int carNumberCount = CarNumber.Length;
                    // k is the later and j the earlier skipped position, giving n(n-1)/2
                    // alternatives; a 7-character plate gets 21. When k is 1, the inner loop does
                    // not run.
                    for (int k = CarNumber.Length; k >= 1; k--)
                    {
                        for (int j = 1; j < k; j++)
                        {
                            innerSql = string.Empty;
                            // The prefix before j is compared only when j > 1.
                            if (j - 1 > 0)
                            {
                                innerTemp = $"{substr}({field},1,{j - 1})";
                                nextTemp = $"{substr}('{number}',1,{j - 1})";
                                if (!string.IsNullOrEmpty(innerSql))
                                    innerSql += $" and {innerTemp}={nextTemp}";
                                else
                                    innerSql = $"({innerTemp}={nextTemp})";
                            }
                            // The segment strictly between j and k is compared only when they are
                            // not adjacent.
                            if (k - j - 1 > 0)
                            {
                                innerTemp = $"{substr}({field},{j + 1},{k - j - 1})";
                                nextTemp = $"{substr}('{number}',{j + 1},{k - j - 1})";
                                if (!string.IsNullOrEmpty(innerSql))
                                    innerSql += $" and {innerTemp}={nextTemp}";
                                else
                                    innerSql = $"({innerTemp}={nextTemp})";
                            }
                            // The suffix after k is compared only when k is not the last position.
                            // For example, n=7, k=7, j=1 leaves only characters 2–6 compared.
                            if (carNumberCount - k > 0)
                            {
                                innerTemp = $"{substr}({field},{k + 1},{carNumberCount - k})";
                                previousTemp = $"{substr}('{number}',{k + 1},{carNumberCount - k})";
                                if (!string.IsNullOrEmpty(innerSql))
                                    innerSql += $" and {innerTemp}={previousTemp}";
                                else
                                    innerSql = $"{innerTemp}={previousTemp}";
                            }
                            if (!string.IsNullOrEmpty(innerSql))
                            {
                                if (!string.IsNullOrEmpty(strSql))
                                    strSql += $" or ({innerSql})";
                                else
                                    strSql = $"({innerSql})";
                            }
                        }
                    }
                }
                // All alternatives are OR-ed in one parenthesized group, so the caller's appended
                // "and EndTime..." applies to the whole group.
                if (!string.IsNullOrEmpty(strSql))
                    result = $" where ({strSql})";
            }
            return result;
        }
    }
}
