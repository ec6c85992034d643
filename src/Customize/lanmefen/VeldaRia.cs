/*
 * After each weighing is saved, reads the record back by serial number and posts plate, gross
 * weight, axle code and overweight value as JSON to the configured address. PRINETORResponse wraps
 * the reply, and a Code of 0 is logged as success. The single shared Instance also carries the
 * address that the settings form edits and saves. Nothing is sent when the address or serial
 * number is blank or when the record has no memo2.
 */
using System;
using Weighing;
using Weighing.BLL;

namespace Customize.lanmefen
{
    public class PRINETORResponse<T> where T : class, new()
    {
        /// <summary>
        /// A newly created response starts at 1, not at the success value 0.
        /// </summary>
        public int Code { get; set; } = 1;

        public string Msg { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }

    [CustomizeKey("786D1535-D4E8-4EF7-91BE-59EE142243C8", "lanmefen")]
    public class VeldaRia : CustomizerBase
    {
        weight_informationBLL _weightInformationBLL = weight_informationBLL.Instance;
        private VeldaRia() { }

        static VeldaRia _instance = new VeldaRia();

        public static VeldaRia Instance { get { return _instance; } }
        [Option("ApiSaveTrkAxles")]
        public string ApiSaveTrkAxles { get; set; }

        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            if (!string.IsNullOrWhiteSpace(ApiSaveTrkAxles) && !string.IsNullOrWhiteSpace(serialNumber))
            {
                try
                {
                    var weightInfo = _weightInformationBLL.GetModelByNo(serialNumber);
                    if (weightInfo != null && !string.IsNullOrWhiteSpace(weightInfo.memo2))
                    {
                        // Axles keeps only the first character of memo2, e.g. a memo2 starting
                        // with "3" gives "3"; a null gross weight gives a null PoundWgt.
                        var model = new SaveTrkAxlesModel
                        {
                            Trk = weightInfo.car_number,
                            PoundWgt = weightInfo.gross_weight?.ToString(),
                            Axles = weightInfo.memo2?.Substring(0, 1),
                            OverWeight = weightInfo.memo4,
                        };
                        //轴数编码，1 - 两轴，2 - 三轴，3 - 四轴，4 - 五轴及以上
                        string postText = model.SerializeObject(false, "TIME");
                        // Only a parsed reply with Code 0 counts as accepted; both outcomes are
                        // only logged, with nothing retried or stored.
                        var result = HttpHelper.PostText(ApiSaveTrkAxles, postText, "application/json");
                        var data = result.DeserializeObject<PRINETORResponse<object>>(false);
                        if (data?.Code == 0)
                        {
                            TraceLog($"轴数上传成功：{serialNumber}，{result}");
                        }
                        else
                        {
                            TraceLog($"轴数上传失败：{serialNumber}，{postText}，{result}");
                        }
                    }
                    else
                    {
                        ErrorLog(this.GetType().Name + "，此磅单没有次轴加载信息，不上传轴数！" + serialNumber);
                    }
                }
                catch (System.Exception ex)
                {
                    //轴数编码(Axles)， 轴数编码，1 - 两轴，2 - 三轴，3 - 四轴，4 - 五轴及以上
                    ErrorLog("上传轴数失败，流水号：" + serialNumber + "，" + ApiSaveTrkAxles + "，" + ex.Message);
                }
            }
            else
            {
                TraceLog("没有配置上传轴数接口,或没有流水号！ApiSaveTrkAxles：" + ApiSaveTrkAxles + "，Code：" + serialNumber);
            }
            // Every path returns null, including success, failure and the skipped cases.
            return null;
        }
    }
}
