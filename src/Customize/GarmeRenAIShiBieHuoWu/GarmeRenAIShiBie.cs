/*
 * Fills the cargo category of a weighing from an external AI image-analysis service and checks
 * that service's health. After each weighing the plate number is copied to a second field. When
 * detection is enabled and no category is already on screen, the plate and lane number are posted
 * to the service, and the returned type is written into CargoCategory through OrderInfo. A "201"
 * (no image) reply gets one retry after a one-second pause. Before a record is saved, a missing
 * CargoCategory entry is filled from MaterialName. The timer runs a health-check GET while
 * detection is enabled.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Weighing;

namespace Customize.GarmeRenAIShiBieHuoWu
{
    /// <summary>
    /// 合顺AI识别货物
    /// </summary>
    [CustomizeKey("945E3D17-DBDE-458A-B673-E5B60ACE1040", "合顺AI识别货物")]
    public class GarmeRenAIShiBie : CustomizerBase
    {
        /// <summary>
        /// Lazy&lt;T&gt; built this way uses its default thread-safe mode, so the factory runs once
        /// even if Instance is first read from several threads; the public constructor still allows
        /// other instances.
        /// </summary>
        private static readonly Lazy<GarmeRenAIShiBie> lazy =
            new Lazy<GarmeRenAIShiBie>(() => new GarmeRenAIShiBie());

        public static GarmeRenAIShiBie Instance
        {
            get { return lazy.Value; }
        }

        public GarmeRenAIShiBie()
        {
        }

        [Option("GarmeRenAIServerAddress")]
        public string ServerAddress { get; set; } = "http://127.0.0.1:8888";

        [Option("GarmeRenImageAnalysisInterface")]
        public string ImageAnalysisInterface { get; set; } = "/api/external/image/analyze";

        /// <summary>
        /// When empty, AnalyzeImage returns a "500" response without calling the server; the value
        /// is also what gets sent as taskId.
        /// </summary>
        [Option("GarmeRenLaneNumber")]
        public string LaneNumber { get; set; } = string.Empty;

        [Option("GarmeRenHealthCheckInterface")]
        public string HealthCheckInterface { get; set; } = "/api/external/health";

        /// <summary>
        /// Gates both recognition in AfterWeighing and the timer health check; the plate copy in
        /// AfterWeighing happens regardless.
        /// </summary>
        [Option("GarmeRenEnableAIDetection")]
        public bool EnableAIDetection { get; set; } = true;

        public override System.Windows.Forms.Form SettingForm
        {
            get
            {
                return new GarmeRenAIShiBieOption();
            }
        }

        protected override void OnTimer()
        {
            // The HealthCheckResponse is not examined here; failures only show up in CheckHealth's
            // own logs.
            if (this.EnableAIDetection)
            {
                CheckHealth();
            }
        }

        public override void AfterWeighing(double weight, Dictionary<string, string> dic)
        {
            try
            {
                TraceLog("货物识别-重量确认后执行!");

                // Done before the enable check so LicensePlateCopy is set on every weighing, even
                // with detection off.
                var plateNo = IMain.GetFieldText("LicensePlate");
                IMain.SetFieldText("LicensePlateCopy", plateNo);

                if (!EnableAIDetection)
                    return;

                // A category already on screen wins over recognition; it is kept in OrderInfo and
                // pushed back unchanged before returning.
                if (!string.IsNullOrEmpty(IMain.GetFieldText("CargoCategory")))
                {
                    TraceLog("货物识别-已有货物类型，跳过识别");
                    OrderInfo["CargoCategory"] = IMain.GetFieldText("CargoCategory");
                    IMain.SetFieldText(OrderInfo, true);
                    return;
                }

                // LaneNumber is passed as the taskId argument, so the request body carries the
                // lane number under that key.
                var response = AnalyzeImage(plateNo, LaneNumber);

                // At most one retry, and Thread.Sleep blocks the calling thread for that second. A
                // second "201" returns without touching the field. Other codes and a null response
                // go straight to ProcessResponse.
                if (response != null && response.Code == "201")
                {
                    TraceLog("货物识别-未检测到图片，1秒后重试");
                    Thread.Sleep(1000);
                    response = AnalyzeImage(plateNo, LaneNumber);

                    if (response != null && response.Code == "201")
                    {
                        TraceLog("货物识别-未检测到图片，仍然失败，跳过自动识别");
                        return;
                    }
                }

                ProcessResponse(response);
            }
            catch (Exception ex)
            {
                ErrorLog("货物识别-执行识别过程中发生异常: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only for "200"; every other code, including null, is just logged.
        /// AfterWeighing ignores the return value.
        /// </summary>
        private bool ProcessResponse(ImageAnalysisResponse response)
        {
            if (response?.Code == "200")
            {
                var carPlate = response.Data?.Type?.ToString();
                TraceLog($"货物识别-识别成功，领域CarPlate: {carPlate}");

                // A "200" with missing Data or Type still writes an empty string, so the category
                // field is cleared rather than left as it was.
                var safeCarPlate = carPlate ?? string.Empty;

                TraceLog("货物识别-更新CargoCategory字段");
                OrderInfo["CargoCategory"] = safeCarPlate;
                IMain.SetFieldText(OrderInfo, true);
                return true;
            }
            else if (response?.Code == "500")
            {
                TraceLog($"货物识别-图片解析错误 500: {response?.Msg}");
                return false;
            }
            else if (response?.Code == "201")
            {
                TraceLog($"货物识别-未检测到图片 201: {response?.Msg}");
                return false;
            }
            else
            {
                TraceLog("货物识别-未知响应");
                return false;
            }
        }

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var dic = args.DataDic;

            // Only an absent key is filled; a key that is present but empty is kept as is.
            // Returning null adds no customize response.
            if (!dic.ContainsKey("CargoCategory"))
            {
                dic["CargoCategory"] = IMain.GetFieldText("MaterialName");
            }

            return null;
        }

        /// <summary>
        /// Returns the newest JPG (by last write time) from the top level of the fixed folder whose
        /// file name contains the camera setting VideoPath, as Base64, or null when none matches.
        /// </summary>
        public string GetCaptureCameraImage()
        {
            var currentCameraIp = new FormOption().VideoPath;

            TraceLog("货物识别-开始获取图片，摄像头ID: " + currentCameraIp);

            // Matching is a substring test, so an empty VideoPath matches every JPG in the folder.
            var file = FileHelper.GetFiles(@"C:\TruckScaleCameraPictures", "*.jpg", SearchOption.TopDirectoryOnly)
                .Where(f => Path.GetFileName(f).Contains(currentCameraIp))
                .OrderByDescending(f => File.GetLastWriteTime(f))
                .FirstOrDefault();

            if (string.IsNullOrEmpty(file))
            {
                TraceLog("货物识别-未找到匹配的图片，摄像头ID: " + currentCameraIp);
                return null;
            }

            TraceLog("货物识别-找到图片: " + Path.GetFileName(file));

            string imageBase64 = Convert.ToBase64String(File.ReadAllBytes(file));
            TraceLog("货物识别-当前摄像头抓拍图片Base64: " + imageBase64.Length);

            return imageBase64;
        }

        /// <summary>
        /// Never throws to the caller: a missing lane number, an empty reply or any exception
        /// becomes a synthetic "500" response. So AfterWeighing's retry logic only sees "201" when
        /// the server itself sends it.
        /// </summary>
        public ImageAnalysisResponse AnalyzeImage(string carPlate, string taskId)
        {
            try
            {
                if (string.IsNullOrEmpty(LaneNumber))
                {
                    TraceLog("货物识别-未配置车道编号，跳过图像解析");
                    return new ImageAnalysisResponse
                    {
                        Code = "500",
                        Msg = "未配置车道编号",
                        Data = null
                    };
                }

                TraceLog("货物识别-调用合顺AI图像解析接口");

                var Request = new
                {
                    carPlate = carPlate,
                    taskId = taskId,
                };

                var jsonContent = JsonConvert.SerializeObject(Request);
                var fullUrl = ServerAddress + ImageAnalysisInterface;

                TraceLog("货物识别-发起请求URL: " + fullUrl);
                TraceLog("货物识别-发起请求BODY: " + jsonContent);

                var responseText = HttpHelper.PostText(fullUrl, jsonContent);

                TraceLog("货物识别-接收到响应: " + responseText);

                if (string.IsNullOrEmpty(responseText))
                {
                    TraceLog("货物识别-请求失败，服务器无响应");
                    return new ImageAnalysisResponse
                    {
                        Code = "500",
                        Msg = "请求失败，服务器无响应",
                        Data = null
                    };
                }

                // The reply is deserialized without checking its code; the caller decides what
                // each code means.
                var response = JsonConvert.DeserializeObject<ImageAnalysisResponse>(responseText);
                ErrorLog("货物识别-响应内容:" + Json.ToJson(response));
                return response;
            }
            catch (Exception ex)
            {
                ErrorLog("货物识别-调用接口异常: " + ex.Message);
                return new ImageAnalysisResponse
                {
                    Code = "500",
                    Msg = "调用接口异常: " + ex.Message,
                    Data = null
                };
            }
        }

        /// <summary>
        /// Like AnalyzeImage, returns a synthetic "500" instead of throwing, for missing
        /// configuration, an empty reply or an exception.
        /// </summary>
        public HealthCheckResponse CheckHealth()
        {
            try
            {
                if (string.IsNullOrEmpty(ServerAddress) || string.IsNullOrEmpty(HealthCheckInterface))
                {
                    TraceLog("货物识别-未配置或接口地址");
                    ErrorLog("货物识别-未配置或接口地址");

                    return new HealthCheckResponse
                    {
                        Code = "500",
                        Msg = "健康检查接口未配置",
                        Data = null
                    };
                }

                TraceLog("货物识别-调用AI服务健康检查接口");
                string responseText = HttpHelper.Get(ServerAddress + HealthCheckInterface);
                TraceLog("货物识别-健康检查响应: " + responseText);

                // An empty reply gets the same "not configured" message as missing settings, so
                // the two cases can only be told apart in the trace log.
                if (string.IsNullOrEmpty(responseText))
                {
                    return new HealthCheckResponse
                    {
                        Code = "500",
                        Msg = "健康检查接口未配置",
                        Data = null
                    };
                }

                return JsonConvert.DeserializeObject<HealthCheckResponse>(responseText);
            }
            catch (Exception ex)
            {
                ErrorLog("货物识别-调用健康检查接口异常: " + ex.Message);
                return new HealthCheckResponse
                {
                    Code = "500",
                    Msg = "调用接口异常: " + ex.Message,
                    Data = null
                };
            }
        }
    }
}
