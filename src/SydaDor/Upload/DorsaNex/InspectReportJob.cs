/*
 * Scheduled job that pulls inspection report results for the configured station, upserts each one
 * into local preset records, and queues a voice message for each record saved. It then reports the
 * saved ids back so the server can mark them as downloaded. Execute serializes runs across all
 * instances through a static lock, and getInspectReport adds its own busy flag. The download call
 * and the acknowledgement use different HttpHelper.Post overloads: the first passes the token as
 * an argument, the second sends a JSON body with the token in a "token" header.
 */
using ALVIMEX.Device;
using static ALVIMEX.Device.Comm;
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;


namespace SydaDor.Upload.DorsaNex
{
    /// <summary>
    /// 下载审核报告任务（处理卸货站/通行站）
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public class InspectReportJob : ITask, IJob
    {
        /// <summary>
        /// Busy flag checked and set inside getInspectReport and cleared in its finally block,
        /// including on the early token and empty-response returns.
        /// </summary>
        private bool isInspectReport;
        /// <summary>
        /// Options snapshot taken when the job instance is created. URL, station id, voice suffixes
        /// and WebSocket address all come from it.
        /// </summary>
        VoiceModel opt = OptionsHelper<VoiceModel>.Options;
        /// <summary>
        /// Static, so every instance of this job shares one lock and a run waits for any other
        /// instance's run to finish.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Created lazily by send on first use and kept for later messages.
        /// </summary>
        private WsClient client;

        public async Task Execute(IJobExecutionContext context)
        {
           // The whole synchronous HTTP round trip and database work happen while the lock is
           // held.
           lock(_lock)
            {
                getInspectReport();
            }
            
            // Only yields a trivial string result; all real work has already finished above.
            await Task.Run(new Func<string>(() =>
            {
                return "执行成功";
            }));
        }


        /// <summary>
        /// 获取字符串
        /// </summary>
        public string GetPluginName()
        {
            return "恒远平台-下载审核结果";
        }

        /// <summary>
        /// 打开配置界面
        /// </summary>
        public void OpenForm()
        {
            using (var frm = new InspectReportForm())
            {
                frm.Text = "下载审核配置";
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 获取卸货站/通行站短屏与大屏语音
        /// </summary>
        public void getInspectReport()
        {
            try
            {
                // Returns early when a run is already active; the finally block still clears the
                // flag, which the active run would also do.
                if (isInspectReport)
                {
                    return;
                }
                isInspectReport = true;
                // Without a valid token nothing is requested; this is logged at trace level only.
                if (!DorsaNexUpload.Instance.CheckTokenV1())
                {
                    LogHelper.Trace("Token无效,getInspectReport不执行");
                    return;
                }
                // TrimEnd avoids a doubled slash: a base of "x/" or "x" both give
                // "x/api/inspectReport/download".
                var url = string.Format("{0}{1}", opt.DordadorURL.TrimEnd('/'), "/api/inspectReport/download");
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("stationId", opt.DordadorStationId);
                parameters.Add("authorizeKey", DownloadData.Instance.AuthorizeKey);
                LogHelper.Trace("getInspectReport 请求:stationId=" + opt.DordadorStationId);

                // A null or empty response ends the run quietly on the next line.
                var resStr = HttpHelper.Post(url, DorsaNexUpload.Instance.Kedatoken, parameters, false, false);
                LogHelper.Trace("getInspectReport 返回:" + resStr);
                if (string.IsNullOrEmpty(resStr)) return;

                InspectReportModel res = resStr.ToObject<InspectReportModel>();
                // Items are processed only for a non-null result with code 0 and at least one
                // entry. If data itself is null, Count throws and the catch block logs it.
                if (CommHelper.IsNotNull(res) && res.code == 0 && res.data.Count > 0)
                {
                    List<string> downSign = new List<string>();
                    var bll = new PresetInfoBLL(PresetType.DORSANEX_INSPECT_REPORT);
                    foreach (var item in res.data)
                    {
                        // Looks up an existing record whose Field1 equals the report id. A new
                        // record gets its creation time in Field6, and an existing one gets its
                        // update time in Field7.
                        var presetInfo = bll.GetModel("Field1", item.id);
                        if (presetInfo == null)
                        {
                            presetInfo = new PresetInfoEntity();
                            presetInfo.Field6 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else presetInfo.Field7 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        presetInfo.Field1 = item.id;//主键ID
                        presetInfo.Field2 = item.carNumber;//车牌号
                        presetInfo.Field3 = item.serialNumber;//合格证单号
                        presetInfo.Field4 = item.stationId;//站点ID
                        presetInfo.Field5 = item.status.ToString();
                        // Saved keyed on Field1 = id. A result above 0 is treated as success, and
                        // only then is a voice message queued and the id acknowledged.
                        var result = bll.Save(presetInfo, "Field1", item.id, true);
                        if (result > 0)
                        {
                            string voiceMsg = item.carNumber ?? "";
                            // The message is the car number followed by the configured suffix for
                            // status 1, 2 or 3. Any other status yields just the car number, or an
                            // empty string if that is null.
                            if (item.status == 1)
                            {
                                voiceMsg += opt.VoiceStr1;
                            }
                            else if (item.status == 2)
                            {
                                voiceMsg += opt.VoiceStr2;
                            }
                            else if (item.status == 3)
                            {
                                voiceMsg += opt.VoiceStr3;
                            }
                            VoiceQueue.Enqueue(voiceMsg);

                            // Only ids whose save succeeded are collected, so a failed save leaves
                            // that report unacknowledged on the server.
                            downSign.Add(item.id);
                        }
                    }
                    // The acknowledgement is skipped when nothing was saved. Any exception it
                    // throws is caught by the surrounding catch block.
                    if (downSign.Count > 0)
                        UpdateInspectReportStatus(downSign);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("审核报告下载异常：" + ex.ToString());
            }
            finally
            {
                isInspectReport = false;
            }
        }

        public void UpdateInspectReportStatus(List<string> ids)
        {
            // Each id becomes an object with downSign "1": for ids ["a","b"] the list is
            // [{id:"a",downSign:"1"},{id:"b",downSign:"1"}].
            var downSign = ids.Select(x => new { id = x, downSign = "1" }).ToList();
            var url = string.Format("{0}{1}", opt.DordadorURL.TrimEnd('/'), "/api/inspectReport/updateDownSign");
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("stationId", opt.DordadorStationId);
            parameters.Add("authorizeKey", DownloadData.Instance.AuthorizeKey);
            parameters.Add("downSign", downSign);
            LogHelper.Trace("UpdateInspectReportStatus 请求:" + url + ",stationId=" + opt.DordadorStationId + ",ids=" + string.Join(",", ids));

            Dictionary<string, object> header = new Dictionary<string, object>();
            header["token"] = DorsaNexUpload.Instance.Kedatoken;
            // Dates in the body are serialized as "yyyy-MM-dd HH:mm:ss".
            var res = HttpHelper.Post(url, parameters.ToJson("yyyy-MM-dd HH:mm:ss"), header);
            // The response is only logged and not checked for success.
            LogHelper.Trace("UpdateInspectReportStatus 返回:" + res);
        }

        private void send(string message)
        {
            try
            {
                // Connects once on first use and reuses the connection after that.
                if (client == null)
                {
                    client = new WsClient();
                    string serverUrl = opt.WebSocketUrl;
                    client.Connect(serverUrl);
                }
                client.sendMessage("voice," + message);
                // Blocks the calling thread for 3 seconds after each message, inside the try
                // block.
                System.Threading.Thread.Sleep(3000);
            }
            catch (Exception e)
            {
                LogHelper.Error("send error:{0}", e);
            }
        }
    }
}
