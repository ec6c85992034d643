/*
 * Registers weighing records and sends heartbeats to a city IoT TCP service. The base-class hooks
 * UpLoadData, UpLoadOutVehicleData and SendHeartbeat lead to UploadCarWeighingData or
 * SendCityIoTHeartbeat, and both of those build a frame with BuildFrame and pass it to UploadData.
 * UploadData serializes the frame, opens a socket through ConnectCityIoTService, sends it and
 * reads one reply. It closes the socket every time and returns the reply as hex, or null on any
 * exception. A static failure counter, shared under a lock by all instances, decides when a
 * vehicle's failtimes column is incremented.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Weighing.BLL;
using Weighing.Comm;

namespace Weighing
{
    /// <summary>
    /// 城建设备登记类
    /// </summary>
    public partial class UpLoadCityIoTData : UpLoadRalvolinData
    {
        #region 数据传输

        /// <summary>
        /// 是否上传数据
        /// </summary>
        private bool _isUploadData;

        /// <summary>
        /// 连接
        /// </summary>
        private System.Net.Sockets.Socket client;

        /// <summary>
        /// 配置
        /// </summary>
        private readonly SysOptions options = OptionsHelper.Options;

        /// <summary>
        /// 城建IoT服务地址
        /// </summary>
        private string czUploadUrl = string.Empty;

        /// <summary>
        /// 城建IoT服务端口
        /// </summary>
        private string czUploadUrlFile = "9651";

        /// <summary>
        /// 站点ID
        /// </summary>
        private string _stationid = string.Empty;

        /// <summary>
        /// 站点所属地
        /// </summary>
        private string _stationsite = string.Empty;

        /// <summary>
        /// 桩代码
        /// </summary>
        private string _prefixcode = string.Empty;

        /// <summary>
        /// 数据存储共享目录
        /// </summary>
        private string _czLocaplUrl = string.Empty;

        /// <summary>
        /// Settings are copied only here, so an existing instance does not see later changes to
        /// OptionsHelper.Options, and the default port "9651" is replaced by whatever
        /// CzUploadUrlFile holds.
        /// </summary>
        public UpLoadCityIoTData()
        {
            _isUploadData = options.IsUpLoadData;
            czUploadUrl = options.CzUploadUrl;
            czUploadUrlFile = options.CzUploadUrlFile;
            _stationid = options.stationid;
            _stationsite = options.StationSite;
            _prefixcode = options.PrefixCode;
            _czLocaplUrl = options.CzUploadLocalPicUrl;
        }

        /// <summary>
        /// _retryCount counts failed registrations across every instance and every vehicle, not per
        /// vehicle; the lock object is static so all instances serialize access to that one
        /// counter.
        /// </summary>
        private static readonly object _lockObject = new object();
        private static int _retryCount = 0;

        /// <summary>
        /// 连接服务并收发数据
        /// </summary>
        public void ConnectCityIoTService()
        {
            try
            {
                // CloseConnection leaves the closed socket in the field, and its Connected is
                // false, so each upload creates a new socket here.
                if (client == null || !client.Connected)
                {
                    client = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    // The 30000 ms timeouts make a stalled send or a missing reply throw after 30
                    // seconds, which UploadData turns into a null result.
                    client.SendTimeout = 30000;
                    client.ReceiveTimeout = 30000;

                    // IPAddress.Parse accepts only a literal IP address, not a host name, and the
                    // port string must convert to an integer; a failure in either goes to the
                    // catch below.
                    System.Net.IPEndPoint endPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(czUploadUrl), Convert.ToInt32(czUploadUrlFile));
                    client.Connect(endPoint);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so the caller goes on with a socket that may not be
                // connected; the Send in UploadData then throws and its catch returns null.
                LogHelper.Error("CreateConnection-err:" + ex.ToString());
            }
        }

        /// <summary>
        /// 关闭服务连接
        /// </summary>
        private void CloseConnection()
        {
            if (client != null)
            {
                try
                {
                    // Shutdown is attempted only on a connected socket, so pending data is flushed
                    // before Close.
                    if (client.Connected)
                    {
                        // 安全关闭Socket连接
                        try
                        {
                            client.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                        }
                        catch
                        {
                            // 忽略Shutdown异常，可能连接已经关闭
                        }
                    }

                    // Close runs whether Shutdown succeeded or not.
                    client.Close();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("CloseConnection-err:" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private string UploadData(CityIoTDataModel model)
        {
            try
            {
                //1、序列化
                System.Text.StringBuilder strDataStar = new System.Text.StringBuilder();
                // Property values are joined in the order GetPropertyInfoArray returns them, with
                // no separators, so that order fixes the byte layout of the frame sent below.
                var propertys = CityIoTHelper.GetPropertyInfoArray(model);
                foreach (var info in propertys)
                {
                    strDataStar.Append(CityIoTHelper.GetPropertyValue(info, model));
                }

                //2、创建连接
                ConnectCityIoTService();

                //3、发送消息和接收消息
                //3.1、发送消息
                client.Send(CityIoTHelper.StrToHexByte(strDataStar.ToString()));

                //3.2、接收消息
                byte[] buffer = new byte[1024];
                // One Receive reads at most 1024 bytes, and only the recv bytes actually read are
                // converted; a longer reply is cut off.
                int recv = client.Receive(buffer);
                var result = CityIoTHelper.ToHexString(buffer, recv);
                LogHelper.Trace("城建设备登记返回数据：" + result);
                // Any reply counts as success; null comes only from the catch, so only an
                // exception marks an upload as failed.
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Trace("城建设备登记：" + ex.Message);
                return null;
            }
            finally
            {
                //4、关闭连接
                CloseConnection();
            }
        }

        /// <summary>
        /// In-vehicle and out-vehicle records are registered with the same frame.
        /// </summary>
        protected override bool UpLoadData(DataRow dr)
        {
            return UploadCarWeighingData(dr);
        }

        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return UploadCarWeighingData(dr);
        }

        /// <summary>
        /// 实时更新(一般是上报火车称重数据)
        /// </summary>
        protected override void SendHeartbeat()
        {
            SendCityIoTHeartbeat();
        }

        /// <summary>
        /// 车辆称重数据登记：记录（各列的 JSON）组成一帧发送；有返回即登记成功，标记记录已登记
        /// （isinterface=1），否则按车牌累计失败次数。
        /// </summary>
        private bool UploadCarWeighingData(DataRow dr)
        {
            string vehicleNo = dr["vehicleid"].ToString();
            // Every column of the row becomes a name/value pair, e.g. columns id=7 and
            // vehicleid="X1" give a JSON object with exactly those two keys.
            string json = Json.ToJson(dr.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => dr[c]));
            if (UploadData(BuildFrame(json)) == null)
            {
                _IsCountNo(vehicleNo);
                return false;
            }
            // The row is marked only after the service has answered; on failure isinterface stays
            // unchanged.
            weight_informationBLL.Instance.Execute("update weight_information set isinterface=1 where id=@0", dr["id"]);
            return true;
        }

        /// <summary>
        /// 心跳：站点ID、站点所属地组成一帧发送
        /// </summary>
        private void SendCityIoTHeartbeat()
        {
            // The result is ignored; a failed heartbeat shows only in UploadData's log.
            UploadData(BuildFrame(Json.ToJson(new { stationid = _stationid, stationsite = _stationsite })));
        }

        /// <summary>
        /// 组帧：内容以 AES 加密为 HEX 密文，校验为密文的 CRC16；包头、通道、包尾与密钥为隐藏字符串
        /// </summary>
        private CityIoTDataModel BuildFrame(string content)
        {
            // The CRC is computed over the hex ciphertext text, not over the plain content.
            string cipher = CityIoTHelper.AesEncryptor_Hex(content, FrameKey);
            return new CityIoTDataModel { Head = FrameHead, Channel = FrameChannel, CipherData = cipher, Crc16 = CityIoTHelper.Crc16Hex(cipher), Tail = FrameTail };
        }

        /// <summary>
        /// These values are computed once when the type initializes and are shared by all
        /// instances.
        /// </summary>
        private static readonly string FrameHead = Extensions.JoinStr();
        private static readonly string FrameChannel = Extensions.JoinStr();
        private static readonly string FrameTail = Extensions.JoinStr();
        private static readonly string FrameKey = Extensions.JoinStr();

        private string GetReplenish(string vehicleNo, string x)
        {
            string maxguid = "0";
            var sql = "where vehicleid='" + (vehicleNo ?? string.Empty).Replace("'", "''") + "' and isweight=3";
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                var maxID = Convert.ToInt32(dt.Rows[0][0]);
                maxguid = string.Format(" COALESCE((SELECT guid FROM `weight_information` WHERE id ='{0}'),0)", maxID);
            }
            return maxguid;
        }

        private int GetLastIsInDate(string stationid)
        {
            var guid = 0;
            var sql = "where isinterface=0";
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                guid = Convert.ToInt32(dt.Rows[0][0]);
            }
            return guid;
        }

        /// <summary>
        /// Trace with the counter at 0: failures one to three only raise it and return false. The
        /// fourth raises failtimes and sets lastModifiedTime on every row with this vehicleid, then
        /// resets the counter to 0 and returns true. Because the counter is shared, those four
        /// failures can come from different vehicles, and only the vehicle of the fourth is
        /// charged.
        /// </summary>
        private bool _IsCountNo(string vehicleNo)
        {
            lock (_lockObject)
            {
                _retryCount++;
                if (_retryCount > 3)
                {
                    var sql = "UPDATE weight_information SET failtimes = failtimes + 1, lastModifiedTime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE vehicleid = '" + (vehicleNo ?? string.Empty).Replace("'", "''") + "'";
                    weight_informationBLL.Instance.Execute(sql);
                    _retryCount = 0;
                    return true;
                }
                else
                    return false;
            }
        }
        #endregion
    }
}
