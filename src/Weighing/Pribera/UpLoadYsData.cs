/*
 * Sends a periodic heartbeat to a web endpoint. A one-second WinForms timer created in the
 * constructor counts ticks in _WorkSec and, every 300 ticks, may start a background thread that
 * posts the current time and logs any empty, non-zero or failed reply. Start and Stop only enable
 * and disable that timer, so nothing is sent until Start is called.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Weighing.BLL;

namespace Weighing.Pribera
{
    /// <summary>
    /// 专用衡器数据上传
    /// </summary>
    [Aop]
    public class UpLoadYsData : PostBase
    {
        /// <summary>
        /// 接口域名
        /// </summary>
        private string domainName;
        /// <summary>
        /// 接口地址
        /// </summary>
        private string interfaceUrl;
        /// <summary>
        /// 日志对象
        /// </summary>
        private Logger _NlogObj = null;
        /// <summary>
        /// 上传线程工作状态
        /// </summary>
        private bool _IsWork = false;
        /// <summary>
        /// 上传线程工作计数
        /// </summary>
        private int _WorkCount = 0;
        /// <summary>
        /// 批量上传计时器
        /// </summary>
        private System.Windows.Forms.Timer tmerBatchSync = null;
        /// <summary>
        /// Seconds elapsed since Start. It advances once per tick, wraps to 0 at 36000, and only
        /// its multiples of 300 trigger work.
        /// </summary>
        private int _WorkSec = 0;

        public UpLoadYsData()
        {
            _NlogObj = LogManager.GetLogger("logWebServiceLog");
            // Tick runs on the thread that owns the message loop, so the network call is pushed to
            // a separate thread in SendHeartbeat.
            tmerBatchSync = new System.Windows.Forms.Timer { Interval = 1000 };
            tmerBatchSync.Tick += tmerBatchSync_Tick;
        }

        private void tmerBatchSync_Tick(object sender, EventArgs e)
        {
            if (_WorkSec == 36000)
            {
                _WorkSec = 0;
            }
            // Because _WorkSec starts at 0, the first tick after Start lands here, and then every
            // 300 ticks after that. Since 36000 is a multiple of 300, the wrap keeps the cadence.
            if (_WorkSec % 300 == 0)
            {
                if (!_IsWork)
                {
                    _WorkCount = 0;
                    SendHeartbeat();
                }
                // When _WorkCount passes 10, both counters are reset, which clears _IsWork so the
                // next slot sends again.
                if (_WorkCount > 10)
                {
                    _WorkCount = 0;
                    _IsWork = false;
                }
                _WorkCount++;
            }
            _WorkSec++;
        }

        /// <summary>
        /// 开始线程
        /// </summary>
        public void Start()
        {
            // tmerBatchSync is created in the constructor with a one-second interval.
            tmerBatchSync.Enabled = true;
        }

        /// <summary>
        /// 结束线程
        /// </summary>
        public void Stop()
        {
            tmerBatchSync.Enabled = false;
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void SendHeartbeat()
        {
            new System.Threading.Thread(HeartbeatThreadMethod) { IsBackground = true }.Start();//发送心跳，来刷新token值且长健状态，防止长时间不发包，服务器之间断开TCP连接
        }

        /// <summary>
        /// 发送心跳线程处理方法
        /// </summary>
        private void HeartbeatThreadMethod()
        {
            try
            {
                Dictionary<string, object> keyValuePairs = new Dictionary<string, object>
                {
                    ["now"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                // TrimEnd drops a trailing slash from the domain, so joining it with an interface
                // path that starts with '/' gives a single slash.
                var url = $"{this.domainName.TrimEnd('/')}{this.interfaceUrl}";
                var res = this.Post(url, string.Empty, keyValuePairs, false, false);
                if (string.IsNullOrEmpty(res))
                {
                    _NlogObj.Trace("发送心跳包 接口返回空值");
                    return;
                }
                var returnMsg = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnMsg>(res);
                if (returnMsg.code != 0)
                {
                    _NlogObj.Trace($"发送心跳包 返回错误，code={returnMsg.code}，msg={returnMsg.msg}");
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here and is only traced, including a reply that is not valid
                // ReturnMsg JSON; the background thread then exits quietly.
                _NlogObj.Trace($"发送心跳包失败。{ex.Message}");
            }
        }
    }
}
