/*
 * Runs a TCP server that pushes pending weighing records to connected weighbridge clients and
 * takes their acknowledgements. The singleton's constructor creates the socket and starts
 * StartListen, which hands accepting to a background thread. Each accepted client gets two threads
 * sharing its socket: AcceptRequest reads and routes JSON requests, and SendWeightInfo keeps
 * sending records. Dispose sets _isUnloaded, which the accept, receive and send loops check, and
 * closes the listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;

namespace Customize.LanreLix
{
    [CustomizeKey("29B9FBC1-25E3-4DB0-98E0-D2BA841A5C64", "dornenia")]
    public class LanreLix : CustomizerBase
    {
        private weight_informationBLL _weightbll = weight_informationBLL.Instance;

        private Socket _listener;
        /// <summary>
        /// Set only by Dispose; the accept, receive and send loops test it before each pass.
        /// </summary>
        private bool _isUnloaded;

        /// <summary>
        /// 应用监听本机哪个IP
        /// </summary>
        private string _socketHost = string.Empty;

        /// <summary>
        /// 应用监听端口
        /// </summary>
        private int _socketPort = 2009;

        /// <summary>
        /// 可接受客户端时间策略间隔秒请求
        /// </summary>
        private int _queryInterval = 60;

        /// <summary>
        /// Seconds to pause after each record sent; QueryInterval is the pause between batches.
        /// </summary>
        private int _sendingInterval = 3;

        /// <summary>
        /// Listening starts as soon as the singleton is created, using the host and port fields as
        /// they are at that moment.
        /// </summary>
        private LanreLix()
        {
            _listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            Task.Run(this.StartListen);
        }

        /// <summary>
        /// A static initializer, so the instance and its listener task exist before Instance is
        /// first read.
        /// </summary>
        private static LanreLix instance = new LanreLix();

        public static LanreLix Instance => instance;

        /// <summary>
        /// 应用监听本机哪个IP
        /// </summary>
        [Option("HYSocketHost")]
        public string SocketHost
        {
            get => _socketHost;
            set => _socketHost = value;
        }

        /// <summary>
        /// 应用监听端口
        /// </summary>
        [Option("HYSocketPort")]
        public int SocketPort
        {
            get => _socketPort;
            set => _socketPort = value;
        }

        /// <summary>
        /// 可接受客户端时间策略间隔秒请求
        /// </summary>
        [Option("HYQueryInterval")]
        public int QueryInterval
        {
            get => _queryInterval;
            set => _queryInterval = value;
        }

        [Option("HYSendingInterval")]
        public int SendingInterval
        {
            get => _sendingInterval;
            set => _sendingInterval = value;
        }

        /// <summary>
        /// The flag is set before the listener closes, so when the pending Accept throws, the
        /// ListenClient loop ends instead of retrying.
        /// </summary>
        public override void Dispose()
        {
            this._isUnloaded = true;
            _listener.Close();

            base.Dispose();
        }

        private void StartListen()
        {
            try
            {
                IPAddress addr;
                // With an empty or malformed host, or a port of 0 or less, nothing is bound and
                // nothing is logged; a bind failure such as a port in use goes to the catch.
                if (IPAddress.TryParse(_socketHost, out addr) && _socketPort > 0)
                {
                    _listener.Bind(new IPEndPoint(addr, _socketPort));
                    // Allows a backlog of 100 pending connections.
                    _listener.Listen(100);

                    Thread thread = new Thread(this.ListenClient) { IsBackground = true };
                    thread.Start();

                    TraceLog($"{CustomizerName}监听：{_listener.LocalEndPoint}", false);
                }
            }
            catch (Exception e)
            {
                ErrorLog($"监听 {_socketHost}:{_socketPort} 失败：" + e.Message);
            }
        }

        /// <summary>
        /// Accept blocks this thread until a client connects; an Accept failure is logged and the
        /// loop tries again at once.
        /// </summary>
        private void ListenClient()
        {
            while (!_isUnloaded)
            {
                try
                {
                    Socket client = _listener.Accept();

                    Thread handler = new Thread(this.AcceptRequest) { IsBackground = true };
                    handler.Start(client);

                    // The sender starts for every client, whether or not it ever sends a request.
                    Thread worker = new Thread(this.SendWeightInfo) { IsBackground = true };
                    worker.Start(client);
                }
                catch (Exception e)
                {
                    ErrorLog($"接受新客户端异常：" + e.Message);
                    continue;
                }
            }
        }
        /// <summary>
        /// Each Receive result is decoded as one UTF-8 JSON message in a buffer sized to the
        /// socket's receive buffer. Zero bytes means the peer closed and ends the loop; a message
        /// that decodes to null is skipped.
        /// </summary>
        private void AcceptRequest(object obj)
        {
            if (obj is Socket client)
            {
                try
                {
                    byte[] buffer = new byte[client.ReceiveBufferSize];
                    int receiveByteCount;
                    while (!_isUnloaded)
                    {
                        try
                        {
                            receiveByteCount = client.Receive(buffer);
                            if (receiveByteCount < 1)
                            {
                                TraceLog($"客户端 {client?.RemoteEndPoint} 已经断开连接");
                                break;
                            }

                            HYClientDataModel clientRequest = Encoding.UTF8.GetString(buffer, 0, receiveByteCount).DeserializeObject<HYClientDataModel>();
                            if (clientRequest is null)
                            {
                                TraceLog($"{CustomizerName}无法解析客户端请求");
                                continue;
                            }

                            // A null Path is routed like "list"; matching ignores case.
                            switch ((clientRequest.Path ?? "list").ToLower())
                            {
                                case "list":
                                    HandleWeightInfoResponse(client, clientRequest);
                                    break;
                                case "data":
                                    HandleWeightInfoReuploadRequest(client, clientRequest);
                                    break;
                                default:
                                    TraceLog($"{CustomizerName}无法识别请求");
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // Any error while reading or handling closes the socket, which also
                            // makes the sender thread's next Send fail and stop.
                            client?.Close();
                            ErrorLog($"{CustomizerName}异常：" + e.Message);
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    ErrorLog($"{CustomizerName}处理客户端“请求”异常：" + e.Message);
                }
            }
        }

        /// <summary>
        /// Sends each pending record's upload dictionary as UTF-8 JSON with no delimiter, pausing
        /// SendingInterval seconds after each and QueryInterval seconds after the batch. With 100
        /// pending records and the defaults 3 and 60, one pass takes about 100 × 3 + 60 = 360
        /// seconds. Any send failure, such as after a disconnect, ends the thread.
        /// </summary>
        public void SendWeightInfo(object obj)
        {
            var client = obj as Socket;
            // Read up front so the catch can still log the endpoint after the socket is closed.
            var clientEndPoint = client?.RemoteEndPoint;
            if (client != null)
            {
                try
                {
                    while (!_isUnloaded)
                    {
                        var items = _weightbll.GetZcUploadSerialNumbers(100);
                        foreach (var sn in items)
                        {
                            var body = _weightbll.GetUploadDictionary(sn).SerializeObject();
                            byte[] sendBuffer = Encoding.UTF8.GetBytes(body);
                            client.Send(sendBuffer);

                            Thread.Sleep(SendingInterval * 1000);
                        }

                        Thread.Sleep(QueryInterval * 1000);
                    }
                }
                catch (Exception e)
                {
                    TraceLog($"地磅客户端 {clientEndPoint} 向应用发送异常：" + e.Message);
                }
            }
        }

        /// <summary>
        /// Code 0 marks the serial number Success and any other code marks it Rejected; r &gt; 0
        /// means the row was updated. A message without SerialNumber is logged as unknown, and
        /// nothing is written back to the client.
        /// </summary>
        public void HandleWeightInfoResponse(Socket client, HYClientDataModel resp)
        {
            try
            {
                if (resp is null)
                {
                    return;
                }

                var clientEndPoint = client?.RemoteEndPoint;

                if (!string.IsNullOrWhiteSpace(resp?.SerialNumber))
                {
                    if (resp?.Code == 0)
                    {
                        var r = _weightbll.UpdateZCStatus(resp.SerialNumber, (int)ThirdUploadState.Success, string.Empty);
                        if (r > 0)
                        {
                            TraceLog($"中存汽车衡客户端 {clientEndPoint} 确认 {resp.SerialNumber} 上传成功");
                        }
                        else
                        {
                            TraceLog($"中存汽车衡客户端 {resp.SerialNumber} 上传结果无法更新为 {resp.SerialNumber} {ThirdUploadState.Success}");
                        }
                    }
                    else
                    {
                        var r = _weightbll.UpdateZCStatus(resp.SerialNumber, (int)ThirdUploadState.Rejected, string.Empty);
                        TraceLog($"中存汽车衡客户端 {clientEndPoint} 确认 {resp.SerialNumber} 上传失败：{resp?.Code} {resp?.Message}");
                    }
                }
                else
                {
                    ErrorLog($"{CustomizerName}收到未知响应：" + resp.SerializeObject());
                }
            }
            catch (Exception e)
            {
                ErrorLog(e.Message);
            }
        }

        /// <summary>
        /// Resets the upload state of records in the given range and replies with a KDResponse
        /// holding the affected row count and the parsed times. If client or message is null or
        /// either time fails to parse, the request is dropped with no reply.
        /// </summary>
        public void HandleWeightInfoReuploadRequest(Socket client, HYClientDataModel resp)
        {
            if (client != null && resp != null
                && DateTime.TryParse(resp.BeginTime, out var beginTime)
                && DateTime.TryParse(resp.EndTime, out var endTime))
            {
                
                try
                {
                    TraceLog($"地磅客户端 {client?.RemoteEndPoint} 请求重新上传 {beginTime} - {endTime} 时间段的磅单数据");

                    byte[] buffer = new byte[client.SendBufferSize];

                    var affectedRowCount = _weightbll.ResetZcUploadState(beginTime, endTime);
                    TraceLog($"{beginTime} - {endTime} 时间段的过磅记录受影响记录数：{affectedRowCount}");

                    KDResponse response = new KDResponse
                    {
                        Code = 0,
                        Message = $"应用受理时间段内磅单数据：{affectedRowCount} 条，第三方不会再请求这些数据。",
                        Data = new { BeginTime = beginTime, EndTime = endTime },
                    };

                    buffer = Encoding.UTF8.GetBytes(response.SerializeObject());

                    client.Send(buffer);
                }
                catch (Exception e)
                {
                    ErrorLog(e.Message);
                }
            }
        }

    }
}
