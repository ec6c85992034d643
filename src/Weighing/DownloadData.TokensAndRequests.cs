/*
 * Part of DownloadData that exposes the shared token codes and session id, downloads the
 * weigh-station images for one car plan, builds the MQTT authorize key and host, and declares the
 * request payload classes for download-sign and use-state reports. DownImage calls CheckTokenV1
 * before posting, parses the reply into CarPlanImage, and saves each listed image under a folder
 * tree cut from the plan code. Before any download, IsInsideFolder checks that the server-supplied
 * filename stays inside that folder. The payload classes only hold values and do no work of their
 * own.
 */
using ArxOne.MrAdvice.Advice;
using ArxOne.MrAdvice.Annotation;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.DB;
using Weighing.Entity;
using MQTTnet;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace Weighing
{
    public partial class DownloadData : SyraLixBase
    {
        /// <summary>
        /// Proxies Code on the shared TokenV1 object with no caching, so reads always reflect
        /// TokenV1's current value and writes change it for every other user of TokenV1.
        /// </summary>
        [Execution]
        private string _Code
        {
            get { return TokenV1.Code; }
            set { TokenV1.Code = value; }
        }
        /// <summary>
        /// Same pass-through as _Code, but for TokenV2.
        /// </summary>
        [Execution]
        private string _CodeV2
        {
            get { return TokenV2.Code; }
            set { TokenV2.Code = value; }
        }
        #region v3
        /// <summary>
        /// Fetches the image list for one car plan and stores each image under Options.PicturePath.
        /// CheckTokenV1 runs before Post so that SessionId is current. An empty reply is logged and
        /// ends the call. code must have at least eight characters, because it is cut into three
        /// nested folder names and a shorter value makes Substring throw.
        /// </summary>
        [Execution]
        private void DownImage(string code, string carPlanId)
        {
            string url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), carPlanPicturePath);
            Dictionary<string, object> postData = new Dictionary<string, object>();
            postData["carPlanId"] = carPlanId;
            CheckTokenV1();
            string result = Post(url, SessionId, postData, false, false);
            if (result.IsEmpty())
            {
                LogHelper.Error("请求司磅图片接口出错", url);
                return;
            }
            processLogger.Trace("请求司磅图片Ret=" + result);
            // A raw reply containing code 20001 clears SessionId and calls downloadPic with the
            // same arguments. The reply is still parsed below after that call returns.
            if (result.Contains("\"code\":20001"))
            {
                SessionId = string.Empty;
                downloadPic(code, carPlanId);
            }
            var model = Json.ToObject<CarPlanImage>(result);
            // Only reply code 0 is acted on. A null model or any other code leaves the plan
            // untouched.
            if (model != null && model.code == 0)
            {
                if (model.data.imageList.Count > 0)
                {
                    foreach (var item in model.data.imageList)
                    {
                        string tpurl = item.url;
                        string typic = item.filename;
                        // Example: code "ABCDEFGH12" gives PicturePath + "ABCD\ABCDEF\ABCDEFGH\".
                        // The image path then adds a folder named by the full code and the
                        // filename from the reply.
                        string ypath = Options.PicturePath + code.Substring(0, 4) + "\\" + code.Substring(0, 6) + "\\" + code.Substring(0, 8) + "\\";
                        if (!System.IO.Directory.Exists(ypath))
                        {
                            System.IO.Directory.CreateDirectory(ypath);
                        }
                        string fpic = ypath + code + "\\" + typic;
                        // The filename comes from the reply, so a name that resolves outside the
                        // plan's own folder (through "..", or a rooted path) is logged and
                        // skipped. The other images are still processed.
                        if (!IsInsideFolder(ypath + code, fpic))
                        {
                            LogHelper.Error("图片文件名无效", typic);
                            continue;
                        }
                        // Only missing files are downloaded, through the three-argument DownImage
                        // overload. A file already on disk instead triggers the two BLL Execute
                        // calls for this plan and code.
                        if (!System.IO.File.Exists(fpic))
                        {
                            LogHelper.Debug("下载图片url", tpurl, fpic);
                            DownImage(tpurl, fpic, carPlanId.ToString());
                        }
                        else
                        {
                            car_planBLL.Instance.Execute("是否启用:1是0否", carPlanId);
                            weight_informationBLL.Instance.Execute("获认记录", code);
                        }

                    }

                }
                else
                {
                    // An empty image list still runs the car_planBLL statement for the plan, but
                    // not the weight_informationBLL one.
                    car_planBLL.Instance.Execute("是否启用:1是0否", carPlanId);
                }
            }
        }

        /// <summary>
        /// Both paths are resolved to full form and compared without regard to case; the trailing
        /// separator keeps a sibling folder such as "SOLMEREN2" from matching "SOLMEREN".
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // GetFullPath throws on malformed paths, and any exception is treated as "not inside
            // the folder".
            try
            {
                string root = System.IO.Path.GetFullPath(folder);
                if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    root += System.IO.Path.DirectorySeparatorChar;
                }
                string full = System.IO.Path.GetFullPath(path);
                // Example: folder C:\p\X and path C:\p\X\..\Y\a.jpg resolve to C:\p\X\ and
                // C:\p\Y\a.jpg, so the result is false.
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Plain pass-through to the sessionId field. It does no token check of its own.
        /// </summary>
        [Execution]
        private string _SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        /// <summary>
        /// Recomputes the DES-encoded authorize key on every call, stores it in dju, and returns
        /// that same string.
        /// </summary>
        [Execution]
        private string _Authorize()
        {
            LogHelper.Trace("最终写入MQTT的明文Key1");
            dju = LicenseManage.DESEnCode(LicenseManage.GetauthorizeKey());
            LogHelper.Trace("最终写入MQTT的明文Key2");
            LogHelper.Trace("最终写入MQTT的明文Key3");
            return dju;
        }

        [Execution]
        private string _Host1
        {
            get { return mqttHost; }
        }

        /// <summary>
        /// Blank or whitespace input is ignored, so mqttHost keeps its previous value. Otherwise
        /// the prefix is added once: "broker:1883" becomes "mqtt_tcpbroker:1883", while a value
        /// that already starts with it is stored unchanged.
        /// </summary>
        [Execution]
        private void _Host2(string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                if (!value.StartsWith("mqtt_tcp"))
                {
                    value = "mqtt_tcp" + value;
                }
                mqttHost = value;
            }
        }
        #endregion

        /// <summary>
        /// True when either the first-weigh check or cloud loading-status updates is enabled in
        /// Options.
        /// </summary>
        [Execution]
        private bool _Need { get { return Options.FirstWeighCheckNeeded || Options.UpdateLoadingStatusFromCloud; } }

        /// <summary>
        /// Each list-bearing request creates its list in the constructor, so callers can add items
        /// at once. A later assignment of null to the list would undo this.
        /// </summary>
        private sealed class DownSignRequest
        {
            private string _authorizeKey;
            private List<DownSignItem> _downSign;

            public DownSignRequest()
            {
                downSign = new List<DownSignItem>();
            }

            public string authorizeKey
            {
                get { return _authorizeKey; }
                set { _authorizeKey = value; }
            }

            public List<DownSignItem> downSign
            {
                get { return _downSign; }
                set { _downSign = value; }
            }
        }

        private sealed class StationDownSignRequest
        {
            private string _authorizeKey;
            private string _stationId;
            private List<StationDownSignItem> _downSign;

            public StationDownSignRequest()
            {
                downSign = new List<StationDownSignItem>();
            }

            public string authorizeKey
            {
                get { return _authorizeKey; }
                set { _authorizeKey = value; }
            }

            public string stationId
            {
                get { return _stationId; }
                set { _stationId = value; }
            }

            public List<StationDownSignItem> downSign
            {
                get { return _downSign; }
                set { _downSign = value; }
            }
        }

        /// <summary>
        /// Has the same members and constructor as StationDownSignRequest, but is a separate type.
        /// </summary>
        private sealed class StationDownSignRequestV2
        {
            private string _authorizeKey;
            private string _stationId;
            private List<StationDownSignItem> _downSign;

            public StationDownSignRequestV2()
            {
                downSign = new List<StationDownSignItem>();
            }

            public string authorizeKey
            {
                get { return _authorizeKey; }
                set { _authorizeKey = value; }
            }

            public string stationId
            {
                get { return _stationId; }
                set { _stationId = value; }
            }

            public List<StationDownSignItem> downSign
            {
                get { return _downSign; }
                set { _downSign = value; }
            }
        }

        private sealed class DownSignItem
        {
            private string _id;
            private int _isDownload;

            public string id
            {
                get { return _id; }
                set { _id = value; }
            }

            public int isDownload
            {
                get { return _isDownload; }
                set { _isDownload = value; }
            }
        }

        private sealed class StationDownSignItem
        {
            private int _id;
            private int _isDownload;
            /// <summary>
            /// Starts empty rather than null.
            /// </summary>
            private string _sid = string.Empty;

            public string sid
            {
                get { return _sid; }
                // Assigning sid also sets id. TryParse yields 0 for null, empty or non-numeric
                // text: "42" sets id to 42, while "4a" sets it to 0. Setting id directly leaves
                // sid unchanged.
                set
                {
                    _sid = value;
                    int parsed;
                    int.TryParse(value, out parsed);
                    id = parsed;
                }
            }

            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            public int isDownload
            {
                get { return _isDownload; }
                set { _isDownload = value; }
            }
        }

        /// <summary>
        /// Every member, isUsed included, is a string, and none is initialized, so any member left
        /// unset stays null.
        /// </summary>
        private sealed class UseStateRequest
        {
            private string _authorizeKey;
            private string _id;
            private string _isUsed;

            public string authorizeKey
            {
                get { return _authorizeKey; }
                set { _authorizeKey = value; }
            }

            public string id
            {
                get { return _id; }
                set { _id = value; }
            }

            public string isUsed
            {
                get { return _isUsed; }
                set { _isUsed = value; }
            }
        }

        /// <summary>
        /// Holds the same data as DownSignRequest, but through Get/Set methods instead of
        /// properties. Its constructor likewise starts it with an empty list.
        /// </summary>
        private sealed class DownSignRequestLegacy
        {
            private string _authorizeKey;
            private List<DownSignItem> _downSign;

            public DownSignRequestLegacy()
            {
                SetDownSign(new List<DownSignItem>());
            }

            public string GetAuthorizeKey()
            {
                return _authorizeKey;
            }

            public void SetAuthorizeKey(string value)
            {
                _authorizeKey = value;
            }

            public List<DownSignItem> GetDownSign()
            {
                return _downSign;
            }

            public void SetDownSign(List<DownSignItem> value)
            {
                _downSign = value;
            }
        }
    }
}
