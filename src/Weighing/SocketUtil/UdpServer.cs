/*
 * Receives and sends UDP datagrams for one configured ip and port. StartListen binds a socket on
 * Port, on all local interfaces while CurID is empty, and starts a ReceiveMsg thread. That thread
 * raises SocketRevData with each datagram's bytes and SocketRevMsg with its text before "{End}".
 * Send uses a new socket per call: once LicenseManage.IsPing accepts ip, it sends the bytes and
 * waits for one reply, which is also raised through SocketRevMsg. SendMsg re-encodes text as
 * GB2312 before handing it to Send.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;

namespace Weighing.SocketUtil
{
    /// <summary>
    /// Udp 发送数据类
    /// </summary>
    public class UdpServer
    {
        /// <summary>
        /// socket对象
        /// </summary>
        private Socket socket;

        /// <summary>
        /// 远程IP地址
        /// </summary>
        private string ip = "localhost";
        /// <summary> 
        /// 远程通讯端口
        /// </summary>
        private int port = 80;

        /// <summary>
        /// 数据传输缓冲区
        /// </summary>
        private byte[] buffer = new byte[1024 * 1024];
        /// <summary>
        /// 定时器
        /// </summary>
        public Timer timer;

        /// <summary>
        /// 当前本地IP
        /// </summary>
        string CurID = ""; 
        #region 接收数据

        /// <summary>
        /// 分隔符
        /// </summary>
        private string BreakStr = "{End}";

        /// <summary>
        /// 消息事件
        /// </summary>
        public delegate void RevMsgEvent(string msg);
        /// <summary>
        /// 消息事件
        /// </summary>
        private RevMsgEvent _RevMsg;


        /// <summary>
        /// 状态事件
        /// </summary>
        public delegate void StateEvent(bool isConneced);

        /// <summary>
        /// 接收消息事件
        /// </summary>
        public event RevMsgEvent SocketRevMsg
        {
            // Lock-free subscribe via Interlocked.CompareExchange, repeating until the delegate
            // read back equals the combined one. Remove and SocketRevData use the same loop.
            add
            {
                RevMsgEvent newEventHandler;
                RevMsgEvent oldEventHandler = _RevMsg;
                do
                {
                    newEventHandler = oldEventHandler;
                    newEventHandler += value;
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref _RevMsg, newEventHandler, oldEventHandler);
                } while (oldEventHandler != newEventHandler);
            }
            remove
            {
                RevMsgEvent newEventHandler;
                RevMsgEvent oldEventHandler = _RevMsg;
                do
                {
                    newEventHandler = oldEventHandler;
                    newEventHandler -= value;
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref _RevMsg, newEventHandler, oldEventHandler);
                } while (oldEventHandler != newEventHandler);
            }
        }
        /// <summary>
        /// 数据事件
        /// </summary>
        public delegate void RevDataEvent(byte[] data);
        /// <summary>
        /// 消息事件
        /// </summary>
        private RevDataEvent _RevData;

        /// <summary>
        /// 接收byte[]事件
        /// </summary>
        public event RevDataEvent SocketRevData
        {
            add
            {
                RevDataEvent newEventHandler;
                RevDataEvent oldEventHandler = _RevData;
                do
                {
                    newEventHandler = oldEventHandler;
                    newEventHandler += value;
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref _RevData, newEventHandler, oldEventHandler);
                } while (oldEventHandler != newEventHandler);
            }
            remove
            {
                RevDataEvent newEventHandler;
                RevDataEvent oldEventHandler = _RevData;
                do
                {
                    newEventHandler = oldEventHandler;
                    newEventHandler -= value;
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref _RevData, newEventHandler, oldEventHandler);
                } while (oldEventHandler != newEventHandler);
            }
        }
        #endregion

        #region  属性
        /// <summary>
        /// 远程IP地址
        /// </summary>
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }
        /// <summary> 
        /// 远程通讯端口
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves ip as "localhost" and port as 80. Send passes ip to IPAddress.Parse, so a literal
        /// IPv4 address must be set first or every send fails and is logged.
        /// </summary>
        public UdpServer()
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public UdpServer(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
        }
        #endregion

        /// <summary>
        /// 日志
        /// </summary>
        private static NLog.Logger LoggerRever = NLog.LogManager.GetLogger("Com");
        private static NLog.Logger LoggerSend = NLog.LogManager.GetLogger("ComErr");

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void StartListen()
        {
            try
            {
                // A second call while a socket exists does nothing. After Close or a failure the
                // field is null, and listening can start again.
                if (socket == null)
                {
                    //创建Socket
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    // The listening port is Port, the same number Send uses as the destination
                    // port.
                    socket.Bind(new IPEndPoint(string.IsNullOrEmpty(CurID) ? IPAddress.Any : IPAddress.Parse(CurID), Port));

                    //开启接收
                    System.Threading.Thread thread = new System.Threading.Thread(ReceiveMsg);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                // Binding fails when the port is taken; the socket is discarded so a later call
                // can retry.
                LoggerSend.Error("Udp连接错误提示:" + ex.Message);
                socket?.Close();
                socket = null;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            socket?.Shutdown(SocketShutdown.Both);
            socket?.Close();
            socket = null;
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        private void ReceiveMsg()
        {
            while (true)
            {
                try
                {
                    if (socket == null) { throw new Exception("Socket对象为空"); }
                    string msg = string.Empty;

                    // Reset on each pass. ReceiveFrom overwrites it with the sender's address,
                    // which is not passed on to handlers.
                    EndPoint point = new IPEndPoint(IPAddress.Any, 0);


                    // One call returns one datagram, which is copied out before the buffer is
                    // reused.
                    int len = socket.ReceiveFrom(buffer, ref point); // 接收获取数据长度
                    byte[] datalen = buffer.Take(len).ToArray();

                    #region 数据事件
                    // Raw bytes only; unlike the TCP classes, no CheckPacketData reframing happens
                    // here.
                    _RevData?.Invoke(datalen);
                    #endregion
                    //将接收到的数据字节转换成字符串
                    msg = Encoding.UTF8.GetString(buffer, 0, len);
                    //分割数据
                    msg = msg.Split(new string[] { BreakStr }, StringSplitOptions.None)[0];
                    // Only the text before the first "{End}" is passed: "OK{End}" gives "OK".
                    if (_RevMsg != null)
                    {
                        _RevMsg(msg);
                    }
                }
                catch (Exception)
                {
                    // Close from another thread makes ReceiveFrom throw. The loop then ends, and
                    // the socket is nulled so StartListen can be called again.
                    LoggerSend.Error("Udp连接错误提示:");
                    socket?.Close();
                    socket = null;
                    break;
                }
            }
        }

        /// <summary>
        /// 发送字符串
        /// </summary>
        /// <param name="msg"></param>
        public void SendMsg(string msg)
        {
            // The text is sent as GB2312 bytes, not UTF-8.
            byte[] sendBytes = Str2Hex(msg);


            Send(sendBytes);
        }

        /// <summary>
        /// UTF8 转GB2312
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] Str2Hex(string data)
        {
            //提取出 数据
            Encoding utf8 = Encoding.GetEncoding("UTF-8");

            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            byte[] buffers = utf8.GetBytes(data);
            // Converts the UTF-8 bytes to GB2312: "A中" is 4 bytes in UTF-8 (41 E4 B8 AD) and 3 in
            // GB2312 (41 D6 D0).
            return Encoding.Convert(utf8, gb2312, buffers);
        }

        /// <summary>
        /// 发送二进制
        /// </summary>
        /// <param name="bytes"></param>
        public void Send(byte[] bytes)
        {
            try
            {
                // Each send first checks ip with LicenseManage.IsPing; if that fails, the message
                // is logged and dropped.
                if (!LicenseManage.IsPing(ip))
                {
                    LoggerSend.Error("非局域网IP:" + ip);
                    return;
                }
                // A fresh unbound socket per call gets its own local port from the system on
                // SendTo. The reply therefore has to come back to that port, not to the listening
                // socket.
                Socket socket_ret = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                socket_ret.ReceiveTimeout = 3000;
                EndPoint remote = new IPEndPoint(IPAddress.Parse(ip), port);
                if (socket_ret != null) socket_ret.SendTo(bytes, remote);
                EndPoint endPoint = new IPEndPoint(IPAddress.Any, 0);
                byte[] replyBuffer = new byte[1024];
                // This waits up to 3 s for a reply; no reply, or a reply longer than 1024 bytes,
                // throws and is only logged.
                int replyLength = socket_ret.ReceiveFrom(replyBuffer, SocketFlags.None, ref endPoint);
                // The reply is read as UTF-8 and handed to SocketRevMsg whole, without "{End}"
                // splitting, so those handlers see replies and incoming datagrams alike.
                string reply = Encoding.UTF8.GetString(replyBuffer, 0, replyLength);
                if (_RevMsg != null) _RevMsg(reply);
                socket_ret.Close();
            }
            catch (Exception ex)
            {
                // The log message includes Ip and Port. The caller gets no exception and cannot
                // tell that a send failed.
                LogHelper.Error(string.Format("发送Udp消息报错：{0} IP：{1} 端口：{2}", ex.Message, Ip, Port));

            }

        }

        int GetRandomPort()
        {
            System.Random ran = new System.Random();
            // Random.Next excludes its upper bound, so results range from 1030 to 65529.
            return ran.Next(1030, 65530);
        }
    }
}
