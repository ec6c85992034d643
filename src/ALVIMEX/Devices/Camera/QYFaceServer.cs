/*
 * Runs a TCP server that accepts connections from face devices and exchanges framed messages with
 * them. Each frame is a 20-byte header followed by a JSON body. Start opens the listener and
 * spawns an accept thread. That thread gives every accepted client its own reader thread,
 * ClientHandlerThread. The reader cuts complete frames out of its buffer and passes each decoded
 * request to HandletMessage. HandletMessage raises NewFaceMessage for face snapshots and returns a
 * reply frame built by FramePack, which echoes the request's sequence number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Weighing;
using System.Threading;

namespace ALVIMEX.Devices.Camera
{
    /// <summary>
    /// 启元人脸服务器应用协议
    /// </summary>
    public class QYFaceServer
    {
        /// <summary>
        /// 服务器端口
        /// </summary>
        public int Port { get; set; } = 5005;

        /// <summary>
        /// Created on the first Start and reused by later calls, so Port changes after that first
        /// call have no effect.
        /// </summary>
        private MyTcpListener _listener;

        /// <summary>
        /// Header layout as written by FramePack: bytes 0-3 are the fixed marker, 4 is Version, 5
        /// is the frame type, 6-7 are fixed, 8-11 hold the timestamp, 12-15 the sequence number and
        /// 16-19 the body length.
        /// </summary>
        const int HEAD_LEN = 20;

        /// <summary>
        /// 底层应用协议版本
        /// </summary>
        public byte Version { get; set; } = 0x04;

        /// <summary>
        /// Written as the header's type byte at offset 5; this server only ever sends Response
        /// frames.
        /// </summary>
        public enum FrameType
        {
            HeartBeat = 0x01,
            Notification = 0x02,
            Reuquest = 0x03,
            Response = 0x04,
        }

        int _messageIndex = 0;

        /// <summary>
        /// 当前监听是否已打开
        /// </summary>
        public bool IsActive
        {
            get
            {
                // False before the first Start, because no listener exists yet.
                return _listener?.IsActive ?? false;
            }
        }

        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
            // Starts the listener and a new accept thread only when not already listening, so
            // repeated calls do not spawn extra accept threads.
            if (_listener?.IsActive != true)
            {
                if (_listener == null)
                {
                    _listener = new MyTcpListener(Port);
                }

                _listener.Start();
                // Background threads do not keep the process alive when it exits.
                System.Threading.Thread listenThread = new System.Threading.Thread(RequestHandlerThread) { IsBackground = true };
                listenThread.Start();
            }
        }

        private void RequestHandlerThread()
        {
            try
            {
                // Loops until AcceptTcpClient throws, for example once the listener is stopped,
                // and then logs and ends the thread.
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    LogHelper.Trace($"客户端连接连接 {client.Client.RemoteEndPoint}");

                    Thread handlerThread = new Thread(ClientHandlerThread) { IsBackground = true };
                    handlerThread.Start(client);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("处理客户端请求异常," + ex.Message);
            }
        }

        /// <summary>
        /// 处理上客户单消息RequestHandlerThread相应的客户端部分。
        /// </summary>
        /// <param name="obj"></param>
        public void ClientHandlerThread(object obj)
        {
            TcpClient client = obj as TcpClient;
            var remoteEP = client.Client.RemoteEndPoint;
            var stream = client.GetStream();
            // Bytes received are appended after dataLen, and complete frames are consumed from the
            // front of the buffer.
            var buf = new byte[10 * 1024 * 1024];
            var dataLen = 0;

            try
            {
                while (true)
                {
                    var readLen = stream.Read(buf, dataLen, buf.Length - dataLen);
                    // A read of zero means the peer closed the connection.
                    if (readLen <= 0)
                    {
                        break;
                    }

                    dataLen += readLen;

                    while (dataLen >= HEAD_LEN) // 协议头
                    {
                        // Body length sits at header offset 16, in the machine's native byte
                        // order, matching what BitConverter writes in FramePack.
                        var msgLen = BitConverter.ToInt32(buf, 16);
                        // Waits for more data until the whole body has arrived.
                        if (dataLen - HEAD_LEN < msgLen)
                        {
                            break;
                        }

                        // A frame with an empty body, or one that does not look like JSON, is
                        // still consumed below but gets no reply.
                        if (msgLen > 0 && buf[HEAD_LEN] == 123) //body是json格式消息
                        {
                            var msgSN = BitConverter.ToInt32(buf, 12);

                            var req = Encoding.UTF8.GetString(buf, HEAD_LEN, msgLen).DeserializeObject<QYRequest>(false);
                            // Runs on this client's thread, so NewFaceMessage handlers finish
                            // before the reply is written.
                            var res = HandletMessage(client, req, msgSN);

                            if (res != null)
                            {
                                stream.Write(res, 0, res.Length);
                            }
                        }

                        var frameLen = HEAD_LEN + msgLen;
                        // Shifts any bytes after the frame down to the front. Example: with
                        // dataLen 150 and msgLen 100, the frame is 120 bytes, and the remaining 30
                        // bytes move to offset 0.
                        Buffer.BlockCopy(buf, frameLen, buf, 0, dataLen - frameLen);
                        dataLen -= frameLen;
                    }
                }

                client.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error($"客户端连接异常,{remoteEP} {ex.Message}");   
            }
            finally
            {
                client?.Dispose();
            }
        }

        /// <summary>
        /// Returns null, so that no reply is sent, when req is null, the message is unknown, or the
        /// snapshot data fails to decode.
        /// </summary>
        public byte[] HandletMessage(TcpClient client, QYRequest req, int seq)
        {
            byte[] response = null;
            object respObj = null;

            if (req != null)
            {
                switch (req.message)
                {
                    case "register":
                        // Each RegisterRespData gets a new uuid, so every register request
                        // receives a different one.
                        respObj = new RegisterRespData() { passwd = "12345678" };
                        break;

                    case "login":
                        respObj = new object();
                        break;

                    case "snapshot_face":
                        Console.WriteLine("收到 snapshot_face 消息");
                        // data arrives as an untyped object and is decoded by round-tripping it
                        // through its string form.
                        var face = req.data.ToString().DeserializeObject<SnapshoFaceData>(false);

                        if (face != null)
                        {
                            var args = new FaceEventArgs()
                            {
                                IP = (client?.Client?.RemoteEndPoint as IPEndPoint)?.Address?.ToString(),
                                PersonId = face.personId,
                                PersonName = face.fullname,
                                FaceId = face.faceId
                            };

                            // A snaptime or snapPic that fails to parse throws out of this method,
                            // which ends the client loop in ClientHandlerThread and closes the
                            // connection.
                            args.SnapTime = DateTime.Parse(face.snaptime);
                            args.Image = Convert.FromBase64String(face.snapPic);

                            NewFaceMessage?.Invoke(this, args);

                            respObj = new Dictionary<string, string>() { { "snaptime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } };
                        }
                        else
                        {
                            LogHelper.Error($"人脸抓拍数据解码失败");
                        }
                        break;

                    default:
                        Console.WriteLine("未知消息类型");
                        break;
                }

                if (respObj != null)
                {
                    var resp = new QYResponse(respObj)
                    {
                        result = 0,
                        desc = "Success",
                    };

                    var respJson = resp.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                    Console.WriteLine("Response:" + respJson);

                    // The reply reuses the request's sequence number so the device can match it to
                    // its request.
                    response = FramePack(FrameType.Response, respJson, seq);
                }
            }
            else
            {
                Console.WriteLine("异常: REQ 不应为NULL");
            }

            return response;
        }

        private byte[] FramePack(FrameType type, string json, int seq)
        {
            var body = Encoding.UTF8.GetBytes(json);

            List<byte> buffer = new List<byte>();
            buffer.AddRange(new byte[] { 0x51, 0x59, 0x5A, 0x4E }); // QYZN
            buffer.Add(this.Version);
            buffer.Add((byte)type);
            // Fixed header bytes 6 and 7.
            buffer.Add(0x01);
            buffer.Add(0x00);

            // create timestamp
            int timestamp = CreateTimeStamp(DateTime.Now);
            // Each integer field takes four bytes, so the header totals 4+1+1+2+4+4+4 = 20, equal
            // to HEAD_LEN.
            buffer.AddRange(BitConverter.GetBytes(timestamp));
            buffer.AddRange(BitConverter.GetBytes(seq));
            buffer.AddRange(BitConverter.GetBytes(body.Length));
            buffer.AddRange(body);

            return buffer.ToArray();
        }

        private int CreateTimeStamp(DateTime time)
        {
            // Counts seconds from 1970-01-01 to the given local time, dropping fractions. Example:
            // 1.5 days after that date gives 129600.
            TimeSpan toNow = time - new DateTime(1970, 1, 1);
            return (int)toNow.TotalSeconds;
        }

        /// <summary>
        /// Raised once for every snapshot that decodes successfully, carrying the sender's IP
        /// address, the person and face ids, the snapshot time and the image bytes.
        /// </summary>
        public event EventHandler<FaceEventArgs> NewFaceMessage;

        /// <summary>
        /// 启元人脸服务器消息格式
        /// </summary>
        [Obfuscation(Exclude =true)]
        public class QYRequest
        {
            public string message { get; set; }
            /// <summary>
            /// Left untyped so each message kind can decode its own payload shape.
            /// </summary>
            public object data { get; set; }
        }

        [Obfuscation(Exclude = true)]
        public class QYResponse
        {
            public QYResponse()
            {
            }

            public QYResponse(object obj)
            {
                data = obj;
            }

            public int result { get; set; }
            public string desc { get; set; }
            /// <summary>
            /// HandletMessage always sends result 0 and desc "Success"; data carries the payload
            /// for the specific message.
            /// </summary>
            public object data { get; set; }
        }

        public class SnapshoFaceData
        {
            public string personId { get; set; }
            public string faceId { get; set; }
            public string fullname { get; set; }
            public int type { get; set; }
            public string idNum { get; set; }
            public string icNum { get; set; }
            /// <summary>
            /// Base64 image, decoded into FaceEventArgs.Image.
            /// </summary>
            public string snapPic { get; set; }
            public int score { get; set; }
            public int result { get; set; }
            public string snaptime { get; set; }
        }

        public sealed class MyTcpListener : TcpListener
        {
            public MyTcpListener(int port) : base(IPAddress.Any, port) { }

            public bool IsActive
            {
                // Exposes the base class's protected Active flag so IsActive can be read from
                // outside.
                get { return Active; }
            }
        }

        public class RegisterRespData
        {
            public string passwd { get; set; }
            public string uuid { get; set; } = Guid.NewGuid().ToString("N");
        }
    }
}
