/*
 * Checks the payment terminal in with the WoSai payment API and saves the serial number and secret
 * it returns, so later check-ins use them.
 */
using SydaDor.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace SydaDor.BLL
{
    public  class PayHelper
    {
        public PayHelper()
        {
        }

        /// <summary>
        /// 通用锁
        /// </summary>
        readonly static object lockHleper = new object();
        /// <summary>
        /// 系统公共配置
        /// </summary>
        static SysOptions opt = OptionsHelper.Options;
        /// <summary>
        /// 系统签到，需要读取 setting.xml 中关键字 PaymentApiSecret 进行签到处理
        /// 并将返回的 sn 和 secret 作为新任 secret 进行保存更新；然后同时保存签到时间为 LastCheckIn
        /// </summary>
        /// <returns></returns>
        public static bool CheckIn()
        {
            try
            {
                // The lock stops two check-ins from reading and replacing the sn and secret at the
                // same time.
                lock (lockHleper)
                {

                    JObject resultObj;
                    string sn = opt.PaymentApiSN;
                    string secret = opt.PaymentApiSecret;
                    string deviceId = opt.PaymentDeviceId;
                    resultObj = WoSaiPayUtil.CheckIn(secret, sn, "CheckIn");

                    LogHelper.Debug("CheckIn：" + resultObj);

                    if (resultObj != null)
                    {
                        // An "error" key in the reply means failure, and the stored sn and secret
                        // are left as they were.
                        if (resultObj["error"] != null)
                        {
                            LogHelper.Error("CheckIn 失败");
                            return false;
                        }
                        sn = resultObj["sn"].ToString();
                        secret = resultObj["secret"].ToString();
                        LogHelper.Debug("new sn:" + sn);
                        // The options are updated in memory first, then only these three settings
                        // are saved.
                        opt.PaymentApiSecret = secret;
                        opt.PaymentApiSN = sn;
                        opt.LastCheckIn = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        OptionsHelper.SaveOption("PaymentApiSN","PaymentApiSecret","LastCheckIn");
                        return (true);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("CheckIn Error", ex);
            }
            // This is reached when the reply is null or an exception was logged, for example when
            // "sn" or "secret" is missing from the reply.
            return (false);
        }


    }
}
