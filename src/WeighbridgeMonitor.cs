/*
 * Watches the weighbridge's zero point and reports alarms through a single shared instance from
 * Instance(). LoadSettings must run first in instrument mode: it reads the threshold from setting
 * number 1, turns on collection and reports sensor and public-network reachability. RecordWeight
 * then buffers readings until StopCollecting or AnalyzeWeights ends the cycle. AnalyzeWeights
 * compares the most frequent reading with the threshold and passes any alarm to handlers
 * registered through AddAlarmHandler. Without LoadSettings, zeroState stays false and nothing is
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

public sealed class WeighbridgeMonitor
{
    private WeighbridgeMonitor() { }

    /// <summary>
    /// Created lazily by Instance().
    /// </summary>
    static WeighbridgeMonitor instance = null;
    static readonly object padlock = new object();
    /// <summary>
    /// Changed only by the lock-free compare-and-swap loops in AddAlarmHandler and
    /// RemoveAlarmHandler.
    /// </summary>
    private EventHandler<MessageArgs> MessageArgsHandler;

    bool zeroState;
    WeighbridgeSettingEntity wset;
    /// <summary>
    /// Readings buffered while zeroState is true. Emptied by StopCollecting or after a successful
    /// AnalyzeWeights.
    /// </summary>
    List<decimal> lstWeight = new List<decimal>();
    SysOptions parameters = OptionsHelper.Options;
    bool isAnalyzing;
    /// <summary>
    /// Threshold used by AnalyzeWeights, parsed from the setting's Morethan field.
    /// </summary>
    decimal outboundZero;

    public void AddAlarmHandler(EventHandler<MessageArgs> handler)
    {
        EventHandler<MessageArgs> previous;
        EventHandler<MessageArgs> current = this.MessageArgsHandler;
        do
        {
            previous = current;
            var combination = (EventHandler<MessageArgs>)Delegate.Combine(previous, handler);
            // If another thread replaced the delegate since it was read, the swap fails and the
            // loop retries on the newer value, so a concurrent add is never lost.
            current = System.Threading.Interlocked.CompareExchange(ref this.MessageArgsHandler, combination, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    public void RemoveAlarmHandler(EventHandler<MessageArgs> handler)
    {
        EventHandler<MessageArgs> previous;
        EventHandler<MessageArgs> current = this.MessageArgsHandler;
        do
        {
            previous = current;
            // Delegate.Remove returns the list unchanged when the handler is not in it.
            var removed = (EventHandler<MessageArgs>)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.MessageArgsHandler, removed, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// 单实例
    /// </summary>
    /// <returns></returns>
    public static WeighbridgeMonitor Instance()
    {
        // Double-checked locking: the outer test skips the lock once created, and the inner test
        // stops two waiting threads from each building an instance.
        if (instance == null)
        {
            lock (padlock)
            {
                if (instance == null)
                {
                    instance = new WeighbridgeMonitor();
                }
            }
        }
        return instance;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void LoadSettings()
    {
        if (parameters.IsBRIDATIXInstrument) //仪表
        {
            wset = WeighbridgeSettingBLL.Instance.Get(i => i.Enble == true && i.WeighbridgeNum == 1);
            if (wset != null)
            {
                this.outboundZero = Utils.StrToDecimal(wset.Morethan, 0);
            }
            else
            {
                // With no setting found, outboundZero keeps its previous value, 0 on first load,
                // and collection is still enabled.
                LogHelper.Trace("仪表系数为空；更多量程");
            }
            this.zeroState = true;
            NotifySensorStatus();
            NotifyDordadorStatus();
        }
    }

    /// <summary>
    /// 检查App IP Ping
    /// </summary>
    public void NotifySensorStatus()
    {
        // No sensor IP configured means no ping and no message at all.
        if (parameters.SensorIp.IsEmpty()) return;
        string msg = "SensorIp Ping is Failure!";
        if (NetHelper.Instance.Ping(parameters.SensorIp)) msg = "SensorIp Ping is OK!";

        // When WeiXinMessage is off, the result is neither logged nor uploaded.
        if (parameters.WeiXinMessage)
        {
            LogHelper.Trace(msg);
            DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.NetworkDisConnect, msg);
        }
    }

    /// <summary> 
    /// 检查公网连接
    /// </summary>
    public void NotifyDordadorStatus()
    {
        bool isok = JobScheduler.GetInstance().TryPostUrl(parameters.DordadorURL);
        string msg = "公网连接正常！";
        if (!isok)
        {
            msg = "公网连接中断！";
        }

        if (parameters.WeiXinMessage)
        {
            LogHelper.Trace(msg);
            DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.PingWANFailure, msg);
        }
    }

    /// <summary> 
    /// 车辆上仪表前 副秤上线报警     
    /// </summary>
    public void NotifyWarningA()
    {
        if (!parameters.WeiXinMessage)
        {
            return;
        }
        DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.FuCehuangLiuPngFailure, "副秤上线失败！");
    }

    /// <summary> 
    /// 车辆上仪表前 副秤下线报警     
    /// </summary>
    public void NotifyWarningB()
    {
        if (!parameters.WeiXinMessage)
        {
            return;
        }
        // Uses the same alarm type as NotifyWarningA; only the text differs.
        DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.FuCehuangLiuPngFailure, "副秤上下线失败！");
    }

    /// <summary>
    /// 检查停止
    /// </summary>
    public void StopCollecting()
    {
        if (parameters.IsBRIDATIXInstrument)
        {
            zeroState = false;
            // While AnalyzeWeights runs it owns the list and clears it itself.
            if (!isAnalyzing)
            {
                lstWeight.Clear();
            }
        }
    }

    /// <summary>
    /// 检查添加
    /// </summary>
    /// <param name="weight"></param>
    public void RecordWeight(decimal weight)
    {
        // Readings arriving outside a collection cycle or during analysis are dropped.
        if (zeroState && !isAnalyzing)
        {
            lstWeight.Add(weight);
        }
    }

    /// <summary>
    /// 发送徽信报警消息
    /// </summary>
    /// <param name="type"></param>
    /// <param name="message"></param>
    public void RaiseAlarm(AlarmTypeEnum type, string message)
    {
        if (MessageArgsHandler != null)
        {
            // A throwing handler is logged here instead of reaching the caller.
            try
            {
                MessageArgsHandler(this, new MessageArgs(new AlarmModel()
                {
                    AlarmType = type,
                    Message = message,
                }));
            }
            catch (Exception ex)
            {
                LogHelper.Error("SendWeiXinMessage异常>>", ex);
            }
        }
    }

    /// <summary>
    /// 计算完成 比较输出零点 超差产生报警消息
    /// </summary>
    public void AnalyzeWeights()
    {
        // Guards against re-entry; isAnalyzing also pauses RecordWeight and StopCollecting's
        // clear.
        if (isAnalyzing) return;
        isAnalyzing = true;
        try
        {
            if (lstWeight.Count > 0)
            {
                LogHelper.Debug("max>{0}", lstWeight.Count);
                var max = lstWeight.Max();
                var min = lstWeight.Min();
                // Mode of the readings: [0.5, 0.2, 0.5] gives key 0.5 (count 2). On ties, the
                // stable sort keeps the value seen first.
                var group = lstWeight.GroupBy(g => g).OrderByDescending(o => o.Count()).First();

                // With outboundZero 0.3, key 0.5 raises OutboundZeroMore and key 0.2 raises
                // OutboundZeroLess. A key equal to the threshold, zero or negative falls to the
                // min check: [0, 0, -0.1] gives key 0, min -0.1, and raises "零点为负".
                if (group.Key > outboundZero)
                {
                    RaiseAlarm(AlarmTypeEnum.OutboundZeroMore, "零点偏差大;输出零点数据大于设置值;请及时检查仪表"); //计算/校准输出零点数据大于设置值即报警;
                }
                else if (group.Key > 0 && group.Key < outboundZero)
                {
                    RaiseAlarm(AlarmTypeEnum.OutboundZeroLess, "零点偏正常置;输出零点数据小于设置值");
                }
                else if (min < 0)
                {
                    RaiseAlarm(AlarmTypeEnum.OutboundZeroLess, "零点为负");
                }
                // Reached only when no exception occurred. After a failure the readings stay
                // buffered.
                lstWeight.Clear();
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("Finish ", ex);
        }
        finally
        {
            // Reset in finally so recording can resume even after a failed analysis.
            isAnalyzing = false;
        }
    }
}
