/*
 * Sends a passAccount request to a remote endpoint on a background thread, paced by a one-second
 * Windows Forms timer. Start and Stop only enable or disable that timer. Each tick advances a
 * counter, and on every 300th tick, while the _hasPassAccount flag is false, a new thread posts
 * the current request time to a URL built from the base address and client id. The reply is parsed
 * as ReturnMsg and only logged, and every error is caught on that thread, so none reaches the
 * caller.
 */
using ArxOne.MrAdvice.Advice;
using NLog;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Weighing
{
    [Aop]
    public class UpLoadYsData : PostBase
    {
        private string _gTimeUploadUrl;
        private string _clientId;
        private Logger _log = LogManager.GetCurrentClassLogger();
        private bool _hasPassAccount;
        private int _passAccountTimeOutCount;
        private int _currentCount;
        private System.Windows.Forms.Timer _timer;

        public UpLoadYsData()
        {
            // A Windows Forms timer raises Tick through the message loop of the thread that
            // created it, so the counters below are only touched there, while the network call
            // runs on its own thread.
            _timer = new System.Windows.Forms.Timer { Interval = 1000 };
            _timer.Tick += timer_Tick;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The counter wraps after 36000 ticks, about ten hours at one tick per second. Both 0
            // and 36000 are multiples of 300, so the five-minute rhythm is unbroken across the
            // wrap.
            if (_currentCount == 36000)
            {
                _currentCount = 0;
            }
            // Fires on the very first tick (count 0) and then every 300 ticks, about every five
            // minutes.
            if (_currentCount % 300 == 0)
            {
                if (!_hasPassAccount)
                {
                    _passAccountTimeOutCount = 0;
                    PassAccount();
                }
                // This count only climbs while the flag is true, because a false flag zeroes it
                // each slot. On the slot after it passes ten, it is zeroed and the flag is
                // cleared, so requests resume at the next slot.
                if (_passAccountTimeOutCount > 10)
                {
                    _passAccountTimeOutCount = 0;
                    _hasPassAccount = false;
                }
                _passAccountTimeOutCount++;
            }
            _currentCount++;
        }

        public void Start()
        {
            _timer.Enabled = true;
        }

        public void Stop()
        {
            _timer.Enabled = false;
        }

        private void PassAccount()
        {
            // Each call starts a new background thread, so a slow server does not stall the timer,
            // and the thread does not keep the process alive on exit.
            new Thread(IssuedPassAccount) { IsBackground = true }.Start();
        }

        private void IssuedPassAccount()
        {
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    {
                        "requestTime", DateTime.Now.ToString("yyyyMMddHHmmss")
                    }
                };
                // Trailing slashes are trimmed so that exactly one separator remains: base "api/"
                // with client "A1" gives "api/passAccount/terminal/A1". A null base throws here,
                // and the catch below logs it.
                string url = string.Format("{0}/passAccount/terminal/{1}", _gTimeUploadUrl.TrimEnd('/'), _clientId);
                string result = Post(url, string.Empty, parameters, false, false);
                // An empty reply is logged and ends the attempt; a non-zero code is logged
                // together with its message.
                if (string.IsNullOrEmpty(result))
                {
                    _log.Trace("设备未配通！");
                    return;
                }
                ReturnMsg model = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnMsg>(result);
                if (model.code != 0)
                {
                    _log.Trace(string.Format("配通状态码：{0}，信息：{1}", model.code, model.msg));
                }
            }
            catch (Exception ex)
            {
                _log.Trace("配通错误：" + ex.Message);
            }
        }
    }
}
