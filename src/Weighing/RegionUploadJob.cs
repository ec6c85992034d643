/*
 * Runs as a scheduled job that sends pending zone and tank-position rows to a cloud service and
 * writes each row's upload state back to Field20. Execute holds a static lock while both uploads
 * run in order, so overlapping triggers wait for the running pass to finish instead of
 * interleaving. Each upload reads every row of its preset type, logs in through GetToken only
 * while TOKEN is empty, and posts one JSON body per pending row with the token in the
 * X-Access-Token header. TOKEN is an instance field, so both uploads in one run share it.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// Uploads zones (preset type 15) and tank positions (type 16). Field20 marks each row: "0" is
    /// pending and "1" is uploaded.
    /// </summary>
    [Aop]
    [System.Reflection.Obfuscation(Exclude = true)]
    public class RegionUploadJob : ITask, IJob
    {
        /// <summary>
        /// Static, so runs are serialized across every instance of this job, not just within one.
        /// </summary>
        static readonly object _lock = new object();
        SysOptions opt = SysOptions.Instance;

        /// <summary>
        /// Kept as a field because both uploads use it: UploadRegion reads and marks zones, and
        /// UploadPot looks up a tank's zone through it.
        /// </summary>
        PresetInfoBLL _bll15 = new PresetInfoBLL(PresetType.PresetInfo15);
        public RegionUploadJob()
        {
            
        }
     

        /// <summary>
        /// Once GetToken sets this, every later request made by this instance reuses it.
        /// </summary>
        public string TOKEN = "";
        /// <summary>
        /// Records when the token was obtained. A token is requested only while TOKEN is empty.
        /// </summary>
        public DateTime TOKENEXPIRESTIME = DateTime.Now;
        /// <summary>
        /// All work is synchronous inside the lock, and the awaited Task.Run only completes the
        /// returned task afterwards.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                // Zones are uploaded first, so tank positions sent in the same run can be looked
                // up against them.
                UploadRegion();
                UploadPot();
            }
            await Task.Run(() => { return "执行成功"; });
        }

        private void UploadRegion()
        {
            // The list is read outside the try, so a failure here leaves UploadRegion without
            // being logged by its catch.
            var list = _bll15.GetList();
            try
            {
                foreach (var item in list)
                {
                    // Only pending rows are sent. Any response other than code 200 writes "0"
                    // back, so the row is retried on the next run.
                    if (item.Field20 == "0")
                    {
                        // The login happens at the first pending row, so a run with no pending
                        // rows makes no login call.
                        if (TOKEN.IsEmpty())
                        {
                            GetToken();
                        }

                        string url = "https://cloud.example/api/zone/save";

                        var headers = new Dictionary<string, object>();
                        headers.Add("X-Access-Token", TOKEN);
                        // The zone's name is taken from Field2, and the local ID is sent with it.
                        var reqData = new { ID=item.ID,Name= item.Field2 };
                        var json = Json.ToJson(reqData);
                        var result = HttpHelper.Post(url, json, headers);
                        // Success depends only on the code field of the parsed response being 200.
                        if (Json.ToObject<DyResult>(result).code == 200)
                        {
                            bool ret = _bll15.SetFieldValue("Field20", "1", item.ID.ToString()) > 0;

                        }
                        else
                        {
                            bool ret = _bll15.SetFieldValue("Field20", "0", item.ID.ToString()) > 0;
                        }
                        LogHelper.Debug("上传区位：", result);
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception ends the loop, and the remaining rows wait for the next trigger.
                LogHelper.Error("上传区位报错：" + ex.Message);
            }

        }
        public void UploadPot()
        {
            // Unlike the zone BLL, this one is built anew on each call.
            var _bll = new PresetInfoBLL(PresetType.PresetInfo16);
            var list = _bll.GetList();
            try
            {
                foreach (var item in list)
                {
                    if (item.Field20 == "0")
                    {
                        if (TOKEN.IsEmpty())
                        {
                            GetToken();
                        }

                        string url = "https://cloud.example/api/tankNumber/save";

                        var headers = new Dictionary<string, object>();
                        headers.Add("X-Access-Token", TOKEN);

                        // A tank's Field3 is matched to a zone's Field2. If no zone matches,
                        // ZoneId is sent as null.
                        var obj = _bll15.Get(t => t.Field2 == item.Field3);


                        // obj?.ID gives null when the zone lookup found nothing.
                        var reqData = new { ID = item.ID, Name = item.Field2 ,ZoneId=obj?.ID};
                        var json = Json.ToJson(reqData);
                        var result = HttpHelper.Post(url, json, headers);
                        // Same rule as for zones: code 200 marks the row "1", anything else leaves
                        // it pending.
                        if (Json.ToObject<DyResult>(result).code == 200)
                        {
                            bool ret = _bll.SetFieldValue("Field20", "1", item.ID.ToString()) > 0;

                        }
                        else
                        {
                            bool ret = _bll.SetFieldValue("Field20", "0", item.ID.ToString()) > 0;
                        }
                        LogHelper.Debug("上传鹤位：", result);
                    }
                }
            }
            catch (Exception ex)
            {
                // As with zones, one exception ends the loop, and the remaining rows wait for the
                // next run.
                LogHelper.Error("上传鹤位报错：" + ex.Message);
            }

        }
        /// <summary>
        /// 获取token2.0上传数据
        /// </summary>
        public  void GetToken()
        {
            // Credentials travel as request headers, and the body is empty.
            try
            {

                string url1 = "https://cloud.example/api/sys/uploadLogin";
                var headers = new Dictionary<string, object>() { { "username", opt.DordadorUserName }, { "password", opt.DordadorPassword } };
                var pst = "";
                string json = HttpHelper.Post(url1, pst, headers, true, false);
                // TOKEN is left unchanged, so the next pending row in the same run calls GetToken
                // again.
                if (json.IsEmpty())
                {
                    LogHelper.Debug("GetToken返回值为空");
                    return;
                }
                var obj = Json.ToObject<ReturnMsg>(json);
                // Either 0 or 200 counts as a successful login.
                if (obj.code == 0 || obj.code == 200)
                {
                    // The token is taken from data, or from result.token when data is null or
                    // empty.
                    TOKEN = obj.data;
                    if (string.IsNullOrEmpty(TOKEN))
                    {
                        TOKEN = obj.result.token;
                    }
                    TOKENEXPIRESTIME = DateTime.Now.ToLocalTime();
                }
                else
                {
                    // On a failed login TOKEN keeps its old value and only the server's message is
                    // logged.
                    LogHelper.Error(obj.msg);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller continues with TOKEN as it
                // stands.
                LogHelper.Error("GetTokenByV2 error:{0}", ex);
            }
        }
        public void OpenForm()
        {
            App.WarningTip("暂无配置");
        }

        /// <summary>
        /// The plugin host shows this as the job's name.
        /// </summary>
        public string GetPluginName()
        {
            return "上传鹤位";
        }
    }
}
