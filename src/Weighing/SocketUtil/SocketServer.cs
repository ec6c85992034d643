/*
 * Accepts TCP clients on a local address and turns what each one sends into events. StartListen
 * binds socketWatch to Ip:Port and starts a Listen thread. Listen accepts each connection, sends
 * it a greeting, registers it in the static dict under its remote endpoint text and starts a
 * Recive thread for it. Recive raises SocketRevMsg and SocketRevData for every read and drops a
 * client after repeated empty reads or high process memory. With ISTRANSPOND set, it also copies
 * each read to the other registered clients. Adds, removals and forwarding hold lock(dict); Close
 * stops only the accept loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;


namespace Weighing.SocketUtil
{
    /// <summary>
    /// tcp连接服务端
    /// </summary>
    public class SocketServer
    {
        #region 参数
        /// <summary>
        /// Handlers get each read decoded as UTF-8, without the socket it came from; reads from all
        /// clients go to the same handlers.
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
            // Lock-free subscribe via Interlocked.CompareExchange, repeating until the delegate
            // read back equals the combined one. Remove below and SocketRevData use the same loop.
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
        /// Unlike the message event, handlers receive the client socket, so they can reply on it.
        /// </summary>
        public delegate void RevDataEvent(Socket ClientSocket, byte[] data);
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

        private static Dictionary<string, Socket> dict = new Dictionary<string, Socket>();


        /// <summary>
        /// 服务端端口监听
        /// </summary>
        private Socket socketWatch;

        /// <summary>
        /// 远程IP地址
        /// </summary>
        private string ip = "localhost";
        /// <summary> 
        /// 远程通讯端口
        /// </summary>
        private int port = 80;

        /// <summary>
        /// 最大支持的客户端个数
        /// </summary>
        private int maxClient = 20;

        /// <summary>
        ///  转发
        /// </summary>
        private bool IsTranspond = false;

        /// <summary>
        /// 各客户端空数据计数
        /// </summary>
        private Dictionary<string, int> RecevieReStartNum1 = new Dictionary<string, int>();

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
        /// 最大支持的客户端个数
        /// </summary>
        public int MAXCLIENT
        {
            // This value is passed to Socket.Listen as the backlog, which limits connections
            // waiting to be accepted, not how many clients stay connected.
            get { return maxClient; }
            set { maxClient = value; }
        }

        /// <summary>
        /// 是否转发
        /// </summary>
        public bool ISTRANSPOND
        {
            // When true, Recive copies each raw read from one client to every other client in
            // dict.
            get { return IsTranspond; }
            set { IsTranspond = value; }
        }

        /// <summary>
        /// 数据包参数
        /// </summary>
        public PacketDataParam PacketDataParams { get; set; }

        #region 服务端监听客户端连接

        /// <summary>
        /// 监听Socket事件
        /// </summary>
        public void StartListen()
        {

            try
            {
                System.Threading.Thread thread = null;
                socketWatch = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Ip must equal, as text, one of the addresses this host resolves to, so a name
                // such as "localhost" never passes. On a mismatch the method logs and returns with
                // socketWatch created but not bound.
                if (!IsLocalIp(Ip))
                {
                    LogHelper.Error("不是同一网段： Ip：{0}", Ip);
                    return;
                }
                //监听IP和端口
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(Ip), Port);
                // Binding fails if the port is already in use; the catch below logs it and no
                // accept thread starts.
                socketWatch.Bind(endPoint);
                socketWatch.Listen(MAXCLIENT);
                //开启线程监听客户端连接
                thread = new System.Threading.Thread(Listen)
                {
                    IsBackground = true
                };
                // One background thread accepts for the whole server; each client then gets a
                // thread of its own.
                thread.Start();

            }
            catch (Exception ex)
            {
                LogHelper.Error("监听Socket异常 原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 关闭客户端连接
        /// </summary>
        public void Close()
        {
            // Closing the listener makes the Accept blocked in Listen throw, which ends that loop.
            // Sockets already accepted and their Recive threads keep running.
            socketWatch.Close();//关闭
        }
        /// <summary>
        /// 监听客户端连接
        /// </summary>
        private void Listen()
        {
            Socket SocketClient = null;
            while (true)
            {
                try
                {
                    //等待客户端的连接,并且创建一个用于通信的Socket
                    SocketClient = socketWatch.Accept();
                }
                catch (Exception ex)
                {
                    //关闭事件停止监听报错 手动中断Socket
                    LoggerSend.Error("监听客户端连接报错 原因：" + ex.Message);
                    break;
                }

                //获取客户端的IP和端口号
                IPAddress clientIP = (SocketClient.RemoteEndPoint as IPEndPoint).Address;
                int clientPort = (SocketClient.RemoteEndPoint as IPEndPoint).Port;

                //发送一条欢迎连接信息
                byte[] sendBytes = Encoding.UTF8.GetBytes(string.Format("[{0}:{1}]-连接服务端成功",
                    clientIP,
                    clientPort));
                // A failed greeting is only logged; the client is still registered and served.
                try
                {
                    SocketClient.Send(sendBytes);
                }
                catch (Exception ex)
                {
                    LoggerSend.Error("发送欢迎信息报错 原因：" + ex.Message);
                }

                //将与客户端连接的 端口号和IP地址 信息添加到键值对数组中
                string SocketClientOnly = SocketClient.RemoteEndPoint.ToString();
                LoggerRever.Trace("Key:" + SocketClientOnly + "-通讯已建立");
                // Same lock as forwarding and removal in Recive, which run on other threads.
                lock (dict)
                {
                    dict.Add(SocketClientOnly, SocketClient);
                }

                //开启一个新线程不停的接收客户端发送过来的消息
                System.Threading.Thread thread = new System.Threading.Thread(Recive)
                {
                    IsBackground = true
                };
                // The accepted socket is handed over as the thread's start argument, and Recive
                // casts it back.
                thread.Start(SocketClient);
            }
        }

        /// <summary>
        /// 发送字符串
        /// </summary>
        /// <param name="data"></param>
        public void Send(byte[] data)
        {
        }

        /// <summary>
        /// 日志
        /// </summary>
        private static NLog.Logger LoggerRever = NLog.LogManager.GetLogger("Com");
        private static NLog.Logger LoggerSend = NLog.LogManager.GetLogger("ComErr");

        private decimal GetMenoryValue()
        {

            // WorkingSet64 is divided by 1024 twice as a long before the cast, so the value is
            // whole megabytes and the rounding leaves it unchanged. For example, 1,610,612,736
            // bytes give 1536, and anything under 1 MB gives 0.
            return Math.Round((decimal)(System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 / 1024 / 1024), 3);
        }

        /// <summary>
        /// 接收客户端消息
        /// </summary>
        /// <param name="socketClientPara"></param>
        private void Recive(object socketClientPara)
        {
            Socket SocketClient = socketClientPara as Socket;
            // Computed once and used as this client's key for the empty-read counter.
            string SocketClientOnly = SocketClient.RemoteEndPoint.ToString();
            // 数据传输缓冲区 and 粘包 拆包 list, one of each per client
            byte[] buffer = new byte[1024];
            List<byte> BUflist = new List<byte>();
            while (true)
            {
                try
                {
                    //实际接收数据大小
                    int len = SocketClient.Receive(buffer); // 接收获取数据长度
                    #region 粘包 拆包处理
                    // The buffer is a 1024-byte array, so one read returns at most 1024
                    // bytes. len is 0 once the peer has closed.
                    byte[] datalen = buffer.Take(len).ToArray();
                    #endregion
                    #region 消息内容
                    string msg = Encoding.UTF8.GetString(buffer, 0, len);
                    byte[] data = buffer.Take(len).ToArray();
                    #endregion
                    // The counter starts at 0 on the first read from this client.
                    if (!RecevieReStartNum1.ContainsKey(SocketClientOnly))
                    {
                        RecevieReStartNum1[SocketClientOnly] = 0;
                    }
                    var value = GetMenoryValue();
                    /// 计数
                    if (data == null || data.Length == 0)
                    {
                        // Each empty read adds one and any non-empty read resets the count. Ten
                        // empty reads in a row leave it at 10, and the eleventh makes it 11.
                        RecevieReStartNum1[SocketClientOnly]++;
                        LogHelper.Trace(string.Format("数据异常:{0}  " +
                            "<br/> 重连次数{1} 当前内存：{2}"
                            , SocketClient.RemoteEndPoint.ToString()
                            , RecevieReStartNum1[SocketClientOnly]
                            , value));

                    }
                    else
                    {
                        RecevieReStartNum1[SocketClientOnly] = 0;
                    }
                    // Either condition throws into the catch below, which drops this client. The
                    // conditions are more than ten consecutive empty reads, or a process working
                    // set above 1000 MB, whichever client's read is being checked.
                    if (RecevieReStartNum1[SocketClientOnly] > 10 || value > 1000)
                    {
                        string LogInfo = "socket断开" + SocketClient.RemoteEndPoint.ToString() + " 数据异常 重连";
                        LogHelper.Trace(LogInfo);
                        throw new Exception(LogInfo);
                    }

                    #region 消息事件
                    // Unlike SocketClient, the whole read goes to handlers with no "{End}"
                    // splitting.
                    if (_RevMsg != null)
                    {
                        _RevMsg(msg);
                    }
                    #endregion

                    #region 数据事件

                    if (_RevData != null)
                    {
                        if (PacketDataParams != null)
                        {
                            // Each client thread has its own BUflist, so CheckPacketData never
                            // sees another client's list. The result replaces the raw copy in
                            // datalen, and null means nothing is delivered for this read.
                            datalen = StaticClass.CheckPacketData(data, PacketDataParams, ref BUflist);
                        }

                        if (datalen != null)
                        {
                            _RevData.Invoke(SocketClient, datalen);
                        }
                        else
                        {
                            LogHelper.Com("返回长度0 粘包 拆包无网");
                        }
                    }
                    #endregion

                    // Without forwarding, the loop goes straight to the next read.
                    if (IsTranspond == false)
                    {
                        continue;
                    }
                    //向键值对数组中的所有与服务器通信的客户端发送相同内容数据
                    lock (dict)
                    {
                        // Forwarding sends the raw read, not the CheckPacketData result, skips the
                        // sender, and holds the dict lock for the whole pass. A failure to one
                        // target is logged and the remaining targets still receive the data.
                        foreach (KeyValuePair<string, Socket> send in dict)
                        {
                            if (send.Value == SocketClient)
                            {
                                continue;
                            }
                            try
                            {
                                send.Value.Send(data);
                            }
                            catch (Exception ex)
                            {
                                LoggerSend.Error(string.Format("转发到[{0}]失败 原因：{1}", send.Key, ex.Message));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The key is rebuilt from RemoteEndPoint and matches the one Listen added;
                    // this client's empty-read counter is dropped too.
                    lock (dict) { dict.Remove(SocketClient.RemoteEndPoint.ToString()); }
                    RecevieReStartNum1.Remove(SocketClient.RemoteEndPoint.ToString());
                    LoggerSend.Error(string.Format("当前连接数量：{0}", dict.Count));
                    LoggerSend.Error(string.Format("客户端[{0}]接收异常：\r\n原因：[{1}]\r\n原因：[{2}]", SocketClient.RemoteEndPoint, e.Message, e.StackTrace));

                    #region 防止Socket假死和报错
                    //关闭Socket连接
                    try
                    {
                        // Shutdown can throw when the peer is already gone; catching it here makes
                        // sure Close still runs.
                        SocketClient.Shutdown(SocketShutdown.Both);
                    }
                    catch (Exception ex)
                    {
                        LoggerSend.Error("关闭Socket报错 原因：" + ex.Message);
                    }

                    SocketClient.Close();
                    #endregion
                    LogHelper.Trace(string.Format("Socket关闭原因：{0} 关闭Socket连接 {0}", SocketClientOnly));
                    // This ends the client's thread. The client is already out of dict, so
                    // forwarding no longer reaches it.
                    break;
                }
            }
        }
        /// <summary>
        /// 判断是否为本机IP地址
        /// </summary>
        /// <returns>是本机IP返回true</returns>
        public bool IsLocalIp(string ip)
        {
            return Dns.Resolve(Dns.GetHostName()).AddressList.Select(it => it.ToString()).ToArray().Contains(ip);
        }
        /// <summary>
        /// 获取本机内网IP地址
        /// </summary>
        /// <returns></returns>
        private string GetLocalIp()
        {
            // Returns whichever address the resolver lists first for this host.
            return Dns.Resolve(Dns.GetHostName()).AddressList[0].ToString();
        }

        /// <summary>
        /// 是否局域网
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private bool IsInnerIP(string ipAddress)
        {
            bool isInnerIp = false;
            IPAddress ipNum;
            // Text that does not parse as an address returns false.
            if (IPAddress.TryParse(ipAddress, out ipNum))
            {
                byte[] bytes = ipNum.GetAddressBytes();
                switch (bytes[0])
                {
                    case 10: //A类地址范围
                        isInnerIp = true;
                        break;

                    case 172: //B类地址范围
                        if (bytes[1] >= 16 && bytes[1] <= 31)
                        {
                            isInnerIp = true;
                        }
                        break;

                    case 192: //C类地址范围
                        if (bytes[1] == 168)
                        {
                            isInnerIp = true;
                        }
                        break;

                    default:
                        break;
                }
            }
            return isInnerIp;
        }
        #endregion
    }
}
