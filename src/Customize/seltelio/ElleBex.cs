/*
 * Sends finished weighing records as JSON to an HTTP upload API and records an upload state for
 * each. ProcessAfterSaving starts an upload two seconds after a save. ReUpload first runs the
 * throttled clearExpiredErrSn and then uploads the serial numbers the data layer returns. Both
 * paths end in UploadWeightData, which loads the record, converts it with ToWbData, adds the key
 * and secret, posts it through Post and stores a state based on the reply. FormSetting edits the
 * Option-tagged settings on the shared Instance.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.seltelio
{
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377FE8D","seltelio")]
    public class ElleBex : CustomizerBase
    {
        private readonly weight_informationBLL bll = weight_informationBLL.Instance;

        public static readonly ElleBex Instance = new ElleBex();


        /// <summary>
        /// PC称重系统访问密钥UserId
        /// </summary>
        [Option("SZCityIoTKeyId")]
        public string ApiKeyId { get; set; }

        /// <summary>
        /// PC称重系统访问密钥UserSecret
        /// </summary>

        [Option("SZCityIoTSecrect")]
        public string ApiSecrect { get; set; }

        /// <summary>
        /// API服务基础域名
        /// </summary>
        [Option("SZCityIoTDomain")]
        public string ApiDomain { get; set; } = @"http://pms.example";

        /// <summary>
        /// 上传称重数据的API地址
        /// </summary>
        public string ApiUploadWbData => @"/quanzhou/pms/api/wb/save";

        /// <summary>
        /// （本机私有）最后一次执行清除ERROR状态时间
        /// </summary>
        DateTime _lastClearErrSnTime;

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private ElleBex()
        {

        }

        /// <summary>
        /// 保存完成后立即推送称重数据
        /// </summary>
        /// <param name="serialNumber"></param>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The upload runs on a thread-pool task and this method returns at once, so saving
            // never waits on the network; the caller does not observe exceptions raised inside the
            // task.
            Task.Run(async () =>
            {
                await Task.Delay(2 * 1000);
                UploadWeightData(serialNumber);
            });
            return null;
        }

        /// <summary>
        /// 推送称重数据
        /// </summary>
        public override void ReUpload()
        {
            try
            {
                // The throttled reset runs before the query, so anything it changes is already in
                // place when this pass reads its list.
                clearExpiredErrSn();
                var snList = bll.GetZcUploadSerialNumbers(100,true);
                if(snList != null && snList.Count() >0)
                {
                    TraceLog($"seltelio：加载{snList?.Count()}条称重数据进行推送");
                }
                foreach (var sn in snList)
                {
                    // Uploads run one after another on the calling thread, and each call catches
                    // its own conversion and posting errors.
                    UploadWeightData(sn);
                }
            }
            catch (Exception e)
            {
                ErrorLog(CustomizerName  + @"：获取称重数据异常，" + e.Message);
            }
        }

        /// <summary>
        /// 上传指定称重数据
        /// </summary>
        /// <param name="sn"></param>
        public void UploadWeightData(string sn)
        {
            var entity = bll.GetModelByNo(sn);
            // A missing record, or one whose net weight is null, zero or negative, is skipped
            // without changing its upload state.
            if (entity != null && (entity.net_weight ?? 0) > 0)
            {
                try
                {
                    WbData wb = entity.ToWbData();
                    wb.keyId = ApiKeyId;
                    wb.secret = ApiSecrect;
                    var respText = Post(wb);
                    if (!string.IsNullOrWhiteSpace(respText))
                    {
                        var respModel = Weighing.JsonExt.DeserializeObject<Response>(respText);
                        if (respModel != null)
                        {
                            // The stored state depends on the outcome: reply code 200 gives state
                            // 1, any other code gives 3, and an empty or unparseable reply gives
                            // 2.
                            if (respModel.code == 200)
                            {
                                TraceLog(sn + @"：重量信息保存成功");
                                SetZcUploadState(sn, (ThirdUploadState)1);
                            }
                            else
                            {
                                TraceLog(sn + @"：重量信息保存失败");
                                SetZcUploadState(sn, (ThirdUploadState)3);
                            }
                        }
                        else
                        {
                            TraceLog(sn + @"：重量信息保存失败");
                            SetZcUploadState(sn, (ThirdUploadState)2);
                        }
                    }
                    else
                    {
                        TraceLog(sn + @"：重量信息保存失败");
                        SetZcUploadState(sn, (ThirdUploadState)2);
                    }
                }
                catch(Exception e)
                {
                    ErrorLog(sn + @"：重量信息保存异常，" + e.Message);
                }
            }
        }

        /// <summary>
        /// 上传称重数据
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string Post(WbData b)
        {
            // Returns null without calling the API when the payload is null or any of domain, key
            // id or secret is blank; UploadWeightData treats that like an empty reply.
            string txt = null;
            if (b != null && !string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiKeyId) && !string.IsNullOrWhiteSpace(ApiSecrect))
            {
                // The upload path starts with a slash, so trimming slashes from the domain gives
                // exactly one slash at the join, whether or not the configured domain ends in one.
                string url = ApiDomain.Trim('/') + ApiUploadWbData;
                string data = Weighing.JsonExt.SerializeObject(b);
                txt = HttpHelper.PostText(url, data, "application/json");
                // Only the traced copy has the secret replaced with ***; the request itself sends
                // it as is.
                string logData = string.IsNullOrEmpty(b.secret) ? data : data.Replace(b.secret, "***");
                TraceLog($@"seltelio：上传称重数据{url}，数据{logData}，返回{txt}");
            }
            return txt;
        }

        /// <summary>
        /// 清除已上传5分钟仍失败的记录状态
        /// </summary>
        /// <returns></returns>
        private void clearExpiredErrSn()
        {
            // _lastClearErrSnTime starts at DateTime.MinValue, so the first call always resets.
            // After that, the reset runs at most once per 300 seconds: calls at 0 s, 120 s and 310
            // s reset at 0 s and 310 s.
            if ((DateTime.Now - _lastClearErrSnTime).TotalSeconds > 300)
            {
                var n = bll.ResetErrorZcUploadState();
                if (n > 0)
                {
                    TraceLog(string.Format("seltelio：更新5分钟仍失败的{0}条记录状态为待推送", n));
                }
                _lastClearErrSnTime = DateTime.Now;
            }
        }
    }
}
