/*
 * Exposes a text API that sets the entry limit in the shared system options and saves them. The
 * singleton's constructor registers the instance with ApiHelper, so the handler is reachable only
 * after Instance is first read. Each call logs a begin entry and then a result entry, and returns
 * a Response whose status stays "failed" unless the save reports a positive count.
 */
using System;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.Peldavex;

[CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE33771234", "示例站点")]
[WebApi("api/sys")]
public class PeldavexIoT : CustomizerBase
{
    public class Request
    {
        public int? AmountLimited { get; set; }
    }

    public class Response
    {
        public string msg { get; set; }

        public string status { get; set; }
    }

    public static readonly object _lock = new object();

    private readonly SysOptions Options = SysOptions.Instance;

    private static PeldavexIoT instance;

    /// <summary>
    /// Double-checked locking on _lock: the outer null test skips the lock once built, and the
    /// inner one stops two threads from both constructing and registering.
    /// </summary>
    public static PeldavexIoT Instance
    {
        get
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new PeldavexIoT();
                    }
                }
            }

            return instance;
        }
    }

    private PeldavexIoT()
    {
        ApiHelper.Instance.RegisterApi(this);
    }

    [TextApi("setCarAmountLimited", "")]
    public Response SetCarAmountLimited(string json)
    {
        string text = "设置卡车接收车辆数量上限";
        DayLogEntity dayLogEntity = new DayLogEntity();
        // The same log entity is written for the begin entry and again for the result, with
        // logtext overwritten in between.
        dayLogEntity.logtext = text + "命令:begin";
        LogHelper.Trace(dayLogEntity.logtext);
        DayLogBLL.Instance.WriteLog(dayLogEntity);
        Response response = new Response();
        response.status = "failed";
        response.msg = "执行" + text + "命令出错:";
        try
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                dayLogEntity.logtext = "设置卡车接收车辆数量上限,参数为空";
                LogHelper.Trace(dayLogEntity.logtext);
                response.msg = dayLogEntity.logtext;
                DayLogBLL.Instance.WriteLog(dayLogEntity);
                return response;
            }

            Request request = JsonExt.DeserializeObject<Request>(json, false);
            if (request == null || !request.AmountLimited.HasValue)
            {
                dayLogEntity.logtext = "设置卡车接收车辆数量上限,参数格式错误";
                LogHelper.Trace(dayLogEntity.logtext);
                response.msg = dayLogEntity.logtext;
                DayLogBLL.Instance.WriteLog(dayLogEntity);
                return response;
            }

            // Negative limits are flipped, so -5 stores 5; an exception thrown here or by the save
            // is caught below and becomes the message.
            int numberOfEntries = Math.Abs(request.AmountLimited.ToInt32());
            Options.NumberOfEntries = numberOfEntries;
            int saveResult = OptionsHelper.SaveAllOptions(Options);
            // Only a positive save count marks success; zero or less keeps "failed" and adds the
            // count to the log text.
            if (saveResult > 0)
            {
                dayLogEntity.logtext = string.Format("设置{0},{1}", text, numberOfEntries);
                response.status = "success";
            }
            else
            {
                dayLogEntity.logtext = $"设置{text},{numberOfEntries},{saveResult}";
            }
        }
        catch (Exception ex)
        {
            dayLogEntity.logtext = "设置卡车接收车辆数量上限异常:" + ex.Message;
        }

        // Here logtext holds the result or exception text, which replaces the default error
        // message in the response.
        if (!string.IsNullOrWhiteSpace(dayLogEntity.logtext))
        {
            response.msg = dayLogEntity.logtext;
            LogHelper.Trace(dayLogEntity.logtext);
            DayLogBLL.Instance.WriteLog(dayLogEntity);
        }

        return response;
    }
}
