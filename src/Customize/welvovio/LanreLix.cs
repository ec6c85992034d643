/*
 * Runs a TCP server that pushes weighing records to connected clients as JSON and handles their
 * replies. Creating the singleton starts the server on a pool task. startListening binds
 * SocketHost:SocketPort, and a background accept loop gives each client two threads on the same
 * socket. SendWeightInfo polls for records and sends each one's upload dictionary. receiveMsg
 * routes incoming JSON by Path: weigh replies update a record's push status, and recovery requests
 * reset upload state for a time range and get a KDResponse back. Dispose sets _isDispose and
 * closes the listener.
 */
using Customize.welvovio;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

namespace Customize.welvovio
{
    /// <summary>
    /// 湛江浩洋海鲜市场
    /// </summary>
    [CustomizeKey("29B9FBC1-25E3-4DB0-98E0-D2BA841A5C64", "湛江浩洋海鲜市场")]
    public class LanreLix : CustomizerBase
    {
        private Socket _serverSocket;
        /// <summary>
        /// Stop flag read by the accept, receive and send loops; only Dispose sets it.
        /// </summary>
        private bool _isDispose;
        private readonly weight_informationBLL bll = weight_informationBLL.Instance;

        private static LanreLix _instance = new LanreLix();
        public static LanreLix Instance => _instance;

        /// <summary>
        /// 湛江浩洋海鲜市场Socket服务主机
        /// </summary>
        [Option("HYSocketHost")]
        public string SocketHost { get; set; } = @"127.0.0.1";

        /// <summary>
        /// 湛江浩洋海鲜市场Socket服务端口
        /// </summary>
        [Option("HYSocketPort")]
        public int SocketPort { get; set; } = 2009;
        /// <summary>
        /// 湛江浩洋海鲜市场Socket服务查询过磅信息间隔，单位：秒
        /// </summary>
        [Option("HYQueryInterval")]
        public int QueryInterval { get; set; } = 60;
        /// <summary>
        /// 湛江浩洋海鲜市场Socket服务发送过磅信息间隔，单位：秒
        /// </summary>
        [Option("HYSendingInterval")]
        public int SendingInterval { get; set; } = 3;

        private LanreLix()
        {
            _serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Listening starts off the constructor's thread, so creating the instance does not
            // wait for socket setup.
            Task.Run(startSocketService);
        }

        public override void Dispose()
        {
            // The flag is set before the socket closes, so when Accept fails on the closed socket,
            // the loop ends instead of retrying.
            _isDispose = true;
            _serverSocket.Close();
            base.Dispose();
        }

        private void startListening()
        {
            try
            {
                // Nothing is bound when SocketHost is not a literal IP address or the port is not
                // positive, and nothing is logged in that case. Up to 100 pending connections can
                // queue.
                if (IPAddress.TryParse(SocketHost, out IPAddress ip) && SocketPort > 0)
                {
                    _serverSocket.Bind(new IPEndPoint(ip, SocketPort));
                    _serverSocket.Listen(100);
                    new Thread(endlessAccept) { IsBackground = true }.Start();
                    TraceLog($@"{CustomizerName}启动socket服务器，监听端口：{_serverSocket.LocalEndPoint}");
                }
            }
            catch (Exception e)
            {
                ErrorLog($@"启动socket服务器失败，{SocketHost}:{SocketPort}，{e.Message}");
            }
        }

        private void endlessAccept()
        {
            while (!_isDispose)
            {
                try
                {
                    // Blocks until a client connects; a failure is logged and the loop tries again
                    // while not disposed.
                    var client = _serverSocket.Accept();
                    new Thread(receiveMsg) { IsBackground = true }.Start(client);
                    // Receiving and sending use separate threads over the same socket, so a client
                    // can reply while records are still being pushed to it.
                    new Thread(SendWeightInfo) { IsBackground = true }.Start(client);
                }
                catch (Exception e)
                {
                    ErrorLog("启动socket服务器失败，" + e.Message);
                }
            }
        }

        private void receiveMsg(object b)
        {
            if (!(b is Socket client)) return;

            try
            {
                // Each Receive result is decoded and parsed on its own, so one read is expected to
                // hold exactly one JSON message.
                var buff = new byte[client.ReceiveBufferSize];
                while (!_isDispose)
                {
                    try
                    {
                        var len = client.Receive(buff);
                        if (len < 1)
                        {
                            TraceLog($@"客户端连接断开：{client?.RemoteEndPoint}");
                            break;
                        }
                        var str = Encoding.UTF8.GetString(buff, 0, len);
                        var data = JsonExt.DeserializeObject<HYClientDataModel>(str);
                        if (data == null)
                        {
                            TraceLog(CustomizerName + "：解析的数据为空");
                            continue;
                        }

                        // Path matching ignores case, so WEIGH is handled as weigh; a null Path
                        // falls to the default branch.
                        switch ((data.Path ?? string.Empty).ToLower())
                        {
                            case @"weigh":
                                HandleWeightInfoResponse(client, data);
                                break;
                            case @"recovery":
                                HandleWeightInfoReuploadRequest(client, data);
                                break;
                            default:
                                TraceLog(CustomizerName + "：请求路径错误");
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure closes the client, and the paired sending thread then fails
                        // on its next Send and exits.
                        client?.Close();
                        ErrorLog(CustomizerName + "：处理客户端请求错误，" + e.Message);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog($@"启动socket处理线程失败，{e.Message}");
            }
        }

        /// <summary>
        /// 定时查询新过磅的记录，并发送到客户端
        /// </summary>
        /// <param name="obj"></param>
        public void SendWeightInfo(object obj)
        {
            if (!(obj is Socket client)) return;

            // Captured first so the exit log can still name the client after the socket is closed.
            var ip = client?.RemoteEndPoint;
            try
            {
                var buff = new byte[client.ReceiveBufferSize];
                while (!_isDispose)
                {
                    // Records are not marked as sent here; in this class a record's push status
                    // changes only when a client answers through the weigh path. Each client has
                    // its own sender thread, so with two clients every record goes to both.
                    var ids = bll.GetZcUploadSerialNumbers(100, false);
                    foreach (var id in ids)
                    {
                        var dic = bll.GetUploadDictionary(id);
                        var json = JsonExt.SerializeObject(dic, false);
                        var buffer = Encoding.UTF8.GetBytes(json);
                        client.Send(buffer);
                        // With 5 records, SendingInterval 3 and QueryInterval 60, one pass takes
                        // about 5 × 3 + 60 = 75 seconds.
                        Thread.Sleep(SendingInterval * 1000);
                    }

                    Thread.Sleep(QueryInterval * 1000);
                }
            }
            catch (Exception e)
            {
                // Any query or send failure ends this thread, and it is not restarted for this
                // client.
                TraceLog($@"客户端{ip}退出发送线程，{e.Message}");
            }
        }

        /// <summary>
        /// 处理过磅完成推送过的磅响应
        /// </summary>
        /// <param name="client"></param>
        /// <param name="resp"></param>
        public void HandleWeightInfoResponse(Socket client, HYClientDataModel resp)
        {
            try
            {
                if (resp == null) return;
                var ip = client?.RemoteEndPoint;
                if (!string.IsNullOrWhiteSpace(resp?.SerialNumber))
                {
                    // Code 0 sets status 1 for the serial number; any other code sets status 2 and
                    // logs the client's code and message.
                    if (resp?.Code == 0)
                    {
                        if (bll.UpdateZCStatus(resp.SerialNumber, 1, string.Empty) > 0)
                        {
                            TraceLog($@"客户端{ip}确认过磅信息处理成功，流水号：{resp.SerialNumber}");
                        }
                        else
                        {
                            TraceLog($@"缺少流水号为：{resp.SerialNumber}，的记录，无法更新推送状态");
                        }
                    }
                    else
                    {
                        bll.UpdateZCStatus(resp.SerialNumber, 2, string.Empty);
                        TraceLog(
                             $@"客户端：{ip}告知过磅信息处理错误，流水号：{resp.SerialNumber}，错误代码：{resp?.Code}，错误信息：{resp?.Message}"
                            );
                    }
                }
                else
                {
                    ErrorLog(CustomizerName + "：客户端的过磅信息处理响应数据错误，不做处理，" + JsonExt.SerializeObject(resp, false));
                }
            }
            catch (Exception e)
            {
                ErrorLog(e.Message);
            }
        }


        /// <summary>
        /// 处理补传的请求
        /// </summary>
        /// <param name="client"></param>
        /// <param name="resp"></param>
        public void HandleWeightInfoReuploadRequest(Socket client, HYClientDataModel resp)
        {
            // When either time fails to parse, the method returns and the client gets no reply.
            if (client == null || resp == null || !DateTime.TryParse(resp.BeginTime, out DateTime beginTime) ||
                !DateTime.TryParse(resp.EndTime, out DateTime endTime)) return;
            try
            {
                TraceLog($@"{client?.RemoteEndPoint}客户端请求补传[{beginTime} ~ {endTime}]");
                var buffer = new byte[client.SendBufferSize];
                // The reset count n goes back in the message, and the parsed range is echoed in
                // Data.
                var n = bll.ResetZcUploadState(beginTime, endTime);
                TraceLog($@"补传[{beginTime} ~ {endTime}]中{n}条记录");
                KDResponse r = new KDResponse
                {
                    Code = 0,
                    Message = $@"{n}条记录补传成功",
                    Data = new { BeginTime = beginTime, EndTime = endTime }
                };
                buffer = Encoding.UTF8.GetBytes(JsonExt.SerializeObject(r, false));
                client.Send(buffer);
            }
            catch (Exception e)
            {
                ErrorLog(e.Message);
            }
        }

        /// <summary>
        /// socket服务器
        /// </summary>
        private void startSocketService()
        {
            startListening();
        }
    }

    /// <summary>
    /// Non-generic form with object Data, so an anonymous object such as the echoed time range can
    /// be assigned.
    /// </summary>
    public class KDResponse : KDResponse<object>
    {
    }

    public class KDResponse<T> where T : class, new()
    {
        private int _code;
        private string _message;
        private T _data;

        public int Code
        {
            get => _code;
            set => _code = value;
        }

        public string Message
        {
            get => _message;
            set => _message = value;
        }

        public T Data
        {
            get => _data;
            set => _data = value;
        }
    }
}
