/*
 * Watches weighbridge readings for the BRIDATIX instrument and turns them into alarms. Start reads
 * the threshold, enables sampling and uploads connectivity results for the instrument IP and the
 * cloud URL. TransferData then appends each reading to a shared list. CheckData, which
 * DeviceInfoJob calls on each trigger, takes the most frequent reading, raises AnalysisResult when
 * an alarm rule matches and clears the list. Login and Exit upload fixed login and exit messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    public class MonitorHelper
    {
        /// <summary>
        /// Subscribers receive an AlarmModel carrying the alarm type and message chosen in
        /// CheckData.
        /// </summary>
        public event EventHandler<MessageArgs> AnalysisResult;

        private static MonitorHelper _instance = null;
        private static readonly object _lock = new object();

        public static MonitorHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new MonitorHelper();
                        }
                    }
                }
                return _instance;
            }
        }

        SysOptions opt = SysOptions.Instance;

        private MonitorHelper()
        {
        }

        /// <summary>
        /// isProcess enables sampling in TransferData. Only Start sets it and only Stop clears it,
        /// and both do so only for the BRIDATIX instrument.
        /// </summary>
        bool isProcess;
        WeighbridgeSettingEntity bridgeModel;
        /// <summary>
        /// Runs only with the BRIDATIX instrument. The threshold comes from enabled weighbridge 1; if
        /// none exists, morethan stays 0.
        /// </summary>
        public void Start()
        {
            
            if (opt.IsBRIDATIXInstrument)
            {
                bridgeModel = BLL.WeighbridgeSettingBLL.Instance.Get(t => t.Enble == true && t.WeighbridgeNum == 1);
                if (bridgeModel != null)
                {
                    // Morethan is stored as text and converted here, with 0 passed as the
                    // fallback.
                    morethan = Utils.StrToDecimal(bridgeModel.Morethan, 0);
                }
                else {
                    LogHelper.Trace("秤台设置错误");
                }
                // Sampling starts even when no weighbridge setting was found, and morethan keeps
                // its current value.
                isProcess = true;

                //在线检测
                Online();

                DorsaNex();
            }
        }
       public void Online()
        {
            // With no instrument IP configured, nothing is pinged and nothing is uploaded.
            if (opt.SensorIp.IsEmpty())
            {
                return;
            }
            string message = "电脑连接仪表网口成功";
            if (!NetHelper.Instance.Ping(opt.SensorIp))
            {
                message = "电脑连接仪表网口失败";
            }
            LogHelper.Trace(message);
            // The result is uploaded as a 通网 alarm whether the ping succeeded or failed; only the
            // message text differs.
            DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.通网, message);
        }

        public void DorsaNex()
        {
            var ret= HttpHelper.GetTest(opt.DordadorURL);
            string message = "连接云平台成功";
            if (!ret)
            {
                message = "连接云平台失败";
            }
            LogHelper.Trace(message);
            // Success and failure are both uploaded under 软件错误 and are told apart only by the
            // message.
            DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.软件错误, message);
        }


        public void Login()
        {
            DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.软件登录,"称重软件登录");
        }
        public void Exit()
        {
            DownloadData.Instance.AlarmMessageUpload(AlarmTypeEnum.软件登录, "称重软件退出");
        }

        public void Stop()
        {
            if (opt.IsBRIDATIXInstrument)
            {
                isProcess = false;
                // While CheckData is analysing, the list is left alone, because CheckData is
                // enumerating it and clears it itself.
                if (!analysis)
                {
                    weight.Clear();
                }
            }
        }

        decimal morethan;
        /// <summary>
        /// The flag is set for the whole of CheckData, and TransferData drops readings while it is
        /// true.
        /// </summary>
        bool analysis;//分析过程
        List<decimal> weight = new List<decimal>();

        /// <summary>
        /// 传递数据
        /// </summary>
        /// <param name="value"></param>
        public void TransferData(decimal value)
        {
            //秤台数据分析
            if (isProcess && !analysis)
            {
                // Readings pile up until CheckData runs, one entry per reading.
                weight.Add(value);
            }
        }

        public void SendAnalysis(AlarmTypeEnum alarmType, string message)
        {
            if (AnalysisResult != null)
            {
                try
                {
                    // A handler exception is logged here and does not reach CheckData, so the list
                    // is still cleared afterwards.
                    AnalysisResult(this, new MessageArgs(new AlarmModel { AlarmType = alarmType, Message = message }));
                }
                catch (Exception ex)
                {
                    LogHelper.Error("仪表结果：{0}", ex);
                }
            }
        }

        /// <summary>
        /// 分析仪表数据
        /// </summary>
        public void CheckData()
        {
            // A call that arrives while an analysis is in progress returns without doing anything.
            if (!analysis)
            {
                analysis = true;

                try
                {
                    if (weight.Count > 0)
                    {
                        LogHelper.Debug("仪表值:{0}", weight.Count);
                        decimal max = weight.Max();
                        decimal min = weight.Min();

                        // Takes the mode: equal values are grouped and the largest group wins. On
                        // a tie, the value seen first wins, because GroupBy keeps first-occurrence
                        // order and OrderByDescending is stable. For example, readings 0, 5, 5, 5,
                        // 2 give 5.
                        decimal value = weight.GroupBy(n => n)
                            .OrderByDescending(g => g.Count())
                            .First()
                            .Key;

                        // With morethan 3, a mode of 5 raises the long-stay alarm. With morethan
                        // 10 it falls to the next branch as a weight not returned to zero. A mode
                        // equal to morethan, or at most 0, only reaches the negative-minimum test,
                        // so readings 0, 0, -1 report a weight below 0.
                        if (value > morethan)
                        {
                            SendAnalysis(AlarmTypeEnum.长时间停留, "车辆长时间停留");

                        }
                        else if (value > 0 && value < morethan)
                        {
                            SendAnalysis(AlarmTypeEnum.数据异常, "重量长时间未置零");
                        } 
                        else if (min < 0)
                        {
                            SendAnalysis(AlarmTypeEnum.数据异常, "重量小于0");
                        }
                        

                        // The list is cleared only after analysis, so checked readings never count
                        // twice. An exception above skips the clear and keeps the readings for the
                        // next run.
                        weight.Clear();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("CheckData error:{0}", ex);
                }
                finally
                {
                    // The finally block reopens sampling even when the analysis throws.
                    analysis = false;
                }
            }
        }

    }
}
