/*
 * Wraps one channel: a serial port, or a TCP link that either listens as a server or connects as a
 * client, chosen by IsServer. Callers set the connection properties first; Run then opens the
 * chosen channel and subscribes to its receive event. Every received chunk reaches DataReceived
 * subscribers. SendData writes to the port, to the client connection, or to each peer the server
 * has recorded. Changing PortType or IsServer releases the objects that the new mode does not use.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Weighing;

namespace KDDevice
{
    public class PortDevice : Device
    {
        /// <summary>
        /// The byte array arrives already trimmed to the number of bytes actually read.
        /// </summary>
        public delegate void DataReceivedEventHandler(object sender, byte[] data);

        protected KDPortType _portType;

        private bool _isServer;

        protected SerialPort Serial;

        protected Weighing.AsyncSocketTCPServer Server;

        protected Weighing.SocketUtil.SocketClient Client;

        private DataReceivedEventHandler receivedHandler;

        private string comOrIP;
        private int baudOrPort;
        private int dataBits = 8;
        private Parity parity;
        private StopBits stopBits = StopBits.One;

        private bool isStop;

        /// <summary>
        /// Lists peers the server has heard from, keyed by remote endpoint text. Because the field
        /// is static, all PortDevice instances share it. A peer is added on its first data and
        /// removed only when SendData finds it disconnected.
        /// </summary>
        private static Dictionary<string, Socket> ClientConnDict = new Dictionary<string, Socket>();

        public PortDevice()
        {
        }

        public event DataReceivedEventHandler DataReceived
        {
            add { receivedHandler += value; }
            remove { receivedHandler -= value; }
        }

        /// <summary>
        /// 串口:串口号 网口:IP地址
        /// </summary>
        public string COMOrIP
        {
            get { return comOrIP; }
            set { comOrIP = value; }
        }

        /// <summary>
        /// 串口:波特率 网口:端口号
        /// </summary>
        public int BaudOrPort
        {
            get { return baudOrPort; }
            set { baudOrPort = value; }
        }

        /// <summary>
        /// 奇偶校验位
        /// </summary>
        public Parity Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        /// <summary>
        /// 是否服务端
        /// </summary>
        public bool IsServer
        {
            get { return _isServer; }
            // Entering server mode drops the client; leaving it stops the server and closes its
            // peers. Run must be called again to open the new role.
            set
            {
                _isServer = value;
                if (_isServer)
                {
                    Client?.CloseClient();
                    Client = null;
                }
                else if (!_isServer)
                {
                    Server?.Stop();
                    Server?.CloseAllClient();
                    Server = null;
                }
            }
        }

        /// <summary>
        /// 端口类型 0:串口 1:网口
        /// </summary>
        public KDPortType PortType
        {
            get { return _portType; }
            // Leaving serial mode closes and nulls the port; leaving net mode drops the server and
            // the client. The objects that remain therefore always match the current type.
            set
            {
                _portType = value;
                if (_portType != KDPortType.Serial)
                {
                    Serial?.Close();
                    Serial = null;
                }

                if (_portType != KDPortType.Net)
                {
                    Server?.Stop();
                    Server?.CloseAllClient();
                    Server = null;

                    Client?.CloseClient();
                    Client = null;
                }
            }
        }

        public virtual bool IsRunning
        {
            get
            {
                // Net mode counts as running only when the object for the current role exists and
                // reports running or connected; any other port type reports false.
                switch (_portType)
                {
                    case KDPortType.Serial:
                        return Serial != null && Serial.IsOpen;

                    case KDPortType.Net:
                        return (IsServer && Server != null && Server.IsRunning) || (!IsServer && Client != null && Client.Connected);

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Errors are logged, not thrown, so callers should check IsRunning after calling Run.
        /// </summary>
        public virtual void Run()
        {
            try
            {
                switch (_portType)
                {
                    case KDPortType.Serial:
                        // The port is built once and then reused. Settings changed later take
                        // effect only after PortType is switched away and back, because that nulls
                        // the port.
                        if (Serial == null)
                        {
                            Serial = new SerialPort(comOrIP, baudOrPort, parity, dataBits, stopBits);
                        }

                        if (!Serial.IsOpen)
                        {
                            Serial.Open();
                        }

                        // Removing the handler before adding it stops repeated Run calls from
                        // delivering each chunk twice.
                        Serial.DataReceived -= Serial_DataReceived;
                        Serial.DataReceived += Serial_DataReceived;
                        break;
                    case KDPortType.Net:
                        if (IsServer)
                        {
                            // IPAddress.Parse accepts only an IP literal; a host name throws, and
                            // the catch below logs the error.
                            Server = new Weighing.AsyncSocketTCPServer(IPAddress.Parse(comOrIP), baudOrPort, 100);
                            if (!Server.IsRunning)
                            {
                                Server.Start();
                            }

                            Server.DataReceived -= Server_DataReceived;
                            Server.DataReceived += Server_DataReceived;
                        }
                        else
                        {
                            // A new client replaces the earlier one on each call; COMOrIP and
                            // BaudOrPort name the remote end.
                            Client = new Weighing.SocketUtil.SocketClient(comOrIP, baudOrPort);
                            Client.StartClient();
                            Client.SocketRevData -= Client_SocketRevData;
                            Client.SocketRevData += Client_SocketRevData;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("设备" + Model + "通过端口：" + comOrIP + "运行出错。err:" + e.Message);
            }
        }

        private void Client_SocketRevData(byte[] b)
        {
            receivedHandler?.Invoke(this, b);
        }

        /// <summary>
        /// Closes the channel but keeps the objects, unlike the setters, and swallows any
        /// exception.
        /// </summary>
        public virtual void Close()
        {
            try
            {
                switch (_portType)
                {
                    case KDPortType.Serial:
                        Serial?.Close();
                        break;
                    case KDPortType.Net:
                        if (_isServer)
                        {
                            Server?.Stop();
                            Server?.CloseAllClient();
                        }
                        else
                        {
                            Client.CloseClient();
                        }

                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so a failed write is silent. Serial mode sends nothing until
        /// Run has created the port.
        /// </summary>
        public void SendData(byte[] data)
        {
            try
            {
                switch (_portType)
                {
                    case KDPortType.Serial:
                        Serial?.Write(data, 0, data.Length);
                        break;
                    case KDPortType.Net:
                        if (!IsServer)
                        {
                            Client.Send(data);
                        }
                        else
                        {
                            // ToList takes a snapshot, so disconnected peers can be removed while
                            // iterating. A peer that has never sent data is not in the table and
                            // receives nothing.
                            foreach (var client in ClientConnDict.ToList())
                            {
                                Socket socket = client.Value;
                                if (socket.Connected)
                                {
                                    Server.Send(socket, data);
                                }
                                else
                                {
                                    ClientConnDict.Remove(client.Key);
                                }
                            }
                        }

                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置异步发送数据
        /// </summary>
        /// <param name="client"></param>
        /// <param name="data"></param>
        private void SendData(TcpClient client, byte[] data)
        {
            if (client == null || !client.Connected || data == null)
            {
                return;
            }

            try
            {
                NetworkStream stream = client.GetStream();
                if (stream != null)
                {
                    stream.Write(data, 0, data.Length);
                    // Waits 100 ms, then reads once, up to 1024 bytes. Any remainder of a longer
                    // reply stays in the stream.
                    Thread.Sleep(100);
                    byte[] recvBytes = new byte[1024];
                    int bytes = stream.Read(recvBytes, 0, 1024);
                    if (bytes > 0)
                    {
                        recvBytes = recvBytes.Take(bytes).ToArray();
                        receivedHandler?.Invoke(this, recvBytes);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads chunks of up to 1024 bytes and forwards each one. It stops when isStop is set,
        /// when the peer closes (a zero-length read) or when a read fails. An argument that is not
        /// a TcpClient returns at once.
        /// </summary>
        private void ReadData(object client)
        {
            if (!(client is TcpClient socket))
            {
                return;
            }

            while (true)
            {
                if (isStop)
                {
                    break;
                }

                try
                {
                    NetworkStream stream = socket.GetStream();
                    if (stream.CanRead)
                    {
                        // A read that waits more than 5000 ms throws, which shows the message box
                        // and ends the loop.
                        stream.ReadTimeout = 5000;
                        Byte[] bytes = new Byte[1024];
                        int length = stream.Read(bytes, 0, 1024);
                        if (length > 0)
                        {
                            bytes = bytes.Take(length).ToArray();
                            receivedHandler?.Invoke(this, bytes);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    break;
                }
            }
        }

        /// <summary>
        /// The 100 ms sleep lets more of an incoming frame arrive, so it is read as one chunk of
        /// BytesToRead bytes. If an earlier event already drained the buffer, an empty array is
        /// forwarded.
        /// </summary>
        private void Serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort port = sender as SerialPort;
                Thread.Sleep(100);
                byte[] recvBytes = new byte[port.BytesToRead];
                port.Read(recvBytes, 0, recvBytes.Length);
                OnDataReceived(recvBytes);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Subscriber exceptions are logged here so they do not escape into the serial port's event
        /// thread.
        /// </summary>
        private void OnDataReceived(byte[] data)
        {
            try
            {
                receivedHandler?.Invoke(this, data);
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception.Message);
            }
        }

        /// <summary>
        /// Records the peer on its first data so SendData can reach it, then forwards the first
        /// e.Recv bytes: with Recv of 12, subscribers get a 12-byte array. Here the sender is the
        /// server object, not this device.
        /// </summary>
        private void Server_DataReceived(object sender, Weighing.AsyncSocketEventArgs e)
        {
            string ip = e._state.ClientSocket.RemoteEndPoint.ToString();
            if (!ClientConnDict.ContainsKey(ip))
            {
                ClientConnDict[ip] = e._state.ClientSocket;
            }

            byte[] recvBytes = e._state.RecvDataBuffer;
            // The peer is recorded even when the buffer is empty and nothing is forwarded.
            if (recvBytes == null || recvBytes.Length < 1)
            {
                return;
            }
            byte[] recvBytes1 = e._state.RecvDataBuffer.Take(e.Recv).ToArray();
                receivedHandler?.Invoke(sender, recvBytes1);

        }

        /// <summary>
        /// A positive count forwards that many bytes and starts the next receive with the same
        /// buffer and callback, which keeps the loop going. A zero count means the remote side
        /// closed, so the buffer is dropped and the socket shut down. An exception ends the loop
        /// silently.
        /// </summary>
        private void ReceiveCallBack(IAsyncResult IAR)
        {
            AsyncSocketState SockStateObj = IAR.AsyncState as AsyncSocketState;
            if (SockStateObj == null)
                return;
            Socket ConnectedSocket = SockStateObj.ClientSocket;
            // 获取目前已接收的数据流中的字节数
            try
            {
                int iRx = ConnectedSocket.EndReceive(IAR);
                if (iRx > 0)
                {
                    byte[] recvBytes = SockStateObj.RecvDataBuffer.Take(iRx).ToArray();
                    receivedHandler?.Invoke(this, recvBytes);
                    // Each receive asks for 1024 bytes, so the state's buffer must hold at least
                    // that many.
                    ConnectedSocket.BeginReceive(SockStateObj.RecvDataBuffer, 0, 1024, SocketFlags.None, new AsyncCallback(ReceiveCallBack), SockStateObj); // 触发接收的事件处理器回调
                }
                else //服务器断开连接
                {
                    SockStateObj.Datagram = null;
                    SockStateObj.RecvDataBuffer = null;
                    SockStateObj?.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
