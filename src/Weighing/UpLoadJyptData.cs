/*
 * Sends weighing records stored in the local weightInformation table to a remote transport
 * platform over HTTP, and records each outcome in the row's juPingWB column. CheckNetState, or a
 * background thread started by JyptUpLoadThreadBegin, runs JyptUpLoadThread. That method selects
 * up to ten pending serial numbers and passes each one to JyptUpLoadData. There the row is
 * reloaded, a waybill revocation is sent, the waybill is checked against the car number, and the
 * weights are posted. Platform calls get the shared GlobalVars.uploadTokenId through
 * GetAccess_token. Each URL is jyptDomain plus a path field, so both must be set first.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using NLog;
using Newtonsoft.Json;
using System.Web;
using System.Collections.Generic;
using Weighing.BLL;
using UpLoadJyptDataModel = Weighing.Pribera.UpLoadJyptDataModel;
using System.Net.Http.Headers;

namespace Weighing
{
    /// <summary>
    /// 江运平台上传类
    /// </summary>
    [Aop]
    public class UpLoadJyptData
    {
        //参数
        private string jyptDomain;//主域名
        private string Login_url;//登陆连接
        private string Register_url;//注册连接
        private string CheckToken_url;//校验令牌连接
        private string ExitLogin_url;//退出登陆
        private string GetCarInfo_url; //司机车辆和计量设备所属资源信息查询接口(根据身份证和车牌)
        private string ChangeCarInfo_url;//修改地磅来称重数据地址链接
        private string CheckWayBill_url;//校验电子运单号是否正确
        private string WriteEntrance_url;//写入过磅站入场数据
        private string UpLoadData_url;//上传称重数据
        private string DeleteWbill_url;//撤销指定的运单信息
        private string UpLoadCarInfo_url;//通知江运平台推送运输司机和车辆信息
        private string GetWBillNo_url;//根据计量设备id获取当天在该计量设备称重的已派发运单数据
        private string Client_id;//客户端id
        private string Client_secret;//客户端秘钥
        /// <summary>
        /// Sent as the Secret header by every request builder here, whether or not a bearer token
        /// is also sent.
        /// </summary>
        private string Secret;//请求头秘钥
        /// <summary>
        /// Sent as the raw Authorization header by the multipart Post, and by the JSON Post when it
        /// gets no token. Token-based calls send Bearer plus the token instead.
        /// </summary>
        private string authorization;//认证信息
        private string JYPTUserName;//江运平台账号
        private string JYPTPassWord;//江运平台密码
        private string spareParam;//备用参数
        /// <summary>
        /// Read once per row in JyptUpLoadThread. When it is false, the pending rows are still
        /// queried but none of them is uploaded.
        /// </summary>
        private bool isJyptLogin;//是否上传江运平台
        private string stationName;//过磅站名称
        private string stationId;//过磅站id
        /// <summary>
        /// Works with serialNumber to gate CheckNetState. While this is false, every check runs an
        /// upload pass. Once it is true, uploads pause until serialNumber passes 10 and the flag is
        /// cleared.
        /// </summary>
        private bool IsWriteInfo;//是否写卡成功
        private int serialNumber;//计数
        /// <summary>
        /// Separate from GlobalVars.uploadTokenId, which is the token that GetAccess_token fills
        /// and the requests send. JyptUpLoadData(string) reads this field only to decide whether to
        /// log a message.
        /// </summary>
        private string uploadTokenId;//令牌

        //日志记录
        private Logger wLog;
        //定时器
        private int iTimeCount;
        /// <summary>
        /// Switched on and off only through JyptStart and JyptStop. iTimeCount counts calls of
        /// CheckNetState, which has the (sender, EventArgs) shape of a tick handler.
        /// </summary>
        private System.Windows.Forms.Timer CheckTimer;
        //系统设置ini类
        SysOptions sysSettingIni;

        #region 構造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UpLoadJyptData()
        {
        }
        #endregion

        #region 启动时获取令牌（Access_token）

        #region 启动时获取令牌（Access_token）
        /// <summary>  
        /// /启动时获取令牌（Access_token）  
        /// </summary>  
        /// <returns></returns>  
        private bool GetAccess_token()
        {
            // An empty token means no token has been obtained yet. A new one is requested at once,
            // without first asking the platform whether the old one expired.
            if (String.IsNullOrEmpty(GlobalVars.uploadTokenId))
            {
                getJyptToken();
                // getJyptToken clears the token before it asks for a new one, so an empty value
                // afterwards is the only failure signal it gives.
                if (String.IsNullOrEmpty(GlobalVars.uploadTokenId))
                {
                    wLog.Trace("Login Faulure");
                    return false;
                }
            }
            else
            {
                // IsTimeout sends one GET each time it runs, so every token-guarded call costs an
                // extra check request. It also returns true when the check itself fails, which
                // forces a new token.
                if (IsTimeout())
                {
                    getJyptToken();
                    if (String.IsNullOrEmpty(GlobalVars.uploadTokenId))
                    {
                        wLog.Trace("Login Faulure");
                        return false;
                    }
                }
            }
            // An empty reply from the check counts as not expired, so the existing token is kept
            // without confirmation.
            return true;
        }
        #endregion

        #region 刷新登陆信息
        /// <summary>
        /// 刷新登陆信息
        /// </summary>
        /// <returns></returns>
        public bool JyptLoginRegisterEx()
        {
            // JyptLogin's result is discarded and false is returned in every case, so callers
            // cannot learn a login outcome from this method.
            JyptLogin();
            return false;
        }
        #endregion

        #region 平台登陆
        /// <summary>
        /// 平台登陆
        /// </summary>
        /// <returns></returns>
        private bool JyptLogin()
        {
            // Returns true without contacting the platform, so the JyptLogin guard in
            // JyptUpLoadData(DataRow) always passes.
            return true;
        }
        #endregion

        #region 检查是否超时
        /// <summary>
        /// 检查是否超时
        /// </summary>
        /// <returns></returns>
        private bool IsTimeout()
        {
            // Defaults to not expired, which is the result an empty reply leaves in place.
            bool result = false;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // The token travels in the query string as it is. Get does not URL-encode values,
                // and no bearer header is added because WithToken is false.
                dic["token"] = GlobalVars.uploadTokenId;
                string url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), CheckToken_url);
                string json = Get(url, dic, false, false);
                // The reply's data field is turned into a bool with Convert.ToBoolean, and true
                // means the platform reclaimed the token. When Get fails it returns the exception
                // text, which is not JSON, so deserialization throws and the catch below reports
                // expiry.
                if (!string.IsNullOrEmpty(json) && Convert.ToBoolean(JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(json).data))
                {
                    //超时，计算平台已经回收令牌
                    result = true;
                }
            }
            catch (Exception ex)
            {
                wLog.Error("检查令牌是否超时失败：" + ex.Message);
                // Treating a failed check as expiry makes GetAccess_token fetch a new token
                // instead of reusing one it could not check.
                result = true;
            }

            return result;
        }
        #endregion

        #region 获取指定站点令牌
        /// <summary> 
        ///获取指定站点令牌
        /// </summary>
        private void getJyptToken()
        {
            // Clearing the token first means every path that misses the success branch leaves it
            // empty for GetAccess_token to detect. That covers an empty reply, an error reply and
            // a failure inside Post.
            GlobalVars.uploadTokenId = string.Empty;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("client_id", Client_id);
            dic.Add("client_secret", Client_secret);
            // These four values are written as multipart form parts by the first Post overload.
            // site_code is a fixed value.
            dic.Add("grant_type", "client_secret");
            dic.Add("site_code", "1111");
            string url;
            // Register_url is the token endpoint used here, not Login_url.
            url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), Register_url);
            string json = Post(url, dic, "POST");
            if (!string.IsNullOrEmpty(json))
            {
                // IndexOf returns -1 when "error" is absent, so the success branch runs when the
                // text is missing or starts at index 0. Any later occurrence, even inside a normal
                // value, sends the reply to the error branch.
                if (json.IndexOf("error") <= 0)
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnToken>(json);
                    GlobalVars.uploadTokenId = data.access_token;
                    // The issue time is stored as local now. Expiry checks in this class go
                    // through IsTimeout, not through this time.
                    GlobalVars.uploadExpiresTime = System.DateTime.Now.ToLocalTime();
                }
                else
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(json);
                    wLog.Error(string.Format("获取令牌失败，返回消息：{0}", data.msg));
                }
            }
        }
        #endregion

        #endregion

        private void CheckNetState(object sender, EventArgs e)
        {
            // iTimeCount wraps at 36000. Because 36000 is a multiple of 60, the reset lands on a
            // tick that runs the check anyway, so checks stay 60 calls apart.
            if (iTimeCount == 36000)
            {
                iTimeCount = 0;
            }
            if (iTimeCount % 60 == 0)//一分钟判断一次
            {
                // While IsWriteInfo is false, serialNumber is reset and an upload pass runs on
                // this call's own thread. The handler therefore does not return until every
                // selected row has been sent.
                if (!IsWriteInfo)
                {
                    serialNumber = 0;
                    JyptUpLoadThread();
                }
                // Trace with IsWriteInfo true and serialNumber 0: checks 1 to 11 raise the count
                // to 11 without uploading. Check 12 finds 11 > 10, clears IsWriteInfo and leaves
                // serialNumber at 1. Check 13 uploads again.
                if (serialNumber > 10)
                {
                    serialNumber = 0;
                    IsWriteInfo = false;
                }
                serialNumber++;
            }
            // Counted after the test, so the first call, with iTimeCount at 0, runs a check
            // immediately.
            iTimeCount++;
        }

        /// <summary>
        /// 开启定时器
        /// </summary>
        public void JyptStart()
        {
            // Only toggles Enabled, so CheckTimer must already be assigned or this throws
            // NullReferenceException.
            CheckTimer.Enabled = true;
        }

        /// <summary>
        /// 关闭定时器
        /// </summary>
        public void JyptStop()
        {
            CheckTimer.Enabled = false;
        }

        #region 通过交运平台验证电子运单并上传称重数据
        /// <summary>
        /// 通过交运平台验证电子运单并上传称重数据
        /// </summary>
        /// <param name="SN"></param>
        public bool JyptUpLoadData(string SN)
        {
            //登陆平台
            JyptLoginRegisterEx();
            // An empty instance field is only logged. Processing continues to the row lookup
            // either way, and the token is obtained later by GetAccess_token.
            if (String.IsNullOrEmpty(uploadTokenId))
            {
                wLog.Error("车辆登记信息，登陆失败");
            }

            // The row is reloaded by serial number so that JyptUpLoadData(DataRow) gets every
            // column it reads, not just the serialNumber column from the pending-row query.
            DataRow dr = GetDataRow(SN);

            if (dr != null)
            {
                // Returns the upload's result. A serial number with no matching row gives false,
                // and nothing is sent.
                return JyptUpLoadData(dr);
            }
            return false;
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        private DataRow GetDataRow(string sn)
        {
            DataTable dt = weight_informationBLL.Instance.GetWeightInfo(sn);
            // Only the first matching row is used, and an empty table gives null.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }
        #endregion

        #region 上传车辆信息
        /// <summary>
        /// 通过车辆信息获取平台信息
        /// </summary>
        /// <param name="carInfo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private UpLoadJyptDataModel.ReturnCarInfo[] JyptUpLoadData(UpLoadJyptDataModel.sctCarInfo carInfo, out string msg)
        {
            msg = "";
            // The 1000-slot array holds only nulls. It is returned unchanged on login failure, an
            // empty reply or an error, so callers get a non-null array of nulls rather than null.
            // On success it is replaced by whatever array the platform sends.
            UpLoadJyptDataModel.ReturnCarInfo[] srDataBean = new UpLoadJyptDataModel.ReturnCarInfo[1000];

            try
            {
                //调用平台接口
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("driverName", carInfo.driverName);
                dic.Add("electronicNumber", carInfo.electronicNumber);
                dic.Add("driverPhone", carInfo.driverPhone);
                dic.Add("vehicleNum", carInfo.vehicleNum);
                // The fields are gathered before the token check, so a login failure returns with
                // msg set and nothing sent.
                if (!GetAccess_token())
                {
                    msg = "Login Faulure";
                    return srDataBean;
                }

                string json;
                string url;
                url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), UpLoadCarInfo_url);
                // Sent as one JSON object with every value quoted as a string, for example
                // {"driverName":"A",...,"vehicleNum":"B"}.
                json = Post(url, GlobalVars.uploadTokenId, dic, true, false);
                if (!string.IsNullOrEmpty(json))
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnCarInfoReturnMsg>(json);
                    // Only code 0 counts as success; any other code keeps the null-filled array
                    // and copies the platform message into msg. A non-JSON reply, such as
                    // exception text from Post, throws during deserialization and is handled by
                    // the catch.
                    if (data.code == 0)
                    {
                        srDataBean = data.data;
                    }
                    else
                    {
                        wLog.Error(string.Format("调用平台接口通过车辆信息获取平台信息失败，返回消息：{0}", data.msg));
                        msg = data.msg;
                    }
                }
            }
            catch (Exception ex)
            {
                wLog.Error(string.Format("调用平台接口通过车辆信息获取平台信息失败，返回消息：{0}", ex.Message));
                msg = ex.Message;
            }
          
            return srDataBean;
        }
        #endregion

        #region 上传运单信息
        /// <summary>
        /// 上传运单信息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private UpLoadJyptDataModel.WayBillInfo[] JyptUpLoadData(out string msg)
        {
            msg = "";
            // Same contract as the car-info call: a 1000-slot array of nulls unless a code 0 reply
            // replaces it.
            UpLoadJyptDataModel.WayBillInfo[] srDataBean = new UpLoadJyptDataModel.WayBillInfo[1000];

            try
            {
                if (!GetAccess_token())
                {
                    msg = "Login Faulure";
                    return srDataBean;
                }

                //调用平台接口
                string json;
                string url;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), GetWBillNo_url);
                // The parameter dictionary is empty, so the request goes to GetWBillNo_url
                // followed by a bare "?", with the bearer token header.
                json = Get(url, dic, false, true);
                if (!string.IsNullOrEmpty(json))
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.WayBillInfoReturnMsg>(json);
                    if (data.code == 0)
                    {
                        srDataBean = data.data;
                    }
                    else
                    {
                        wLog.Error(string.Format("调用平台接口通过车辆信息获取平台信息失败，返回消息：{0}", data.msg));
                        msg = data.msg;
                    }
                }
            }
            catch (Exception ex)
            {
                wLog.Error(string.Format("调用平台接口通过车辆信息获取平台信息失败，返回消息：{0}", ex.Message));
                msg = ex.Message;
            }
            return srDataBean;
        }
        #endregion

        #region 字符串编码
        /// <summary>
        /// 使用Base64编码字符串
        /// </summary>
        /// <param name="str">要编码的字符串</param>
        /// <returns>Base64编码后的字符串</returns>
        private static string Base64Encode(string str)
        {
            string info = String.Empty;
            // GetBytes runs outside the try, so a null argument throws to the caller. The catch
            // only covers the Base64 step and falls back to the input text.
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            try
            {
                info = Convert.ToBase64String(bytes);
            }
            catch
            {
                info = str;
            }
            return info;
        }

        /// <summary>
        /// 解码Base64编码的字符串
        /// </summary>
        /// <param name="str">要解码的字符串</param>
        /// <returns>解码后的字符串</returns>
        private static string Base64Decode(string str)
        {
            string info = String.Empty;
            // Base64 parsing runs outside the try, so malformed input throws FormatException to
            // the caller. Only the UTF-8 step falls back to returning the input.
            byte[] bytes = Convert.FromBase64String(str);
            try
            {
                info = Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                info = str;
            }
            return info;
        }
        #endregion

        #region 校验平台电子运单是否发放并返回一个瞬时的运单信息（若运单已发放，重复验证最新数据表中这条完整记录应该也会验证成功），不需要再调用地磅自检接口
        /// <summary>
        /// 校验平台电子运单是否发放并返回一个瞬时的运单信息
        /// </summary>
        private UpLoadJyptDataModel.CHeckWayBill JyptCheckWayBill(string WeighingInfo, string sandSiteCode, out string msg)
        {
            UpLoadJyptDataModel.CHeckWayBillReturnMsg returnMsg;
            UpLoadJyptDataModel.CHeckWayBill returnData = new UpLoadJyptDataModel.CHeckWayBill();

            msg = string.Empty;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // Each filter is added only when it is non-empty, so calling with both empty sends
                // a query with no parameters.
                if (!string.IsNullOrEmpty(WeighingInfo))
                {
                    dic.Add("weighingInfo", WeighingInfo);
                }
                if (!string.IsNullOrEmpty(sandSiteCode))
                {
                    dic.Add("siteCode", sandSiteCode);
                }

                string url;
                string json;
                // A login failure returns an empty CHeckWayBill and leaves msg empty, unlike the
                // other calls, which set a login message.
                if (!GetAccess_token())
                {
                    return returnData;
                }

                url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), CheckWayBill_url);

                //登陆成功调用应用自定义的上传方法
                json = Get(url, dic, false, true);
                if (!string.IsNullOrEmpty(json))
                {
                    // Code 0 replaces the empty result with the platform's data, which may itself
                    // be null. Any other code returns the empty object and passes the message out
                    // through msg.
                    returnMsg = (UpLoadJyptDataModel.CHeckWayBillReturnMsg)JsonConvert.DeserializeObject(json, typeof(UpLoadJyptDataModel.CHeckWayBillReturnMsg));
                    if (returnMsg.code == 0)
                    {
                        returnData = returnMsg.data;
                    }
                    else
                    {
                        wLog.Error(string.Format("校验平台电子运单是否发放并返回一个瞬时的运单信息，返回消息：{0}", returnMsg.msg));
                        msg = returnMsg.msg;
                    }
                }
            }
            catch (Exception ex)
            {
                wLog.Error(string.Format("校验平台电子运单是否发放并返回一个瞬时的运单信息，返回消息：{0}", ex.Message));
                msg = ex.Message;
            }

            return returnData;
        }
        #endregion

        #region 写感应卡接口
        /// <summary>
        ///  写感应卡接口
        /// </summary>
        /// <param name="entrance_data"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool JyptWriteCard(UpLoadJyptDataModel.UpdateCarInfoData entrance_data, out string msg)
        {
            bool result = true;
            msg = string.Empty;
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // These three values are serialized by JsonConvert with their own types, not
                // forced into quoted strings as the dictionary Post overload does.
                dic.Add("electronicNumber", entrance_data.electronicNumber);
                dic.Add("vehicleNum", entrance_data.vehicleNum);
                dic.Add("writeCard", entrance_data.writeCard);

                if (!GetAccess_token())
                {
                    msg = "Login Faulure";
                    // Without a token this returns false together with the login message.
                    return false;
                }

                string str_json = Newtonsoft.Json.JsonConvert.SerializeObject(dic);
                string url;

                url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), ChangeCarInfo_url);
                // HttpRequest sends a PUT with the bearer token and rethrows any failure. The
                // catch below turns that into false with the exception message.
                string json = HttpRequest(url, str_json, "PUT", "application/json", null);
                if (!string.IsNullOrEmpty(json))
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(json);
                    // Only code 1 is treated as failure. An empty reply or any other code leaves
                    // result true.
                    if (data.code == 1)
                    {
                        wLog.Error(string.Format("修改地磅来称重数据失败，返回消息：{0}", data.msg));
                        msg = data.msg;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                wLog.Error(string.Format("修改地磅来称重数据失败，返回消息：{0}", ex.Message));
                msg = ex.Message;
                result = false;
            }

            return result;
        }
        #endregion

        #region 撤销指定的运单
        /// <summary>
        /// 撤销指定的运单
        /// </summary>
        /// <param name="entrance_data"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool JyptDeleteWbill(UpLoadJyptDataModel.UpdateWaybillData entrance_data, out string msg)
        {
            bool bln = true;
            msg = string.Empty;
            try
            {
                // A null or empty list stops here, before any token check or request.
                if (entrance_data.waybillNoList == null || entrance_data.waybillNoList.Count == 0)
                {
                    msg = "电子运单为空";
                    return false;
                }
                if (!GetAccess_token())
                {
                    msg = "Login Faulure";
                    return false;
                }

                // The list itself is the request body, so a list holding "-1" is sent as the JSON
                // array ["-1"].
                string str_json = Newtonsoft.Json.JsonConvert.SerializeObject(entrance_data.waybillNoList);
                string url;
                url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), DeleteWbill_url);
                // With an empty user name and password, this Post overload attaches no Basic
                // credentials; only the bearer token and Secret headers are set.
                string json = Post(url, GlobalVars.uploadTokenId, str_json, string.Empty, string.Empty);
                if (!string.IsNullOrEmpty(json))
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(json);
                    // As in the other write calls, only code 1 counts as failure.
                    if (data.code == 1)
                    {
                        wLog.Error(string.Format("撤销指定的运单失败，返回消息：{0}", data.msg));
                        msg = data.msg;
                        bln = false;
                    }
                }
            }
            catch (Exception ex)
            {
                wLog.Error(string.Format("撤销指定的运单失败，返回消息：{0}", ex.Message));
                msg = ex.Message;
                bln = false;
            }

            return bln;
        }
        #endregion

        #region 异步上传线程
        /// <summary>
        /// 异步上传线程
        /// </summary>
        private void JyptUpLoadThreadBegin()
        {
            //创建上报异常数据线程
            Thread thrUploadException = new Thread(JyptUpLoadThreadRun);
            // A background thread does not keep the process alive, so an upload pass still running
            // at exit is cut off.
            thrUploadException.IsBackground = true;
            thrUploadException.Start();
        }

        /// <summary>
        /// 上传线程执行方法
        /// </summary>
        private void JyptUpLoadThreadRun()
        {
            JyptUpLoadThread();
        }

        #endregion

        #region 上传异常数据线程
        /// <summary>
        /// 上传异常数据线程
        /// </summary>
        private void JyptUpLoadThread()
        {
            string sJ_sql = string.Empty;
            // Single quotes are doubled because the station id is placed inside a quoted SQL
            // literal. A null station id becomes empty, which matches rows whose stationId is null
            // through isnull.
            string safeStationId = (stationId ?? string.Empty).Replace("'", "''");

            // Every branch selects at most ten serial numbers for this station whose juPingWB is
            // null or not 'ok', ordered newest uploadDateTime first.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    // In this dialect the two weights are turned into text and joined, then
                    // compared with 4: gross 1 and tare 3 give '13', read as 13. The submit time,
                    // formatted with style 120 and cut to 15 characters, is compared as text with
                    // the current time.
                    sJ_sql = " select top 10 serialNumber from weightInformation a where  CONVERT(varchar(15),a.SubmitTime,120)>='"
                    + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    + "' and CONVERT(varchar(10),grossWeight)+CONVERT(varchar(10),tareWeight)>=4 and ( juPingWB is null or juPingWB <> 'ok') and isnull(stationId, '') ='" + safeStationId + "' order by uploadDateTime desc";
                    break;
                case DatabaseType.Sqlite:
                    // In this branch the two weights are added as numbers, and there is no
                    // submit-time filter.
                    sJ_sql = " select serialNumber from weightInformation where grossWeight+tareWeight>=4 and (juPingWB is null or juPingWB <> 'ok') and isnull(stationId, '') ='" + safeStationId + "' order by uploadDateTime desc limit 10";
                    break;
                case DatabaseType.MySql:
                    sJ_sql = " select serialNumber from weightInformation where CONVERT(varchar(10),grossWeight)+CONVERT(varchar(10),tareWeight)>=4 and (juPingWB is null or juPingWB <> 'ok') and isnull(stationId, '') ='" + safeStationId + "' order by uploadDateTime desc limit 10";
                    break;
                // Any other database type falls back to the same query as SqlServer.
                default:
                    sJ_sql = " select top 10 serialNumber from weightInformation a where  CONVERT(varchar(15),a.SubmitTime,120)>='"
                    + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    + "' and CONVERT(varchar(10),grossWeight)+CONVERT(varchar(10),tareWeight)>=4 and ( juPingWB is null or juPingWB <> 'ok') and isnull(stationId, '') ='" + safeStationId + "' order by uploadDateTime desc";
                    break;
            }
            DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sJ_sql);
            foreach (DataRow dr in dataTable.Rows)
            {
                // isJyptLogin is read again for each row, so changing it during a pass affects the
                // remaining rows.
                if (isJyptLogin)
                {
                    // The boolean result is ignored here. The outcome is recorded only by the
                    // juPingWB update and the log inside JyptUpLoadData.
                    JyptUpLoadData(dr["serialNumber"].ToString());
                }
            }

        }
        #endregion

        #region 验证票据信息并上传数据
        /// <summary>
        /// 验证票据信息并上传数据
        /// </summary>
        /// <returns></returns>
        public bool JyptUpLoadData(DataRow dr)
        {
            // Only SRData.Entity is filled and serialized; the wrapper itself is never sent.
            UpLoadJyptDataModel.VehicleDataBean SRData = new UpLoadJyptDataModel.VehicleDataBean();

            string sn = string.Empty;


            try
            {
                // JyptLogin always returns true, so the token check below is the guard that can
                // end the upload early.
                if (!JyptLogin())
                {
                    return false;
                }
                sn = dr["serialNumber"].ToString();
                var para = new System.Collections.Generic.Dictionary<string, object> {
                    { "serialNumber", sn }
                };

                // A token failure returns false before anything is written, so the row keeps its
                // juPingWB value and can be picked up by a later pass.
                if (!GetAccess_token())
                {
                    return false;
                }


                string msg = string.Empty;


                //撤销运单
                UpLoadJyptDataModel.UpdateWaybillData entrance_data = new UpLoadJyptDataModel.UpdateWaybillData();
                // A revocation for the single waybill number "-1" is sent before every upload. Its
                // result and msg are not checked, so its failure does not stop the upload.
                entrance_data.waybillNoList = new System.Collections.Generic.List<string>() { "-1" };
                JyptDeleteWbill(entrance_data, out msg);


                string carNumber = dr.Field<string>("carNumber");
                string electronicNumber = string.Empty;
                string waybillNo = string.Empty;
                string sandSiteCode = string.Empty;

                //检验电子运单，判断电子运单是否有效
                UpLoadJyptDataModel.CHeckWayBill returnData = null;
                bool isSuccess = true;
                string jsonData = string.Empty;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // The car number is sent as the siteCode parameter of the waybill check, and the
                // bearer token is attached.
                dic.Add("siteCode", carNumber);
                string strUrl = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), CheckWayBill_url);

                // When Get fails it returns the exception text. That text fails to deserialize, so
                // control goes to the catch, which marks the row '2'.
                jsonData = Get(strUrl, dic, false, true);

                if (!string.IsNullOrEmpty(jsonData))
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.CHeckWayBillReturnMsg>(jsonData);
                    if (data.code == 0)
                    {
                        returnData = data.data;
                        if (returnData != null)
                        {
                            electronicNumber = returnData.electronicNumber;
                            sandSiteCode = returnData.sandSiteCode;
                            waybillNo = returnData.waybillNo;
                        }
                    }
                    else
                    {
                        wLog.Error(string.Format("上传称重数据接口：电子运单（{0}）与地磅不匹配，接口返回消息：{1}", carNumber, data.msg));
                        isSuccess = false;
                    }
                }
               
                // All three values must be non-empty. An empty reply, a code-0 reply with null
                // data, or missing fields all end here as a mismatch.
                if (string.IsNullOrEmpty(electronicNumber) || string.IsNullOrEmpty(sandSiteCode) || string.IsNullOrEmpty(waybillNo))
                {
                    wLog.Error(string.Format("电子运单（{0}）与地磅不匹配", carNumber));
                    isSuccess = false;
                }
                //如验证失败则退出
                if (!isSuccess)
                {
                    // A failed check sets juPingWB to '2' and uploadDateTime to now. Quotes in the
                    // serial number are doubled for the SQL literal.
                    string sql = "update weightInformation set juPingWB='{0}', uploadDateTime='{1}' where serialNumber='{2}'";
                    sql = string.Format(sql, 2, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sn.Replace("'", "''"));
                    weight_informationBLL.Instance.Execute(sql);
                    return false;
                }

                //封装称重数据
                SRData.Entity = new UpLoadJyptDataModel.UploadWeightData();
                SRData.Entity.waybillNo = waybillNo;
                SRData.Entity.vehicleNum = dr.Field<string>("carNumber");
                SRData.Entity.electronicNumber = electronicNumber;

                //从本地获取地磅信息
                SRData.Entity.sandSiteCode = sandSiteCode;
                SRData.Entity.stationId = stationId;
                SRData.Entity.stationName = stationName;
                // Field<string> returns null for DBNull and throws if the column holds a
                // non-string type.
                SRData.Entity.serialNumber = dr.Field<string>("serialNumber");
                SRData.Entity.carNumber = dr.Field<string>("carNumber");
                SRData.Entity.poundType = dr["poundType"].ToString();
                SRData.Entity.consigner = dr["sender"].ToString();
                SRData.Entity.consignee = dr["sender"].ToString();
                SRData.Entity.variety = dr["material"].ToString();
                SRData.Entity.specification = dr["specification"].ToString();
                decimal d_v = 0;
                // TryParse sets d_v to 0 when the text does not parse, so the one variable can be
                // reused for each field. "12.5" gives 12.5, while DBNull, whose text is empty,
                // gives 0.
                decimal.TryParse(dr["grossWeight"].ToString(), out d_v);
                SRData.Entity.grossWeight = Convert.ToDecimal(d_v);
                decimal.TryParse(dr["tareWeight"].ToString(), out d_v);
                SRData.Entity.tareWeight = Convert.ToDecimal(d_v);
                decimal.TryParse(dr["netWeight"].ToString(), out d_v);
                SRData.Entity.netWeight = Convert.ToDecimal(d_v);
                decimal.TryParse(dr["unitPrice"].ToString(), out d_v);
                SRData.Entity.price = d_v;
                decimal.TryParse(dr["totalSum"].ToString(), out d_v);
                SRData.Entity.money = d_v;
                SRData.Entity.coefficient = dr["coefficient"].ToString();
                SRData.Entity.capacity = dr["capacity"].ToString();
                SRData.Entity.weighingCharges = dr["weighingCharges"].ToString();
                SRData.Entity.grossWeighman = dr["weigher1"].ToString();
                SRData.Entity.tareWeighman = dr["weigher2"].ToString();
                SRData.Entity.grossWeightTime = dr["weight1Time"].ToString();
                SRData.Entity.tareWeightTime = dr["weight2Time"].ToString();
                SRData.Entity.firstWeighingTime = dr["firstweighTime"].ToString();
                SRData.Entity.secondWeighingTime = dr["secondWeighTime"].ToString();
                SRData.Entity.weighingTime = dr["SubmitTime"].ToString();
                SRData.Entity.updateTime = dr["updateTime"].ToString();
                SRData.Entity.updateUser = dr["operatorName"].ToString();
                SRData.Entity.timesOfPrints = dr["printNumber"].ToString();
                // sign, grossIdStatus and tareIdStatus are always sent as the fixed text "0".
                SRData.Entity.sign = "0";
                string dataPattern = dr["DataPattern"].ToString();
                // The trimmed DataPattern chooses the weighing way: the first listed mode sends
                // "0" for both fields and the second sends "1". Any other text leaves
                // grossWeightWay and tareWeightWay unassigned here.
                if (string.Compare(dataPattern.Trim(), "流量模式") == 0)
                {
                    SRData.Entity.grossWeightWay = "0";
                    SRData.Entity.tareWeightWay = "0";
                }
                else if (string.Compare(dataPattern.Trim(), "静态模式") == 0)
                {
                    SRData.Entity.grossWeightWay = "1";
                    SRData.Entity.tareWeightWay = "1";
                }
                SRData.Entity.grossIdStatus = "0";
                SRData.Entity.tareIdStatus = "0";

                string url;
                url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), UpLoadData_url);
                string str_json = Newtonsoft.Json.JsonConvert.SerializeObject(SRData.Entity);
                // The serialized Entity goes through the Basic-auth Post overload with empty
                // credentials. On failure that overload returns the exception text, which then
                // fails to deserialize and reaches the catch.
                string json = Post(url, GlobalVars.uploadTokenId, str_json, string.Empty, string.Empty);
                if (!string.IsNullOrEmpty(json))
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(json);
                    // On code 0 the row is marked '1' with the current time. True is returned only
                    // when that update changes at least one row.
                    if (data.code == 0)
                    {
                        string sql = "update weightInformation set juPingWB='1', uploadDateTime='{0}' where serialNumber='{1}'";
                        sql = string.Format(sql, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sn.Replace("'", "''"));
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            return true;
                        }
                        else
                        {
                            wLog.Error(string.Format("流水号（{0}）上传地磅数据失败", sn));
                        }
                    }
                    else
                    {
                        // A non-zero code is logged and false is returned without touching
                        // juPingWB, so the row stays as it was.
                        wLog.Error(string.Format("流水号（{0}）上传称重数据接口：{1}", sn, data.msg));
                    }
                }
            }
            catch (Exception ex)
            {
                wLog.Error(string.Format("流水号（{0}）上传称重数据接口：{1}", sn, ex.Message));
                // Any exception marks the row '2'. If the exception came before sn was read, sn is
                // still empty and the update targets serialNumber ''.
                string sql = "update weightInformation set juPingWB='{0}', uploadDateTime='{1}' where serialNumber='{2}'";
                sql = string.Format(sql, 2, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sn.Replace("'", "''"));
                weight_informationBLL.Instance.Execute(sql);
            }

            return false;
        }
        #endregion

        #region 写入过磅站入场数据
        /// <summary>
        /// 写入过磅站入场数据
        ///</summary>
        private bool JyptWriteEntrance(UpLoadJyptDataModel.WriteEntranceData entrance_data, out string msg)
        {
            bool result = true;
            msg = string.Empty;
            try
            {
                // createUserName, electronicNumber, sandSiteCode, vehicleNum and waybillNo are
                // required. driverName and sandSite may be empty and are still sent.
                if (string.IsNullOrEmpty(entrance_data.createUserName)
                    || string.IsNullOrEmpty(entrance_data.electronicNumber)
                    || string.IsNullOrEmpty(entrance_data.sandSiteCode)
                    || string.IsNullOrEmpty(entrance_data.vehicleNum)
                    || string.IsNullOrEmpty(entrance_data.waybillNo))
                {
                    msg = "写入过磅站入场数据必填项不能为空";
                    return false;
                }

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("createUserName", entrance_data.createUserName);
                dic.Add("driverName", entrance_data.driverName);
                dic.Add("electronicNumber", entrance_data.electronicNumber);
                dic.Add("sandSite", entrance_data.sandSite);
                dic.Add("sandSiteCode", entrance_data.sandSiteCode);
                dic.Add("vehicleNum", entrance_data.vehicleNum);
                dic.Add("waybillNo", entrance_data.waybillNo);


                if (!GetAccess_token())
                {
                    msg = "Login Faulure";
                    return false;
                }

                string url;
                url = string.Format("{0}{1}", jyptDomain.TrimEnd(new char[] { '/' }), WriteEntrance_url);
                // Sent as one JSON object with every value quoted as a string. Only code 1 in the
                // reply is treated as failure.
                string json = Post(url, GlobalVars.uploadTokenId, dic, true, false);
                if (!string.IsNullOrEmpty(json))
                {
                    var data = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(json);
                    if (data.code == 1)
                    {
                        wLog.Error(string.Format("调用写入过磅站入场数据接口失败，接口返回消息：{0}", data.msg));
                        msg = data.msg;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                wLog.Error(string.Format("调用写入过磅站入场数据接口失败，接口返回消息：{0}", ex.Message));
                msg = ex.Message;
                result = false;
            }

            return result;
        }
        #endregion

        #region 通用Post提交
        /// <summary>
        /// 通用Post提交
        /// </summary>
        /// <param name="url">URL路径</param>
        /// <param name="dic">字段数组</param>
        /// <param name="method">请求方式</param>
        /// <returns></returns>
        protected string Post(string url, Dictionary<string, object> dic, string method = "POST")
        {
            string result = string.Empty;
            try
            {
                // The boundary is built from the current tick count in hex, so it differs between
                // requests. Each field is written as the opening boundary, a Content-Disposition
                // header, a blank line, the value and CRLF, and the body ends with the closing
                // boundary.
                string strBoundary = "---------------------------" + System.DateTime.Now.Ticks.ToString("x");
                byte[] beginBoundary = Encoding.ASCII.GetBytes("--" + strBoundary + "\r\n");
                byte[] endBoundary = Encoding.ASCII.GetBytes("--" + strBoundary + "--\r\n");
                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = method;
                request.ContentType = "multipart/form-data; boundary=" + strBoundary;
                request.KeepAlive = true;
                request.Accept = "*/*";
                // 2000 ms applies to getting the request stream and the response, so a slow
                // endpoint makes this return an empty string.
                request.Timeout = 2000;
                request.UserAgent = "WeighMachine@Client";
                request.ServicePoint.Expect100Continue = false;
                // Sends the authorization field directly, not a bearer token, because this
                // overload is the one used to obtain the token.
                request.Headers.Add("Authorization", authorization);
                request.Headers.Add("Secret", Secret);
                //一次性构建整个Post请求需要的数据
                Stream stream;
                stream = request.GetRequestStream();
                try
                {
                    if (dic != null)
                    {
                        foreach (string key in dic.Keys)
                        {
                            stream.Write(beginBoundary, 0, beginBoundary.Length);
                            // Values are formatted through string.Format without escaping, and a
                            // null value produces an empty part.
                            string itemdata = string.Format("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n", key, dic[key]);
                            byte[] itembytes = Encoding.UTF8.GetBytes(itemdata);
                            stream.Write(itembytes, 0, itembytes.Length);
                        }
                    }
                    stream.Write(endBoundary, 0, endBoundary.Length);
                }
                finally
                {
                    if (stream != null)
                    {
                        // The body stream has to be closed before GetResponse is called.
                        stream.Dispose();
                    }
                }


                using (StreamReader s0 = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8))
                {

                    result = s0.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Failures are only traced to the Defects logger and an empty string is returned,
                // which callers treat as no reply.
                LogManager.GetLogger("Defects").Trace(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Post提交
        /// </summary>
        /// <param name="url">URL路径</param>
        /// <param name="token">认证token</param>
        /// <param name="dic">字段数组</param>
        /// <param name="WithJson">是否Json提交</param>
        /// <param name="jsonList">是否是数组</param>
        /// <returns></returns>
        protected string Post(string url, string token, Dictionary<string, object> dic, bool WithJson, bool jsonList)
        {
            string result = string.Empty;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
                // With no token, the authorization field is sent as the header; otherwise Bearer
                // plus the token is sent. Secret goes in both cases.
                if (string.IsNullOrEmpty(token))
                {
                    httpWebRequest.Headers.Add("Authorization", authorization);
                    httpWebRequest.Headers.Add("Secret", Secret);
                }
                else
                {
                    httpWebRequest.Headers.Add("Authorization", "Bearer " + token);
                    httpWebRequest.Headers.Add("Secret", Secret);
                }
                httpWebRequest.Method = "POST";
                if (WithJson)
                {
                    httpWebRequest.ContentType = @"application/json";
                }
                else
                {
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                }

                StringBuilder issAndlss = new StringBuilder();
                string boundaryData;
                byte[] boundaryBytes;


                int i = 0;
                if (dic != null)
                {
                    foreach (System.Collections.Generic.KeyValuePair<string, object> item in dic)
                    {
                        if (WithJson)
                        {
                            if (i > 0)
                            {
                                issAndlss.Append(',');
                            }
                            // Values are quoted and inserted without escaping, so every value,
                            // numbers included, becomes a JSON string and must not contain a
                            // double quote or backslash.
                            issAndlss.AppendFormat("\"{0}\":\"{1}\"", item.Key, item.Value);
                        }
                        else
                        {
                            if (i > 0)
                            {
                                issAndlss.Append('&');
                            }
                            // Form pairs are joined as key=value with & and no URL encoding, so
                            // values must not contain & or =.
                            issAndlss.AppendFormat("{0}={1}", item.Key, item.Value);
                        }
                        i += 1;
                    }
                }

                if (WithJson)
                {
                    if (!(String.IsNullOrEmpty(issAndlss.ToString())))
                    {
                        boundaryData = "{" + issAndlss.ToString() + "}";
                        // jsonList wraps the single object in an array, so {"a":"1"} becomes
                        // [{"a":"1"}]. An empty dictionary with WithJson sends an empty body, not
                        // {}.
                        if (jsonList)
                        {
                            boundaryData = "[{" + issAndlss.ToString() + "}]";
                        }
                    }
                    else
                    {
                        boundaryData = string.Empty;
                    }
                    boundaryBytes = Encoding.UTF8.GetBytes(boundaryData);
                }
                else
                {
                    boundaryData = string.Empty;
                    boundaryBytes = Encoding.UTF8.GetBytes(issAndlss.ToString());
                }

                httpWebRequest.ContentLength = boundaryBytes.Length;

                HttpWebResponse webResponse;
                try
                {
                    using (Stream postStream = httpWebRequest.GetRequestStream())
                    {
                        postStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                        postStream.Close();
                    }
                    webResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                }
                catch (Exception ex)
                {
                    // Failures while sending or waiting return the exception text itself, a
                    // non-empty string that is not JSON. Callers that deserialize it throw and
                    // handle that in their own catch.
                    return ex.Message;
                }

                using (StreamReader s0 = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    result = s0.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Failures while building the request or reading the reply are traced and leave
                // result empty.
                LogManager.GetLogger("Defects").Trace(ex.Message);
            }

            return result;
        }
        #endregion

        #region
        /// <summary>
        /// Post提交（用于Basic认证）
        /// </summary>
        /// <param name="url">URL路径</param>
        /// <param name="authorization">认证token</param>
        /// <param name="jsonData">Json格式数据</param>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <returns></returns>
        protected string Post(string url, string authorization, string jsonData, string userName, string passWord)
        {
            string result = string.Empty;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
                httpWebRequest.Method = "POST";//请求方法
                // Without a token, neither the Authorization nor the Secret header is set.
                if (!string.IsNullOrEmpty(authorization))
                {
                    httpWebRequest.Headers.Add("Authorization", "Bearer " + authorization);//设置Http头
                    httpWebRequest.Headers.Add("Secret", Secret);
                }
                httpWebRequest.ContentType = @"application/json";//请求类型(如果要上传数据可能需要自定义上传类型)
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonData);
                httpWebRequest.ContentLength = bytes.Length;//设置 Http Body（写） 流大小(以字节为单位)
                // Credentials are attached only when both values are non-empty. The callers here
                // pass empty strings and rely on the bearer header.
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(passWord))
                {
                    NetworkCredential credential = new NetworkCredential(userName, passWord);
                    httpWebRequest.Credentials = credential;
                }
                using (Stream postStream = httpWebRequest.GetRequestStream())
                {
                    postStream.Write(bytes, 0, bytes.Length);
                    postStream.Close();
                }
                using (StreamReader s0 = new StreamReader(((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream(), Encoding.UTF8))
                {
                    result = s0.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Defects").Trace(ex.Message);
                // Unlike the multipart overload, this one returns the exception text as the
                // result.
                result = ex.Message;
            }

            return result;
        }
        #endregion

        #region 通用Post提交
        /// <summary>
        /// 通用Post提交
        /// </summary>
        /// <param name="url">URL路径</param>
        /// <param name="data">请求参数</param>
        /// <param name="method">请求方式，如 PUT、POST、GET、Delete等,默认为PUT方式</param>
        /// <param name="contentType">内容类型，如application/json</param>
        /// <param name="encoding">编码格式，如UTF-8</param>
        /// <returns></returns>
        public string HttpRequest(string url, string data, string method = "PUT", string contentType = @"application/json", Encoding encoding = null)
        {
            // The body is always encoded as UTF-8, whatever the encoding argument says, and the
            // reply is decoded as UTF-8 too. A null data argument throws before any request is
            // made.
            byte[] bytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(data);
            if (encoding == null)
            {
                encoding = Encoding.UTF8;
            }
            HttpWebRequest webRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
            webRequest.Method = method;
            // 150000 ms is 150 seconds, far longer than the 2000 ms of the multipart Post.
            webRequest.Timeout = 150000;
            // Always sends the shared token, so GetAccess_token has to run first. Redirects are
            // not followed because AllowAutoRedirect is false.
            webRequest.Headers.Add("Authorization", "Bearer " + GlobalVars.uploadTokenId);//Token
            webRequest.Headers.Add("Secret", Secret);//SecretKey
            webRequest.AllowAutoRedirect = false;
            if (!String.IsNullOrEmpty(contentType))
            {
                webRequest.ContentType = contentType;
            }
            string result = null;
            try
            {
                if (bytes != null)
                {
                    webRequest.ContentLength = bytes.Length;
                    Stream stream = webRequest.GetRequestStream();
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();
                }
                else
                {
                    webRequest.ContentLength = 0;
                }
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    Stream targetStream = httpWebResponse.GetResponseStream();
                    byte[] bins = ReadFully(targetStream);
                    targetStream.Close();
                    result = Encoding.UTF8.GetString(bins);
                }
            }
            catch (Exception)
            {
                // Errors are rethrown rather than turned into text, so callers must catch them;
                // JyptWriteCard does.
                throw;
            }
            finally
            {
                webRequest = null;
            }

            return result;
        }
        #endregion

        #region 容错二进制读取
        /// <summary>
        /// 容错二进制读取
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] ReadFully(Stream stream)
        {
            // Reads in chunks of up to 512 bytes until Read returns 0, holding the whole reply in
            // memory. A 1300-byte reply could arrive as reads of 512, 512 and 276 bytes.
            byte[] buffer = new byte[512];
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);
                }
            }
        }
        #endregion

        #region 通用GET提交
        /// <summary>
        /// 通用GET提交
        /// </summary>
        /// <param name="url">URL路径</param>
        /// <param name="dic">字段数组</param>
        /// <returns></returns>
        protected string Get(string url, Dictionary<string, string> dic, bool WithJson, bool WithToken = false)
        {
            string result = string.Empty;
            try
            {
                StringBuilder builder = new StringBuilder();
                int i = 0;
                // A null dictionary throws here; the exception is caught and its text returned.
                foreach (System.Collections.Generic.KeyValuePair<string, string> item in dic)
                {
                    if (i > 0)
                        builder.Append('&');
                    builder.AppendFormat("{0}={1}", item.Key, item.Value);
                    i++;
                }
                Encoding encoding = Encoding.GetEncoding("utf-8");

                // The "?" is added even when there are no parameters, which gives a URL ending in
                // "?".
                string strUrl = url + "?" + builder.ToString();

                HttpWebRequest httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(strUrl);

                httpWebRequest.Method = "GET";
                // Bearer and Secret headers are added only with WithToken. IsTimeout calls without
                // them and passes the token in the query instead.
                if (WithToken)
                {
                    httpWebRequest.Headers.Add("Authorization", "Bearer " + GlobalVars.uploadTokenId);
                    httpWebRequest.Headers.Add("Secret", Secret);
                }

                if (WithJson)
                {
                    httpWebRequest.ContentType = @"application/json";
                }
                else
                {
                    httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                }

                using (StreamReader s0 = new StreamReader(((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream(), Encoding.UTF8))
                {
                    result = s0.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Defects").Trace(ex.Message);
                // Returning the exception text means callers see a non-empty string on failure,
                // and the JSON parse that follows throws.
                result = ex.Message;
            }
            return result;
        }
        #endregion
    }
}
