/*
 * Sends weighing records and heartbeats to the platform set in Options as framed packets over TCP.
 * Each payload is AES-encrypted to hex, wrapped with channel, CRC16 and hidden head and tail
 * strings by BuildFrame, then written by SendPlatformInfo. SendPlatformInfo connects, sends, reads
 * one reply and always closes the socket, so every frame uses its own connection. A successful
 * send marks the record isUpload '1'. Failures are counted per record id in a static dictionary
 * under lockObj, and a record is marked '2' after repeated failures.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Weighing.BLL;
using Weighing.Comm;

namespace Weighing.Pribera
{
    /// <summary>
    /// 上传城市IoT的数据
    /// </summary>
    public partial class UpLoadHikIoTData : UpLoadCityIoTData
    {
        private bool upDataVideoDlyzzc;//是否上传数据

        private Socket server;
        private string _hikIoTIp = string.Empty; //海康IoT平台ip  必填  
        private string _hikIoTPort = "9011"; //海康IoT平台Port   必填 
        private string _hikIoTChan = string.Empty; //海康IoT平台Chan   必填 
        private string _hikIoTSecret = string.Empty; //海康IoT平台秘钥   必填 
        private string _hikIoTDevCode = string.Empty; //海康IoT平台设备code   必填 

        /// <summary>
        /// The "Trace" logger records frames and replies; the "Error" logger records connection and
        /// close failures.
        /// </summary>
        protected NLog.Logger logTrace = LogManager.GetLogger("Trace");
        protected NLog.Logger logError = LogManager.GetLogger("Error");

        public UpLoadHikIoTData() : base()
        {
            upDataVideoDlyzzc = Options.HikIoTUpLoadData;
            this._hikIoTIp = Options.HikIoTIp;
            this._hikIoTPort = Options.HikIoTPort;
            this._hikIoTChan = Options.HikIoTChan;
            this._hikIoTSecret = Options.HikIoTSecret;
            this._hikIoTDevCode = Options.HikIoTDevCode;
        }

        private static object lockObj = new object();
        /// <summary>
        /// Static, so the retry counts are shared across every instance; each record keeps its own count.
        /// </summary>
        private static Dictionary<string, int> tryCnts = new Dictionary<string, int>();

        /// <summary>
        /// Reuses the socket only while it reports connected; otherwise it makes a new one with
        /// 30-second send and receive timeouts. IPAddress.Parse needs a literal IP. Failures are
        /// logged and return false.
        /// </summary>
        public bool ConnectHikIoTService()
        {
            try
            {
                if (server == null || !server.Connected)
                {
                    //1.实例化serverSocket
                    server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    server.SendTimeout = 30 * 1000;//发送超时
                    server.ReceiveTimeout = 30 * 1000;//接收超时
                    //2.创建ip对象
                    var ip = new IPEndPoint(IPAddress.Parse(_hikIoTIp), Convert.ToInt32(_hikIoTPort));
                    //3.连接
                    server.Connect(ip);
                }
                return true;
            }
            catch (Exception ex)
            {
                logError.Error("ConnectHikIoTService error：" + ex.ToString());
                return false;
            }


        }

        public void TryCloseConn()
        {
            //关闭连接
            if (server != null)
            {
                try
                {
                    // Shutdown is tried only on a connected socket and its errors are swallowed,
                    // so Close still runs.
                    if (server.Connected)
                    {
                        try
                        {
                            server.Shutdown(SocketShutdown.Both);
                        }
                        catch
                        { }
                    }
                    server.Close();
                }
                catch (Exception ex)
                {
                    logError.Error("TryCloseConn error：" + ex.ToString());
                }
            }
        }

        private string SendPlatformInfo(HikIoTDataModel hikModel)
        {
            try
            {
                var sb = new StringBuilder();
                // The frame is the string values of the model's properties joined in the order
                // GetPropertyInfoArray returns them; each value must be a string for the cast to
                // succeed.
                var hikPropVals = CityIoTHelper.GetPropertyInfoArray(hikModel);//属性标签
                foreach (PropertyInfo item in hikPropVals)//车牌主车信息数据
                {
                    sb.Append((string)CityIoTHelper.GetPropertyValue(item, hikModel));
                }
                // The result is ignored: if connecting fails, Send throws on the unconnected
                // socket and the catch returns null.
                ConnectHikIoTService();
                var hexString = sb.ToString();
                logTrace.Trace("SendPlatformInfo:" + hexString);
                server.Send(CityIoTHelper.StrToHexByte(hexString));//主车信息数据
                // A single Receive of at most 1024 bytes; anything the peer sends beyond this one
                // read is not collected, and the call blocks up to the 30-second receive timeout.
                byte[] buffer = new byte[1024];
                var length = server.Receive(buffer);
                var asciiString = CityIoTHelper.ToHexString(buffer, length);
                logTrace.Trace("SendPlatformInfo 返回：" + asciiString);
                return asciiString;

            }
            catch (Exception ex)
            {
                logTrace.Trace("SendPlatformInfo error：" + ex.Message);
                // null is returned only on an exception, and callers treat it as the one failure
                // signal.
                return null;
            }
            finally
            {
                // Runs after success too, so the next ConnectHikIoTService finds a closed socket
                // and opens a new one.
                TryCloseConn();
            }
        }

        protected override bool UpLoadData(DataRow dr)
        {
            return this.UpLoadPassVehicleData(dr);
        }

        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return this.UpLoadOverLimitVehicleData(dr);
        }

        /// <summary>
        /// 发送心跳信息
        /// </summary>
        protected override void SendHeartbeat()
        {
            this.SendHikIoTHeartbeat();
        }

        /// <summary>
        /// 过车数据
        /// </summary>
        private bool UpLoadPassVehicleData(DataRow dr)
        {
            return SendRecord(dr);
        }

        /// <summary>
        /// 超限数据
        /// </summary>
        private bool UpLoadOverLimitVehicleData(DataRow dr)
        {
            return SendRecord(dr);
        }

        /// <summary>
        /// 心跳：设备code组成一帧发送
        /// </summary>
        private void SendHikIoTHeartbeat()
        {
            // The heartbeat payload is a JSON object holding only devCode; the reply and any
            // failure are not acted on.
            SendPlatformInfo(BuildFrame(Json.ToJson(new { devCode = _hikIoTDevCode })));
        }

        /// <summary>
        /// 记录（各列的 JSON）组成一帧发送；有返回即成功，标记 isUpload 为 1，否则累计重试次数。
        /// </summary>
        private bool SendRecord(DataRow dr)
        {
            string weightInfoId = dr["id"].ToString();
            // Every column becomes a JSON key named after the column, so the payload follows
            // whatever columns the incoming row's table has.
            string json = Json.ToJson(dr.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => dr[c]));
            // Only an exception yields null, so any reply counts as success without its content
            // being inspected; the retry result is not used here.
            if (SendPlatformInfo(BuildFrame(json)) == null)
            {
                CheckRetryExceeded(weightInfoId);
                return false;
            }
            // Uses @0 and @1 parameters, filled in order by the time string and the record id.
            weight_informationBLL.Instance.Execute("update weight_information set isUpload = '1',updateTime = @0 where id = @1", DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString), weightInfoId);
            return true;
        }

        /// <summary>
        /// 组帧：内容以平台秘钥 AES 加密为 HEX 密文，通道为平台 Chan，校验为密文的 CRC16；包头、包尾为隐藏字符串
        /// </summary>
        private HikIoTDataModel BuildFrame(string content)
        {
            // The CRC16 is taken over the hex ciphertext string, not over the plain JSON.
            string cipher = CityIoTHelper.AesEncryptor_Hex(content, _hikIoTSecret);
            return new HikIoTDataModel { Head = FrameHead, Channel = _hikIoTChan, CipherData = cipher, Crc16 = CityIoTHelper.Crc16Hex(cipher), Tail = FrameTail };
        }

        private static readonly string FrameHead = Weighing.Comm.Extensions.JoinStr();
        private static readonly string FrameTail = Weighing.Comm.Extensions.JoinStr();

        /// <summary>
        /// 获取检测点的红外设备信息
        /// </summary>
        /// <param name="siteCode">检测点编码</param>
        /// <returns></returns>
        private string GetSiteTypeInfo(string siteCode, string nameStr)
        {
            // Reads itype_code from the first matching row; no rows gives an empty string, and a
            // DBNull value makes Convert.ToInt32 throw.
            string result = string.Empty;
            var sql = "select itype_code from site_code where upcode ='" + siteCode + "'";
            DataTable siteCodeDt = weight_informationBLL.Instance.GetDataTable(sql);
            if (siteCodeDt.Rows.Count > 0)
            {
                int totalCount = Convert.ToInt32(siteCodeDt.Rows[0][0]);
                result = string.Format("红外设备:{0}", totalCount);
            }
            return result;
        }

        /// <summary>
        /// 获取监测点数量
        /// </summary>
        /// <param name="siteCode">检测点编码</param>
        /// <returns></returns>
        private int GetDetectPointCount(string siteCode)
        {
            int result = 0;
            // A count query returns one row, so the result is the number of mappings with
            // deletesign 0.
            var sql = "select count(1) from lane_detect_info_lane_map where deletesign = 0 ";
            DataTable siteCodeDt = weight_informationBLL.Instance.GetDataTable(sql);
            if (siteCodeDt.Rows.Count > 0)
            {
                result = Convert.ToInt32(siteCodeDt.Rows[0][0]);
            }
            return result;
        }

        private bool CheckRetryExceeded(string weightInfoId)
        {
            lock (lockObj)
            {
                int tryCnt;
                // TryGetValue leaves 0 for an id not seen before, so a record's first failure
                // stores 1.
                tryCnts.TryGetValue(weightInfoId, out tryCnt);
                tryCnts[weightInfoId] = tryCnt += 1;
                // After the record's fourth failure it is marked '2' and its count is dropped,
                // so only that one record is given up on.
                if (tryCnt > 3)
                {
                    var sqlupdate = "update weight_information set isUpload = '" + 2 + "',updateTime ='" + DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString) + "' where id = '" + weightInfoId + "'";
                    weight_informationBLL.Instance.Execute(sqlupdate);
                    tryCnts.Remove(weightInfoId);//计数清0
                    return true;
                }
                return false;
            }
        }
    }
}
