/*
 * Abstract base for devices reached over a serial port or over TCP, either as a server or as a
 * client, as chosen by PortType and IsServer. Run opens the chosen transport from COMOrIP and
 * BaudOrPort. Bytes from every transport go through PacketDataHandler, which calls the subclass's
 * OnDataReceived first and then raises DataReceived. Setting PortType or IsServer closes and drops
 * transports that no longer apply, so they should be set before Run. SendData writes to the serial
 * port, the client, or each server-side socket that has already sent data.
 */
using System;
using System.IO.Ports;
using System.Linq;

namespace Weighing
{
    public abstract class PortDevice : Device
    {
        protected abstract void OnDataReceived(byte[] data);

        public event EventHandler<byte[]> DataReceived;

        protected SerialPort Serial;

        /// <summary>
        /// 网口类型设备的服务器
        /// </summary>
        protected AsyncSocketTCPServer Server;

        /// <summary>
        /// 网口类型设备的客户端
        /// </summary>
        protected SocketUtil.SocketClient Client;

        /// <summary>
        /// Port name such as a COM name for Serial, or an IP address string for Net.
        /// </summary>
        public string COMOrIP { get; set; }

        public int BaudOrPort { get; set; }

        public Parity Parity { get; set; } = Parity.None;

        public int DataBits { get; set; } = 8;

        public StopBits StopBits { get; set; } = StopBits.One;

        private bool _isServer = false;
        /// <summary>
        /// 是否作为服务器运行对应网口的形式运行
        /// </summary>
        public bool IsServer
        {
            get { return _isServer; }
            // true closes and drops the client, false stops the server and drops it. Run must be
            // called again to open the other side.
            set
            {
                _isServer = value;
                if (_isServer == true)
                {
                    Client?.CloseClient();
                    Client = null;
                }
                else if (_isServer == false)
                {
                    Server?.Stop();
                    Server?.CloseAllClient();
                    Server = null;
                }
            }
        }

        protected KDPortType _portType;
        /// <summary>
        /// 类型： 网口或者串口
        /// </summary>
        public KDPortType PortType
        {
            get { return _portType; }
            set
            {
                _portType = value;
                // Serial and Net objects are released independently, so a value that is neither
                // closes both.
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

        /// <summary>
        /// Net mode reports the server's state or the client's connection, depending on IsServer.
        /// </summary>
        public virtual bool IsRunning
        {
            get
            {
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
        /// Each call replaces the previous transport of the current kind. Failures such as a
        /// missing port or an unparsable IP are caught and logged, so callers should check
        /// IsRunning.
        /// </summary>
        public virtual void Run()
        {
            try
            {
                switch (_portType)
                {
                    case KDPortType.Serial:
                        Serial?.Close();
                        Serial = new SerialPort(COMOrIP, BaudOrPort, Parity, DataBits, StopBits);
                        // A newly built SerialPort is closed, so Open always runs here.
                        if (!Serial.IsOpen)
                        {
                            Serial.Open();
                        }
                        // Removing before adding keeps one handler per port object.
                        Serial.DataReceived -= Serial_DataReceived;
                        Serial.DataReceived += Serial_DataReceived;
                        break;
                    case KDPortType.Net:
                        if (IsServer)
                        {
                            Server?.Dispose();
                            // IPAddress.Parse accepts only a literal address, so a host name
                            // throws.
                            Server = new AsyncSocketTCPServer(System.Net.IPAddress.Parse(COMOrIP), BaudOrPort, 100);
                            if (!Server.IsRunning)
                            {
                                Server.Start();
                            }

                            Server.DataReceived -= Server_DataReceived;
                            Server.DataReceived += Server_DataReceived;
                        }
                        else
                        {
                            Client?.CloseClient();
                            Client = new SocketUtil.SocketClient(COMOrIP, BaudOrPort);
                            Client.StartClient();
                            // The byte[] overload of Server_DataReceived handles client data.
                            Client.SocketRevData -= Server_DataReceived;
                            Client.SocketRevData += Server_DataReceived;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(string.Format("【公共协议】{0}-{1}:{2} 启动设备时出现异常-->{3}", Model, COMOrIP, BaudOrPort, ex.Message));
            }
        }

        private void Server_DataReceived(byte[] buffer)
        {
            PacketDataHandler(buffer);
        }

        /// <summary>
        /// Errors are swallowed here, including the NullReferenceException when Client was never
        /// created.
        /// </summary>
        public override void Close()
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
            catch { }
        }

        /// <summary>
        /// Per instance, so SendData as a server goes only to clients of this device's server.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Net.Sockets.Socket> dicSocket = new System.Collections.Generic.Dictionary<string, System.Net.Sockets.Socket>();

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        public void SendData(byte[] data)
        {
            // In server mode data goes only to sockets recorded in dicSocket, which gains an entry
            // when that client first sends data, so silent clients receive nothing. Disconnected
            // sockets are removed while looping over a ToList copy, which is why the copy is
            // taken. All exceptions are swallowed, including a null Client in client mode.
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
                            foreach (var sck in dicSocket.ToList())
                            {
                                var client = sck.Value;
                                if (client.Connected)
                                {
                                    Server.Send(client, data);
                                }
                                else
                                {
                                    dicSocket.Remove(sck.Key);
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

        private void Serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = sender as SerialPort;
                // The pause lets more of a burst arrive so it is usually read in one call. Bytes
                // that come later raise another event.
                System.Threading.Thread.Sleep(100);
                var buffer = new byte[sp.BytesToRead];
                sp.Read(buffer, 0, buffer.Length);
                PacketDataHandler(buffer);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// If OnDataReceived throws, DataReceived is not raised for that buffer and the error is
        /// only logged.
        /// </summary>
        private void PacketDataHandler(byte[] buffer)
        {
            try
            {
                OnDataReceived(buffer);
                DataReceived?.Invoke(this, buffer);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        private void Server_DataReceived(object sender, AsyncSocketEventArgs e)
        {
            // Keyed by "ip:port", so each connection counts separately. The first socket seen for
            // a key is kept.
            var ip = e._state.ClientSocket.RemoteEndPoint.ToString();
            if (!dicSocket.ContainsKey(ip))
            {
                dicSocket[ip] = e._state.ClientSocket;
            }
            byte[] rData = e._state.RecvDataBuffer;
            if (rData != null && rData.Length != 0)
            {
                // Only the first e.Recv bytes of the shared buffer belong to this message.
                var data = e._state.RecvDataBuffer.Take(e.Recv).ToArray();
                PacketDataHandler(data);
            }
        }

        /// <summary>
        /// Restarts the 1024-byte receive only after a non-empty read. A zero-byte read means the
        /// peer closed, so its state is closed. Any exception ends the loop silently.
        /// </summary>
        private void ReceiveData(IAsyncResult iar)
        {
            AsyncSocketState sktObj = iar.AsyncState as AsyncSocketState;
            if (sktObj == null) return;
            System.Net.Sockets.Socket localSocket = sktObj.ClientSocket;
            try
            {
                int recv = localSocket.EndReceive(iar);
                if (recv > 0)
                {
                    var data = sktObj.RecvDataBuffer.Take(recv).ToArray();
                    PacketDataHandler(data);
                    localSocket.BeginReceive(sktObj.RecvDataBuffer, 0, 1024, System.Net.Sockets.SocketFlags.None, new AsyncCallback(ReceiveData), sktObj);
                }
                else
                {
                    sktObj.Datagram = null;
                    sktObj.RecvDataBuffer = null;
                    sktObj?.Close();
                }
            }
            catch (Exception) { }
        }
    }
}
