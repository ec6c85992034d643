/*
 * Uploads weighing records to a city data platform over TCP as fixed-width frames, and after a
 * successful entry or exit record it also sends the camera photo. The constructor takes every
 * setting from Options. Each override fills a CityIoTDataModel from a DataRow and runs inside the
 * inherited call method. UploadData serializes the model's property values, optionally appends
 * image bytes, sends them, reads one reply and closes the socket. The socket field is shared state
 * reopened by ConnectCityIoTService, so one instance must not run two uploads at once. A "00"
 * entry reply queues a STATION_UPLOAD update via AddExSQL, and a non-empty exit reply is followed
 * by an HTTP lifter request.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using Weighing.BLL;
using System.Data;
using System.Windows.Forms;
using Weighing.Comm;
using System.Drawing;
using System.IO;

namespace Weighing.Pribera
{
    /// <summary>
    /// 南通二期平台系统对接
    /// </summary>
    public class UpLoadCityIoTData : UpLoadRalvolinData
    {
        /// <summary>
        /// 系统设置开启数据上传
        /// </summary>
        private Boolean IsUploadData = false;
        /// <summary>
        /// All methods of the instance share this socket, and it is closed after every exchange in
        /// UploadData.
        /// </summary>
        private Socket socket = null;
        //ip地址
        private string IP = string.Empty;
        //端口号
        private string port = "20020";
        private static object o = new object();
        static int TryConnectErrCoun = 0;
        private string _deviceId;
        private string _orgCode;
        private string _prefixCode;
        private string _locPicPath;
        /// <summary>
        /// The options are read once, so later changes to Options are not seen by an existing
        /// instance.
        /// </summary>
        public UpLoadCityIoTData() : base()
        {
            this.IsUploadData = Options.IsUpLoadData;
            this.IP = Options.CzUploadUrl;
            this.port = Options.CzUploadUrlFile;
            this._deviceId = Options.stationid;
            this._orgCode = Options.StationSite;
            this._prefixCode = Options.PrefixCode;
            this._locPicPath = Options.CzUploadLocalPicUrl;
        }

        /// <summary>
        /// 建立城市数据中心连接
        /// </summary>
        /// <returns></returns>
        public bool ConnectCityIoTService()
        {
            try
            {
                // A socket that still reports Connected is kept; a null or unconnected one is
                // replaced.
                if (socket == null || !socket.Connected)
                {
                    // A failed Connect leaves this new, unconnected Socket in the field.
                    // IPAddress.Parse rejects host names with FormatException, which is logged
                    // below and turned into false.
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // 30 * 1000 gives 30000 ms for each direction. A timed-out Send or Receive
                    // throws SocketException and ends as null in UploadData.
                    socket.SendTimeout = 30 * 1000;
                    socket.ReceiveTimeout = 30 * 1000;
                    //目标主机的ip和端口的设置
                    IPEndPoint point = new IPEndPoint(IPAddress.Parse(IP), Convert.ToInt32(port));
                    //建立Tcp连接  
                    socket.Connect(point);
                }
                // The callers in this class ignore this result and check socket for null instead,
                // so a failed connect shows up later as a null reply from UploadData.
                return true;
            }
            catch (Exception ex)
            {
                LogError("发送数据失败！原因：" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="socket"></param>
        public void TryCloseConn()
        {
            // Shutdown runs only while connected and any error from it is swallowed so that Close
            // always runs. Calling this again after a close is tolerated, which the nested finally
            // blocks rely on.
            if (socket != null)
            {
                try
                {
                    if (socket.Connected)
                    {
                        try
                        {
                            socket.Shutdown(SocketShutdown.Both);
                        }
                        catch { }
                    }
                    socket.Close();
                }
                catch (Exception ex)
                {
                    LogError("关闭连接失败！原因：" + ex.ToString());
                }
            }
        }
        /// <summary>
        /// 上传数据方法
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private string UploadData(CityIoTDataModel model, byte[] fileBytes = null)
        {
            try
            {
                StringBuilder sbResult = new StringBuilder();

                // The frame text is the concatenated string value of each property in the order
                // that GetPropertyInfoArray returns them.
                var properList = CityIoTHelper.GetPropertyInfoArray<CityIoTDataModel>(model);
                foreach (var property in properList)
                {
                    sbResult.Append(CityIoTHelper.GetPropertyValue<string>(property, model));
                }
                // When fileBytes is given, the converted frame and the raw image bytes go out
                // together in one Send call, and no length prefix is added here.
                ConnectCityIoTService();
                // A photo's bytes follow its frame.
                socket.Send(fileBytes == null ? CityIoTHelper.StrToHexByte(sbResult.ToString()) : CityIoTHelper.StrToHexByte(sbResult.ToString()).Concat(fileBytes).ToArray());
                byte[] recTmp = new byte[1024];
                // Only one Receive is made, into a 1024-byte buffer, and ToHexString converts just
                // the size bytes it delivered.
                int size = socket.Receive(recTmp);
                string result = CityIoTHelper.ToHexString(recTmp, size);
                LogTrace("返回数据：" + result);
                return result;
            }
            catch (Exception ex)
            {
                // Every exception is logged by message only and becomes a null return, which the
                // callers test with IsEmpty.
                LogTrace("发送数据异常：" + ex.Message);
                return null;
            }
            finally
            {
                TryCloseConn();
            }
        }
        /// <summary>
        /// 入场数据上传
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected override bool UpLoadData(DataRow dr)
        {
            // The whole upload runs as a lambda passed to the inherited call method together with
            // an error-message prefix, and this method returns whatever call returns.
            return call(() =>
            {
                string result = "";
                try
                {
                    ConnectCityIoTService();
                    // socket is null only when no Socket was ever assigned; a failed connect
                    // leaves an unconnected object here and fails later inside UploadData.
                    if (socket == null)
                    {
                        return false;
                    }

                    CityIoTDataModel model = new CityIoTDataModel();
                    // "0xA1BF" is the entry frame's messageType; the exit and heartbeat frames set
                    // "0xA2BF" and "0xA7BF".
                    model.messageType = "0xA1BF";
                    string transId = this.GetTransId(dr["SNID"].ToString(), this._prefixCode);
                    // The TransIdNew integer is left-padded to 16 characters, so "57" becomes
                    // "0000000000000057". A missing row gives "0", which becomes sixteen zeros.
                    model.transId1 = transId.PadLeft(16, '0');
                    // The stamp is 16 characters, for example "2021030909000012", and fills the
                    // field exactly.
                    model.transId2 = DateTime.Now.ToString("yyyyMMddHHmmssff").PadLeft(16, '0');
                    // PadRight only lengthens a value. A 4-character id gains 36 zeros, while an
                    // id longer than 40 characters is sent unchanged and moves every following
                    // field.
                    model.deviceId = this._deviceId.PadRight(40, '0');
                    model.applyId = string.Empty.PadRight(40, '0');
                    // Row values are trimmed and then zero-padded. DBNull reads as an empty string
                    // and is sent as zeros only, and a column missing from the table throws into
                    // the outer catch.
                    model.materialId = dr["CommodityNumber"].ToString().Trim().PadRight(32, '0');
                    model.materialName = dr["MaterialName"].ToString().Trim().PadRight(32, '0');
                    model.deliveryId = dr["PurchaseBillNo"].ToString().Trim().PadRight(32, '0');
                    model.deliveryCarinfo = dr["CarNumber"].ToString().Trim().PadRight(16, '0');
                    model.deliveryDriver = dr["DriverName"].ToString().Trim().PadRight(16, '0');
                    model.receiverId = dr["UnitNumber"].ToString().Trim().PadRight(32, '0');
                    model.receiverName = dr["UnitName"].ToString().Trim().PadRight(32, '0');
                    // Entry frames use status "01" and exit frames "02". EntryTime must match
                    // yyyy-MM-dd HH:mm:ss exactly, otherwise ParseExact throws and false is
                    // returned. The output has millisecond digits, which are always 000 here.
                    model.transStatus = "01";
                    //进场时间
                    model.entryTimestamp = DateTime.ParseExact(dr["EntryTime"].ToString(), "yyyy-MM-dd HH:mm:ss",
                                            System.Globalization.CultureInfo.CurrentCulture).ToString("yyyyMMddHHmmssfff");
                    //进场毛重
                    model.entryWeight = dr["GrossWeight"].ToString();
                    // orgCode comes from Options.StationSite rather than from the row.
                    model.orgCode = this._orgCode;
                    // No separator is inserted between the device id and the picture path: prefix
                    // "P", device "D1" and picture "\x\y.jpg" give "P/D1/x/y.jpg". A blank picture
                    // leaves the field empty.
                    if (!string.IsNullOrWhiteSpace(dr["InCameraPicture"].ToString()))
                    {
                        model.entryPhoto = this._prefixCode + "/" + this._deviceId + dr["InCameraPicture"].ToString().Replace("\\", "/");
                    }
                    else
                    {
                        model.entryPhoto = string.Empty;
                    }
                    //进场备注
                    model.memo1 = dr["WeightType"].ToString();
                    model.memo2 = string.Empty;
                    //出场时间
                    model.exitTimestamp = string.Empty;
                    //出场毛重
                    model.exitWeight = string.Empty;
                    //出厂皮重;
                    model.exitTareWeight = string.Empty;
                    //出场皮照片
                    model.exitPhoto = string.Empty;
                    //出场备注信息
                    model.memo3 = string.Empty;
                    //核实拒绝标识：0，1
                    model.rejectFlag = "0";

                    string log = String.Format("【交易编号】：{0}; 进磅数据成功发送!参数信息：\n{1}", model.transId1, Newtonsoft.Json.JsonConvert.SerializeObject(model));
                    LogTrace(log);

                    //事务操作
                    ClearSQL();
                    // ClearSQL was called just before this send. This record's update is only
                    // handed to AddExSQL, after a "00" reply, and is not executed here.
                    result = UploadData(model);
                    // A non-empty reply returns true whatever its code; the code decides only
                    // whether the update is queued and the photo is sent.
                    if (!IsEmpty(result))
                    {
                        // The status code is characters 4 and 5 of the reply text. A reply under 6
                        // characters throws and ends in the outer catch with a message box and
                        // false.
                        string code = result.Substring(4, 2);
                        if (code == "00")
                        {
                            // Single quotes in SNID are doubled so the value cannot leave the SQL
                            // literal.
                            string sql = string.Format("update WEIGHT_INFORMATION set STATION_UPLOAD=0 where SNID='{0}';", dr["SNID"].ToString().Replace("'", "''"));
                            AddExSQL(sql);
                            if (!string.IsNullOrWhiteSpace(dr["InCameraPicture"].ToString()))
                            {
                                var filePath = this._locPicPath + "/" + dr["InCameraPicture"].ToString().Replace("\\", "/");
                                var trgQuality = SysOptions.Instance.PicLastRate;
                                Image image = null;
                                try
                                {
                                    // Image load or encode errors go to the inner catch and are
                                    // only logged, so the method still returns true.
                                    image = UpLoadCompressFileImg.GetImageThroughMemoryStream(filePath);
                                    var bytesData = UpLoadCompressFileImg.GetBytesBigImg(image, 90);
                                    // The model that already holds every entry field is reused,
                                    // and the file fields are added to it before the photo frame
                                    // is built.
                                    model.transId = transId.PadLeft(16, '0');
                                    model.filesize = bytesData.Length;
                                    // All slashes become '-', so the example picture gives
                                    // "P-D1--x-y.jpg".
                                    model.imageId = this._prefixCode + "-" + this._deviceId + "-" + dr["InCameraPicture"].ToString().Replace("\\", "/").Replace("/", "-");
                                    model.filename = dr["InCameraPicture"].ToString().Replace("\\", "/");
                                    model.stationCode = this._deviceId;
                                    model.odorgCode = this._prefixCode;
                                    model.filetype = "jpg";
                                    // This takes the first 10 characters of the path; a shorter
                                    // path throws and the photo is skipped.
                                    model.filedate = dr["InCameraPicture"].ToString().Replace("\\", "/").Substring(0, 10);

                                    // The photo is sent with messageType "0x2001", followed by the
                                    // image bytes.
                                    model.messageType = "0x2001";
                                    this.UploadData(model, bytesData); //上传图片
                                }
                                catch (Exception ex)
                                {
                                    LogTrace("入场数据上传异常1：Exception：" + ex.ToString());
                                }
                                finally
                                {
                                    if (image != null)
                                    {
                                        image.Dispose();
                                    }
                                }
                            }
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (System.Exception ex)
                {
                    // The modal message box halts this thread until someone closes it; only then
                    // is the error logged and false returned.
                    MessageBox.Show(new Form { TopMost = true }, "入场数据上传异常4：Exception：" + ex.ToString());
                    LogTrace("入场数据上传异常4：Exception：" + ex.ToString());
                    return false;
                }
                finally
                {
                    // The socket is closed again here even though UploadData already closed it.
                    TryCloseConn();
                }
            }, "入场数据上传异常4：Exception：");

        }

        /// <summary>
        /// 出场数据上传
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return call(() =>
            {
                string result = "";
                try
                {
                    this.ConnectCityIoTService();
                    if (socket == null)
                    {
                        return false;
                    }
                    // Only the fields below are set for exit; driver, receiver and delivery fields
                    // are not filled on this model.
                    CityIoTDataModel model = new CityIoTDataModel();
                    model.messageType = "0xA2BF";
                    string transId = this.GetTransId(dr["SNID"].ToString(), this._prefixCode);
                    model.transId1 = transId.PadLeft(16, '0');
                    model.deviceId = this._deviceId.PadRight(40, '0');
                    model.materialId = dr["CommodityNumber"].ToString().Trim().PadRight(32, '0');
                    model.materialName = dr["MaterialName"].ToString().Trim().PadRight(32, '0');
                    model.transStatus = "02";
                    // OutTime must match yyyy-MM-dd HH:mm:ss, or the outer catch returns false,
                    // and the emitted millisecond digits are 000.
                    model.exitTimestamp = DateTime.ParseExact(dr["OutTime"].ToString(), "yyyy-MM-dd HH:mm:ss",
                                           System.Globalization.CultureInfo.CurrentCulture).ToString("yyyyMMddHHmmssfff");
                    model.exitWeight = dr["GrossWeight"].ToString();
                    model.exitTareWeight = dr["TareWeight"].ToString();
                    if (!string.IsNullOrWhiteSpace(dr["OutCameraPicture"].ToString()))
                    {
                        model.exitPhoto = this._prefixCode + "/" + this._deviceId + dr["OutCameraPicture"].ToString().Replace("\\", "/");
                    }
                    else
                    {
                        model.exitPhoto = string.Empty;
                    }
                    // On exit, memo1 holds StationNumber and memo3 holds WeightType, the reverse
                    // of where the entry frame places WeightType.
                    model.memo1 = dr["StationNumber"].ToString();
                    model.memo2 = string.Empty;
                    model.memo3 = dr["WeightType"].ToString();

                    string log = String.Format("【交易编号】：{0}; 出磅数据成功发送!参数信息：\n{1}", model.transId1, Newtonsoft.Json.JsonConvert.SerializeObject(model));
                    LogTrace(log);

                    //事务操作
                    ClearSQL();
                    result = this.UploadData(model);
                    // A non-empty reply is taken as success without reading its code, and no SQL
                    // is queued on exit.
                    if (!IsEmpty(result))
                    {
                        var trgQuality = SysOptions.Instance.PicLastRate;
                        // This step also runs when OutCameraPicture is blank, and the filedate
                        // Substring then throws into the inner catch, so no photo is sent.
                        var filePath = this._locPicPath + "/" + dr["OutCameraPicture"].ToString().Replace("\\", "/");
                        Image image = null;
                        try
                        {
                            image = UpLoadCompressFileImg.GetImageThroughMemoryStream(filePath);
                            var bytesData = UpLoadCompressFileImg.GetBytesBigImg(image, 90);
                            model.transId = transId.PadLeft(16, '0');
                            model.filesize = bytesData.Length;
                            model.imageId = this._prefixCode + "-" + this._deviceId + "-" + dr["OutCameraPicture"].ToString().Replace("\\", "/").Replace("/", "-");
                            model.filename = dr["OutCameraPicture"].ToString().Replace("\\", "/");
                            model.stationCode = this._deviceId;
                            model.odorgCode = this._prefixCode;
                            model.filetype = "jpg";
                            model.filedate = dr["OutCameraPicture"].ToString().Replace("\\", "/").Substring(0, 10);

                            // The exit photo uses messageType "0x2002".
                            model.messageType = "0x2002";
                            this.UploadData(model, bytesData); //上传图片
                        }
                        catch (Exception ex)
                        {
                            LogTrace("出场数据上传异常1：Exception：" + ex.ToString());
                        }
                        finally
                        {
                            if (image != null)
                            {
                                image.Dispose();
                            }
                        }
                        // The lifter request follows any non-empty reply. Its failure is only
                        // logged, and true is still returned.
                        try
                        {
                            //默认为上传数据成功后开始抬杆
                            HttpHelper.HttpGet($"{SysOptions.Instance.WebApiBaseUrl}/lifter/stableUp?mode=getin");
                        }
                        catch (Exception ex)
                        {
                            LogTrace("出场数据上传异常2：Exception：" + ex.ToString());
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (System.Exception ex)
                {
                    // Exit errors are logged without a message box and returned as false.
                    LogTrace("出场数据上传异常3：Exception：" + ex.ToString());
                    return false;
                }
                finally
                {
                    TryCloseConn();
                }

            }, "出场数据上传异常3：Exception：");
        }
        /// <summary>
        /// 发送心跳包
        /// </summary>
        protected override void SendHeartbeat()
        {
            // The heartbeat runs inside the inherited call method with an empty message, and its
            // reply is not examined.
            call(() =>
           {
               try
               {
                   ConnectCityIoTService();
                   if (socket == null)
                   {
                       return;
                   }
                   CityIoTDataModel modelHeart = new CityIoTDataModel();
                   // Only messageType, the 40-character padded deviceId and the three station
                   // fields are set for a heartbeat.
                   modelHeart.messageType = "0xA7BF";
                   modelHeart.deviceId = this._deviceId.PadRight(40, '0');
                   modelHeart.stationPass = "0x0001";
                   modelHeart.stationStatus = "00000000";
                   modelHeart.stationVersion = "SI";
                   string heartResultData = this.UploadData(modelHeart);
               }
               catch (System.Exception ex)
               {
                   // The topmost message box is modal and blocks this thread until it is
                   // dismissed.
                   MessageBox.Show(new Form { TopMost = true }, "发送心跳状态出错,Exception：" + ex.ToString());
               }
               finally
               {
                   TryCloseConn();
               }
           }, "");
        }

        /// <summary>
        /// 获取活动标识
        /// </summary>
        /// <param name="localCode"></param>
        /// <param name="prefixCode"></param>
        /// <returns></returns>
        private string GetTransId(string localCode, string prefixCode)
        {
            string result = "0";
            // SNID quotes are doubled. With no row the result stays "0". A DBNull TransIdNew makes
            // Convert.ToInt32 throw InvalidCastException into the caller's catch.
            string strSql = "select CAST(TransIdNew as int) from WEIGHT_INFORMATION where SNID='" + localCode?.Replace("'", "''") + "';";
            DataTable table = weight_informationBLL.Instance.GetDataTable(strSql);
            if (table.Rows.Count > 0)
            {
                int transIdNumber = Convert.ToInt32(table.Rows[0][0]);
                // The number is returned without padding; the callers pad it to 16 characters.
                result = string.Format("{0}", transIdNumber);
            }
            return result;
        }

        /// <summary>
        /// 获取最新的活动标识 yyyyMMddHHmmss + 优先级
        /// </summary>
        /// <param name="stationNumber"></param>
        /// <returns></returns>
        private int GetMaxTransIdNumber(string prefixCode)
        {
            int result = 0;
            string strSql = @"select CAST(top 1 TransIdNew as int) as CurTransId from WEIGHT_INFORMATION where CONVERT(varchar(100), EntryTime, 24)=CONVERT(varchar(100), GETDATE(), 24) order by CurTransId desc";
            DataTable table = weight_informationBLL.Instance.GetDataTable(strSql);
            if (table.Rows.Count > 0)
            {
                result = Convert.ToInt32(table.Rows[0][0]);
            }
            return result;
        }

        private bool updateUploadState(string localCode)
        {
            bool flag = false;
            lock (o)
            {
                TryConnectErrCoun++;
                if (TryConnectErrCoun > 3)
                {
                    string strSql = "update WEIGHT_INFORMATION set STATION_UPLOAD=0,TransIdNew='" + DateTime.Now.ToString("yyyyMMddHHmmss") + "' where SNID='" + localCode?.Replace("'", "''") + "';";
                    weight_informationBLL.Instance.Execute(strSql);
                    TryConnectErrCoun = 0;
                    flag = true;
                }
            }
            return flag;
        }
    }
}
