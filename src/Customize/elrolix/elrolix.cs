/*
 * Uploads weighing rows, grouped by bill number, to a remote HTTP endpoint and records the outcome
 * per bill in the weight_information table. MinoDex is a singleton that fetches a token from
 * TokenUrl by posting appUuid and adminmob, caches it, and sends it in both the request header and
 * the body. ReUpload clears error states at most once every 10 minutes, picks up to 10 bills with
 * no row marked uploaded, and calls Upload on each in turn. Upload builds one WeightData from the
 * bill's rows and posts it. It then maps the reply to state 1, 2 or 3 and writes that state to
 * every row of the bill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.elrolix
{
    /// <summary>
    /// Request body posted to UploadWeightUrl; Upload copies the bill-level fields from the bill's
    /// first row, mapping memo7, memo8 and memo9 to sfh_type, warehouse and project_name.
    /// </summary>
    public class WeightData
    {
        public string bill_number { get; set; }
        public string car_number { get; set; }
        public string stationid { get; set; }
        public string pound_type { get; set; }
        public long timestamp { get; set; }
        public string token { get; set; }
        public string sfh_type { get; set; }
        public string warehouse { get; set; }
        public string project_name { get; set; }
        public WeightItem[] Items { get; set; }
    }

    /// <summary>
    /// One weighing row inside WeightData.Items; Upload fills it from the matching row and turns
    /// weighing_time into formatted text.
    /// </summary>
    public class WeightItem
    {
        public string serial_number { get; set; }

        public string variety { get; set; }

        public decimal? net_weight { get; set; }

        public string weighing_time { get; set; }

        public string remarks { get; set; }

        public string memo1 { get; set; }

        public string memo2 { get; set; }

        public string memo3 { get; set; }

        public string memo4 { get; set; }

        public string memo5 { get; set; }
    }

    [CustomizeKey("A64D72D4-A948-490B-BF7E-8575F78B8388", "elrolix")]
    public class MinoDex : CustomizerBase
    {
        /// <summary>
        /// Cached token; null or blank makes the next read of Token call GetToken.
        /// </summary>
        private string _token;

        private MinoDex()
        {
        }

        /// <summary>
        /// The constructor is private, so this field is the only instance.
        /// </summary>
        public static readonly MinoDex Instance = new MinoDex();

        [Option("appUuid")] public string appUuid { get; set; } = "YOUR_APP_UUID";

        [Option("adminmob")] public string adminmob { get; set; } = "YOUR_ADMIN_MOBILE";

        [Option("UploadWeightUrl")]
        public string UploadWeightUrl { get; set; } = "http://scales.example/uploadWeigh/uploadWeight";

        [Option("TokenUrl")]
        public string TokenUrl { get; set; } = "http://scales.example/uploadWeigh/getToken";

        /// <summary>
        /// Fetched lazily; if the token endpoint returns no token, every read calls it again.
        /// </summary>
        public string Token
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_token))
                {
                    _token = GetToken();
                }

                return _token;
            }
        }

        /// <summary>
        /// Called by Upload when the reply message contains "access", so the next upload fetches a
        /// fresh token.
        /// </summary>
        public void ResetToken()
        {
            _token = null;
        }

        /// <summary>
        /// Error states are reset first so that the bill query below can pick those bills up again.
        /// </summary>
        public override void ReUpload()
        {
            ResetErrorBills();

            var bills = GetUploadBills();
            if (bills == null || bills.Count() <= 0)
            {
                return;
            }

            TraceLog($"需重新发送的单号有{bills.Count()}个");

            foreach (var bill in bills)
            {
                Upload(bill);
                // The 2-second pause spaces out requests; a full batch of 10 bills waits at least
                // 10 × 2 = 20 seconds.
                System.Threading.Thread.Sleep(2000);
            }
        }

        private string GetToken()
        {
            var dic = new
            {
                appUuid = appUuid,
                adminmob = adminmob
            };

            var postData = JsonExt.SerializeObject(dic);

            var respJson = HttpHelper.PostText(TokenUrl, postData);

            // Only the reply length is logged, so the token itself stays out of the trace.
            TraceLog("token接口已返回，长度：" + (respJson?.Length ?? 0));

            var resp = JsonExt.DeserializeObject<TokenResp>(respJson);

            return resp?.token;
        }

        public IEnumerable<string> GetUploadBills()
        {
            var bll = weight_informationBLL.Instance;
            // Takes the newest 2000 rows passing the bll.IsNull filter and groups them by bill
            // number. It keeps non-empty bills where no row has zc_upload_state = 1.
            var sql = @"
SELECT
	bill_number
FROM
	(SELECT * FROM weight_information WHERE " + bll.IsNull + @" or (" + bll.IsNull + @" and weigh_type in (1,2,5)) ORDER BY weighttime DESC LIMIT 2000) A
GROUP BY
	bill_number
HAVING
	sum( CASE WHEN zc_upload_state = 1 THEN 1 ELSE 0 END ) = 0
	AND bill_number IS NOT NULL 
	AND bill_number != ''";

            // At most 10 bills are returned per pass.
            return bll.Dapper.Query<string>(sql).Take(10);
        }

        private void ResetErrorBills()
        {
            // LastReUploadTime throttles the reset. A call 5 minutes after the last reset does
            // nothing; one 11 minutes after resets and restarts the clock.
            if ((DateTime.Now - LastReUploadTime).TotalMinutes > 10)
            {
                LastReUploadTime = DateTime.Now;
                weight_informationBLL.Instance.ResetErrorZcUploadState();
            }
        }

        public void Upload(string bn)
        {
            try
            {
                var items = GetWeightByBllNum(bn);
                if (items == null || !items.Any())
                {
                    return;
                }

                // One row already marked Success or Rejected, or carrying remarks, blocks the
                // whole bill, and its state is left unchanged.
                if (items.Any(x =>
                {
                    return x.uploadZcState == (int)ThirdUploadState.Success || x.uploadZcState == (int)ThirdUploadState.Rejected || !string.IsNullOrEmpty(x.remarks);
                }))
                {
                    TraceLog(bn + "的已存在上传错误或取消的流水，停止上传");
                    return;
                }

                TraceLog($"正在对单号{bn}进行处理，总共有{items?.Count()}条数据");

                // Header fields come from the first row only; the other rows contribute just their
                // items.
                var firstSerial = items.FirstOrDefault();

                var serial = new WeightData
                {
                    bill_number = bn,
                    car_number = firstSerial?.car_number,
                    stationid = firstSerial?.stationid,
                    pound_type = firstSerial?.pound_type,
                    timestamp = DateTimeHelper.GetUnixTimestamp(true),
                    token = Token,
                    sfh_type = firstSerial?.memo7,
                    warehouse = firstSerial?.memo8,
                    project_name = firstSerial?.memo9,
                    Items = items.Select(x => new WeightItem
                    {
                        serial_number = x.serial_number,
                        variety = x.variety,
                        net_weight = x.net_weight,
                        weighing_time = x.weighing_time?.ToDateTime().ToString(DateTimeHelper.FullDateTimeFormatString),
                        memo1 = x.memo1,
                        memo2 = x.memo2,
                        memo3 = x.memo3,
                        memo4 = x.memo4,
                        memo5 = x.memo5,
                    }).ToArray()
                };

                var postData = JsonExt.SerializeObject(serial);

                // With an empty URL nothing is posted and the bill's state is not written.
                if (!string.IsNullOrEmpty(UploadWeightUrl))
                {
                    var headers = new Dictionary<string, string>();
                    headers["Authorization"] = Token;
                    headers["Content-Type"] = "application/json";

                    var respJson = HttpHelper.PostText(UploadWeightUrl, postData, headers: headers);

                    // Masking is skipped for an empty token because String.Replace throws on an
                    // empty search string.
                    var logData = string.IsNullOrEmpty(serial.token) ? postData : postData.Replace(serial.token, "******");
                    TraceLog($"请求地址：{UploadWeightUrl}，请求数据：{logData}，返回结果：{respJson}");

                    // State starts at 2 and stays there for an empty reply or an access error. It
                    // becomes 1 when code is 1, and 3 for any other reply.
                    var state = 2;

                    if (!string.IsNullOrWhiteSpace(respJson))
                    {
                        var result = JsonExt.DeserializeObject<Response>(respJson);
                        if (result?.code == 1)
                        {
                            state = 1;
                        }
                        else if (result?.message?.Contains("access") == true)
                        {
                            // State stays 2 here, so the bill has no row at state 1 and
                            // GetUploadBills can select it again.
                            ResetToken();
                        }
                        else
                        {
                            state = 3;
                        }
                    }

                    // The state is written to every row of the bill.
                    UpdateStateForBill(bn, state);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the bill's state is not updated.
                ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Returns null for a blank bill number without querying.
        /// </summary>
        public IEnumerable<weight_informationEntity> GetWeightByBllNum(string bn)
        {
            IEnumerable<weight_informationEntity> models = null;
            if (!string.IsNullOrWhiteSpace(bn))
            {
                var db = weight_informationBLL.Instance;
                models = db.GetList(x => x.bill_number == bn);
            }

            return models;
        }

        private void UpdateStateForBill(string bn, int state)
        {
            if (!string.IsNullOrWhiteSpace(bn))
            {
                // Single quotes in the bill number are doubled before it is placed inside the SQL
                // literal.
                string sql = string.Format(@"UPDATE weight_information SET zc_upload_state = {0} WHERE bill_number = '{1}'", state, bn.Replace("'", "''"));
                var result = weight_informationBLL.Instance.Execute(sql);
                TraceLog($"上报完成后更新单号{bn}的状态为{state}，更新流水{result}条");
            }
        }
    }
}
