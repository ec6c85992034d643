/*
 * Binds the payment device to the payment service and keeps the credentials it returns. CheckIn
 * reads the current key and serials from the shared SysOptions object and calls the payment
 * utility's CheckIn. On success it writes the new key, device id and time back into those options
 * and saves them all.
 */
using Newtonsoft.Json.Linq;
using System;

namespace Weighing.BLL.Payment
{
    public class PayHelper
    {
        public PayHelper() { }

        private static readonly object _checkincoersLock = new object();
        private static readonly SysOptions _options = SysOptions.Instance;

        /// <summary>
        /// 进件
        /// </summary>
        /// <returns></returns>
        public static bool CheckIn()
        {
            try
            {
                // The lock stops concurrent callers from running two check-ins and overwriting
                // each other's saved key.
                lock (_checkincoersLock)
                {
                    // Runs only while MqttPaymentStatus is false; otherwise the method falls
                    // through and returns false.
                    if (_options.MqttPaymentStatus == false)
                    {
                        var deviceId = _options.PaymentApiSN;
                        var key = _options.PaymentApiSecret;
                        var sn = _options.PaymentDeviceId;
                        if (sn.IsEmpty()) sn = "A1234567";

                        var result = SydaDor.BLL.WoSaiPayUtil.CheckIn(key, deviceId, sn);
                        // Logs a copy with key removed, so the secret stays out of the debug log
                        // while the untouched result is still read below.
                        var logged = result?.DeepClone() as JObject;
                        logged?.Remove("key");
                        LogHelper.Debug("支付进件返回结果：" + logged);
                        if (result != null)
                        {
                            if (result["error"] != null)
                            {
                                LogHelper.Error("支付设备绑定失败");
                                return false;
                            }

                            // A reply without device_id or key throws here; the catch logs it and
                            // the method returns false.
                            deviceId = result["device_id"].ToString();
                            key = result["key"].ToString();
                            LogHelper.Debug("动态密钥：device_id " + deviceId);
                            //进件信息保存
                            _options.LastCheckIn = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            _options.PaymentApiSecret = key;
                            _options.PaymentApiSN = deviceId;
                            OptionsHelper.SaveAllOptions(_options);
                            return true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("支付设备绑定异常", ex);
            }
            return false;
        }
    }
}
