/*
 * Posts vehicle records as JSON to the address held in Options.UploadDGCTUrl and logs the reply.
 * Axles(DataRow) builds the payload from a weighing row, and AxlesThread runs that on a background
 * thread so the caller does not wait. The parameterless Axles posts fixed values instead of row
 * data. Each reply is parsed as a JSON object, its status_code is compared with Constant.DataTrue,
 * and the outcome is only logged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Aliyun.OSS;
using System;
using System.Threading;
using Weighing.BLL;
using System.Data;
using ArxOne.MrAdvice.Annotation;

namespace Weighing.Pribera
{
    [Aop]
    public class UpLoadDGCTData : PostBase
    {
        public UpLoadDGCTData()
        {
            // url is read once here, so changing the option later does not affect an existing
            // instance.
            url = Options.UploadDGCTUrl;
        }

        /// <summary>
        /// 对接6轴 测超差
        /// </summary>
        private string url;

        /// <summary>
        /// 重载
        /// </summary>
        public void AxlesThread(DataRow dr)
        {
            // The delegate captures the row, so the row must stay unchanged until the thread has
            // read it.
            ThreadStart start = delegate ()
            {
                this.Axles(dr);
            };
            // IsBackground lets the process exit without waiting for this post, and nothing
            // reports the result back to the caller.
            Thread thread = new Thread(start)
            {
                IsBackground = true
            };
            thread.Start();
        }
        /// <summary>
        /// 重载
        /// </summary>
        public void Axles()
        {

            var dataObj = new
            {
                devicenum = "SYZ-001",
                overnum = "5",
                platenumber = "苏K66009",
                levtime = "2021-03-09 09:00:00",
            };
            string strPostData = Json.ToJson(dataObj, Weighing.Comm.DateTimeHelper.FullDateTimeFormatString);

            string sendMsg = Post(this.url, strPostData, true);
            if (!sendMsg.IsEmpty())
            {
                var rtnValue = JsonConvert.DeserializeObject(sendMsg) as JObject;
                string statusCode = rtnValue["status_code"].ToString();
                string message = rtnValue["message"].ToString();
                if (statusCode == Constant.DataTrue)
                {
                    LogHelper.Debug("【UpLoadDGCTData Axles成功返回】：{0}", message);
                }
                else
                {
                    LogHelper.Debug("【UpLoadDGCTData Axles失败返回】：{0}", message);
                }
            }
            else
            {
                LogHelper.Debug("【UpLoadDGCTData Axles发送成功但返回空值】,上传数据：{0}", strPostData);
            }
        }
        public void Axles(DataRow dr)
        {
            string platenumber = dr["CarNumber"].ToString();//车牌
            // overnum and overrate are constants rather than values from the row.
            string overnum ="5";
            string overrate ="3";
            // Each "/" in NetTime becomes "-". Nothing else is padded or reordered, so the text
            // keeps the row's own layout apart from the separator.
            string levtime = dr["NetTime"].ToString().Replace("/", "-");//时间 
            var dataObj = new
            {
                devicenum = "SYZ-001",
                platenumber = platenumber,  //车牌
                overnum = overnum,
                overrate = overrate,
                levtime = levtime//过磅时间
            };
            string strPostData = Json.ToJson(dataObj, Weighing.Comm.DateTimeHelper.FullDateTimeFormatString);

            string sendMsg = Post(this.url, strPostData,true);
            if (!sendMsg.IsEmpty())
            {
                // If the reply is not a JSON object, the as-cast yields null and the next line
                // throws NullReferenceException. The same happens when status_code or message is
                // missing, and this method has no catch.
                var rtnValue = JsonConvert.DeserializeObject(sendMsg) as JObject;
                string statusCode = rtnValue["status_code"].ToString();
                string message = rtnValue["message"].ToString();
                if (statusCode == Constant.DataTrue)
                {
                    LogHelper.Debug("【UpLoadDGCTData Axles成功返回】：{0}", message);
                }
                else
                {
                    LogHelper.Debug("【UpLoadDGCTData Axles失败返回】：{0}", message);
                }
            }
            else
            {
                // An empty reply is logged together with the posted payload.
                LogHelper.Debug("【UpLoadDGCTData Axles发送成功但返回空值】,上传数据：{0}", strPostData);
            }
        }

    }
}
