/*
 * Keeps a TCP client connection to Ip:Port alive and turns what arrives into events. StartClient
 * enables a one-second timer whose ticks, under _locker, report state changes, check the host with
 * LicenseManage.IsPing and, when no connected socket exists, connect a new one and start a
 * ReceiveMsg thread for it. That thread raises SocketRevData with each read, reframed by
 * StaticClass.CheckPacketData when PacketDataParams is set, and SocketRevMsg with the text before
 * "{End}". Ticks, the receive thread, CloseClient and Send all share the socket field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;

namespace Weighing.SocketUtil
{
    /// <summary>
    /// tcp客户端
    /// </summary>
    public class SocketClient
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
        /// 远程客户端
        /// </summary>
        IPEndPoint remote;

        /// <summary>
        /// 数据传输缓冲区
        /// </summary>
        private byte[] buffer = new byte[1024 * 1024];
        /// <summary>
        /// 定时器
        /// </summary>
        public Timer timer;


        /// <summary>
        /// 断线重连
        /// </summary>
        bool IsCanReConnect = false;

        /// <summary>
        /// 上次连接状态
        /// </summary>
        bool LastSocStatus = false;

        /// <summary>
        /// 当前连接状态
        /// </summary>
        bool SocketStatus = false;

        /// <summary>
        /// 轮询时间
        /// </summary>

        DateTime CurrentTime = DateTime.Now.AddSeconds(-5);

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
        /// 接收消息事件
        /// </summary>
        public event RevMsgEvent SocketRevMsg
        {
            // Subscribes without a lock: the handler is combined into a copy of _RevMsg, which
            // Interlocked.CompareExchange stores only if the field still holds the delegate that
            // was read. The loop repeats until the value read back equals the combined delegate,
            // so a subscription racing another thread is rebuilt on the newer list rather than
            // lost.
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
            // Same loop with the handler taken out; removing a handler that was never added leaves
            // the list as it is, and removing the last one leaves _RevMsg null.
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
            // Same lock-free add and remove loops as SocketRevMsg, applied to _RevData.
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

        #region 连接状态事件
        public delegate void StateEvent(bool isConneced);

        /// <summary>
        /// 消息事件
        /// </summary>
        private StateEvent _ConnectState;
        /// <summary>
        /// 状态变化事件
        /// </summary>
        public event StateEvent ConnectStateChanged
        {
            add
            {
                StateEvent newEventHandler;
                StateEvent oldEventHandler = _ConnectState;
                do
                {
                    newEventHandler = oldEventHandler;
                    newEventHandler += value;
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref _ConnectState, newEventHandler, oldEventHandler);
                } while (oldEventHandler != newEventHandler);
            }
            remove
            {
                StateEvent newEventHandler;
                StateEvent oldEventHandler = _ConnectState;
                do
                {
                    newEventHandler = oldEventHandler;
                    newEventHandler -= value;
                    oldEventHandler = System.Threading.Interlocked.CompareExchange(ref _ConnectState, newEventHandler, oldEventHandler);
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

        /// <summary>
        /// 连接状态
        /// </summary>
        public bool Connected
        {
            get
            {
                return socket != null && socket.Connected;
            }
        }

        /// <summary>
        /// 数据包参数
        /// </summary>
        public PacketDataParam PacketDataParams { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves Ip as "localhost" and Port as 80. Ip must be set to a literal IPv4 address before
        /// StartClient, because each connect attempt passes it to IPAddress.Parse, and a parse
        /// error is handled like a failed connect.
        /// </summary>
        public SocketClient()
        {
            SocketInitialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public SocketClient(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
            SocketInitialize();
        }
        #endregion

        /// <summary>
        /// 日志
        /// </summary>
        private static NLog.Logger LoggerRever = NLog.LogManager.GetLogger("Com");
        private static NLog.Logger LoggerSend = NLog.LogManager.GetLogger("ComErr");

        /// <summary>
        /// 初始化
        /// </summary>
        private void SocketInitialize()
        {
            // The timer is only created here; StartClient enables it. Elapsed runs on pool
            // threads, and a Connect can block longer than the 1000 ms interval, so ticks can
            // overlap; the lock in Timer_Elapsed makes them run one after another.
            timer = new System.Timers.Timer();
            timer.Interval = 1000;
            timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_locker)
            {
                #region 状态事件
                // LastSocStatus only advances while someone is subscribed, so a state reached
                // earlier is reported on the first tick after subscribing. SocketStatus is set
                // further down, so a change reaches the event one tick after it is seen.
                if (_ConnectState != null)
                {
                    if (LastSocStatus != SocketStatus)
                    {
                        _ConnectState(SocketStatus);
                    }
                    LastSocStatus = SocketStatus;
                }
                #endregion

                //避免频繁轮询
                if (CurrentTime.AddSeconds(5) > DateTime.Now)
                {
                    // CurrentTime starts five seconds in the past, so the first tick goes on. Once
                    // a later step sets it to now, the next four one-second ticks return here.
                    return;
                }

                // Unreachable host: drop any socket, report disconnected and restart the
                // five-second wait, so the host is checked again about every five seconds while it
                // stays down.
                if (!LicenseManage.IsPing(ip))
                {
                    CurrentTime = DateTime.Now;

                    if (socket != null)
                    {
                        socket.Close();
                        socket = null;
                        SocketStatus = false;
                    }
                    LoggerSend.Error("连接错误IP地址 :" + ip);
                    return;
                }

                //只重连一次
                if (IsCanReConnect)
                {
                    // This flag is set by a failed connect, and the next tick only clears it,
                    // marks the state disconnected and restarts the wait. A failure at t=0 s is
                    // followed by this step at t=1, four skipped ticks, and a new attempt at about
                    // t=6.
                    IsCanReConnect = false;
                    CurrentTime = DateTime.Now;
                    SocketStatus = false;
                    return;
                }
                //连接状态
                if (socket != null)
                {
                    // A live connection ends the tick here. CurrentTime is not refreshed on this
                    // path, so while connected every tick pings the host.
                    SocketStatus = socket.Connected;
                    if (socket.Connected)
                    {
                        return;
                    }
                }

                try
                {
                    if (socket != null)
                    {
                        socket.Close();
                        socket = null;
                    }
                    if (socket == null)
                    {
                        //创建Socket
                        socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        // The receive buffer is resized to the socket's ReceiveBufferSize,
                        // replacing the initial 1 MB array. ReceiveMsg reads into this field, so
                        // one read never exceeds that size.
                        int PortRever = socket.ReceiveBufferSize;
                        //缓冲区大小
                        buffer = new byte[PortRever];

                        //远程IP地址
                        IPAddress remoteIP = IPAddress.Parse(ip);
                        //远程端点
                        remote = new IPEndPoint(remoteIP, port);
                        //连接远程通讯
                        socket.Connect(remote);
                        //开启线程接收数据
                        System.Threading.Thread thread = new System.Threading.Thread(ReceiveMsg);
                        // The thread runs in the background so it does not keep the process alive.
                        // One such thread starts per successful connect and ends when its read
                        // fails or the peer closes.
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure here, such as an unparsable Ip or a refused connection, discards
                    // the socket and sets IsCanReConnect so the next tick schedules the retry.
                    LoggerSend.Error("Socket连接错误提示:" + ex.Message);
                    socket?.Close();
                    socket = null;
                    IsCanReConnect = true;
                }
            }
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void StartClient()
        {
            // Nothing connects synchronously: the first attempt is made by the first tick, about
            // one second later.
            timer.Enabled = true;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void CloseClient()
        {
            // The timer is stopped first, so no later tick opens a new connection until
            // StartClient runs again.
            timer.Enabled = false;
            // The lock waits out a tick in progress, so a socket that tick has just connected is
            // the one shut down here. The receive thread then fails on it and exits.
            lock (_locker)
            {
                socket?.Shutdown(SocketShutdown.Both);
                socket?.Close();
                socket = null;
            }
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        private void ReceiveMsg()
        {
            while (true)
            {
                string msg = string.Empty;
                try
                {
                    if (socket == null) { throw new Exception("Socket对象为空"); }
                    //实际接收数据大小
                    int len = socket.Receive(buffer); // 接收获取数据长度

                    // Receive blocks until bytes arrive, and 0 means the peer closed the
                    // connection. The socket is closed and the loop ends, but the field keeps the
                    // closed socket.
                    if (len < 1)
                    {
                        //关闭Socket连接
                        LoggerSend.Error(string.Format("客户端[{0}]关闭Socket连接", socket.RemoteEndPoint));
                        socket.Close();
                        break;
                    }
                    // Copy only the bytes from this read, since the next Receive overwrites
                    // buffer.
                    byte[] datalen = buffer.Take(len).ToArray();
                    #region 数据事件
                    if (_RevData != null)
                    {
                        if (PacketDataParams != null)
                        {
                            // CheckPacketData gets this read and BUflist by ref, the same list on
                            // every read of this client object. Its result replaces the raw bytes,
                            // and a null result means nothing is delivered for this read.
                            datalen = StaticClass.CheckPacketData(datalen, PacketDataParams, ref BUflist);
                        }

                        if (datalen != null)
                        {
                            _RevData?.Invoke(datalen);
                        }
                        else
                        {
                            LogHelper.Com("返回长度0 粘包 拆包无网");
                        }
                    }
                    #endregion
                    //将接收到的数据字节转换成字符串
                    msg = Encoding.UTF8.GetString(buffer, 0, len);
                    //分割数据
                    msg = msg.Split(new string[] { BreakStr }, StringSplitOptions.None)[0];
                    // The text is decoded from the raw read even when PacketDataParams reframed
                    // the bytes, and only the part before the first "{End}" is kept:
                    // "12.5{End}13.0{End}" yields "12.5", while a read with no delimiter is passed
                    // whole.
                    if (_RevMsg != null)
                    {
                        _RevMsg(msg);
                    }
                }
                catch (Exception)
                {
                    // Any exception, including a receive on a socket closed by CloseClient or a
                    // tick, ends this thread. The field is nulled so a later tick, if the timer
                    // still runs, builds a new connection.
                    LoggerSend.Error("接收报错提示:");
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
            //将输入的内容字符串转换成字节数组
            byte[] sendBytes = Encoding.UTF8.GetBytes(msg);
            Send(sendBytes);
        }

        /// <summary>
        /// 发送二进制
        /// </summary>
        /// <param name="bytes"></param>
        public void Send(byte[] bytes)
        {
            // Without a socket the call does nothing; otherwise it is a blocking send whose
            // SocketException reaches the caller.
            socket?.Send(bytes);
        }

        #region socket 粘包 拆包
        List<byte> BUflist = new List<byte>();
        #endregion

        int GetRandomPort()
        {
            System.Random ran = new System.Random();
            // Random.Next excludes its upper bound, so results range from 1030 to 65529; a new
            // Random is created for each call.
            return ran.Next(1030, 65530);
        }

        public object _locker = new object();
    }
}
