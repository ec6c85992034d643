/*
 * Keeps a TCP client connection to a vehicle-information collection device and passes what it
 * receives to subclass parsers. The constructor loads settings from SysOptions. Start enables a
 * one-second timer; once the connection has gone 15 seconds without being confirmed, Timer_Elapsed
 * calls ConnectDevice, which opens the socket and starts a background Receive thread. Receive
 * reads up to 1024 bytes per pass and, depending on ReceptJson, hands raw bytes or an ASCII string
 * to the abstract ReceiveVICInfo overloads. Stop disables the timer, which also ends the receive
 * loop, and closes the socket. The timer, the receive thread and subclasses share _lastConnectTime
 * and _conn.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Weighing.Entity;

namespace Weighing.BLL.VIC
{
    public abstract class AbstractVICService
    {
        /// <summary>
        /// Subclasses declare and raise these events; the base class never invokes them.
        /// </summary>
        public abstract event EventHandler<string> OnReceiveDeviceMsg;
        public abstract event EventHandler<Vehicle> OnReceiveVehicleInfo;
        public abstract event EventHandler<string> OriginalVehicleInfoReceive;
        public abstract event EventHandler OnVehicleArrive;
        /// <summary>
        /// 实例化系统设置
        /// </summary>
        SysOptions _sysOption = SysOptions.Instance;

        /// <summary>
        /// 最后一次连接时间
        /// </summary>
        private DateTime _lastConnectTime = DateTime.Now.AddSeconds(-15);

        /// <summary>
        /// 设备IP
        /// </summary>
        private string _deviceIP;

        /// <summary>
        /// 设备端口
        /// </summary>
        private int _devicePort;
        /// <summary>
        /// 是否使用
        /// </summary>
        private bool _enable;

        /// <summary>
        /// 是否正在运行
        /// </summary>
        public bool Running
        {
            get
            {
                // Running reflects only whether the timer is enabled, not whether a socket is
                // connected.
                return _timer.Enabled;
            }
        }

        /// <summary>
        /// 设备IP
        /// </summary>
        public string DeviceIP
        {
            get
            {
                return _deviceIP;
            }

            private set
            {
                lock (_locker)
                {
                    _deviceIP = value;
                }
            }
        }

        /// <summary>
        /// 设备端口
        /// </summary>
        public int DevicePort
        {
            get
            {
                return _devicePort;
            }

            private set
            {
                lock (_locker)
                {
                    _devicePort = value;
                }
            }
        }
        /// <summary>
        /// 是否使用
        /// </summary>
        public bool Enable
        {
            get
            {
                return _enable;
            }

            private set
            {
                lock (_locker)
                {
                    _enable = value;
                }
            }
        }

        /// <summary>
        /// Guards the IP, port and enable setters and the HeartBeat timestamp; it is protected so
        /// subclasses can lock on the same object.
        /// </summary>
        protected readonly object _locker = new object();
        /// <summary>
        /// 定时器
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// Socket连接
        /// </summary>
        private Socket _conn;

        /// <summary>
        /// 正在连接标志
        /// </summary>
        private int _connecting;

        /// <summary>
        /// 接收线程
        /// </summary>
        private Thread _receiveThd;

        /// <summary>
        /// 判断设备是否通讯正常
        /// </summary>
        /// <returns></returns>
        public abstract bool Detect();

        /// <summary>
        /// 构造函数
        /// </summary>
        public AbstractVICService()
        {
            // Any failure here is only logged; if it happens before the timer is created, _timer
            // stays null and later Start calls log an error.
            try
            {
                // 加载配置
                this.Enable = this._sysOption.VehicleInfoCollectionEnable;
                this.DeviceIP = this._sysOption.VehicleInfoCollectionIP;
                this.DevicePort = this._sysOption.VehicleInfoCollectionPort;

                // 创建定时器
                _timer = new System.Timers.Timer();
                // Ticks every second; the timer starts disabled and only Start turns it on.
                _timer.Interval = 1000;
                _timer.Enabled = false;
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(Timer_Elapsed);
            }
            catch (Exception idx)
            {
                LogHelper.Error("AbstractVICService:" + idx.ToString());
            }
        }

        /// <summary>
        /// 定时检查并连接设备(轮询机制)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // While disabled by settings, every tick closes the socket, so turning Enable off
                // through SetSettings takes effect within about a second.
                if (!_enable)
                {
                    this.CloseDevice();
                    return;
                }

                //与最后连接时间比较，小于15秒内认为已建立连接
                if ((DateTime.Now - this._lastConnectTime).TotalSeconds < 15)
                {
                    //测试连接状态(15内)
                    if (_conn != null && _conn.Connected)
                    {
                        this._lastConnectTime = DateTime.Now;
                    }
                    return;
                }

                // CompareExchange sets the flag to 1 only if it was 0; a nonzero result means
                // another tick is already connecting, so this one leaves.
                if (Interlocked.CompareExchange(ref this._connecting, 1, 0) != 0)
                {
                    return;
                }
                try
                {
                    this.ConnectDevice();
                }
                finally
                {
                    // This is reset in finally, so an exception from ConnectDevice cannot leave
                    // the flag stuck at 1.
                    Interlocked.Exchange(ref this._connecting, 0);
                }
            }
            catch (Exception idx)
            {
                LogHelper.Error("定时轮询异常:" + idx.ToString());
            }
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        protected virtual void ConnectDevice()
        {
            try
            {
                // A new socket is created only when there is none or the current one reports not
                // connected.
                if (this._conn == null || !this._conn.Connected)
                {
                    this._conn = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // IPAddress.Parse throws on a host name or malformed text. The catch below
                    // logs it, and because _lastConnectTime was not refreshed, the next tick a
                    // second later tries again.
                    IPEndPoint endpoint = new IPEndPoint(IPAddress.Parse(this._deviceIP), this._devicePort);
                    // Connect blocks until it succeeds or fails; meanwhile the _connecting flag
                    // keeps other ticks out.
                    this._conn.Connect(endpoint);
                    this._lastConnectTime = DateTime.Now;
                }

                // A receive thread starts only when none is running; one loop serves each new socket.
                if (this._receiveThd == null || !this._receiveThd.IsAlive)
                {
                    Thread receiveThd = new Thread(Receive);
                    // As a background thread it does not keep the process alive on exit.
                    receiveThd.IsBackground = true;
                    receiveThd.Start();
                    this._receiveThd = receiveThd;
                }
            }
            catch (Exception ee)
            {
                LogHelper.Error("ReceiveVICInfo:" + ee.ToString());
            }
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        protected virtual void CloseDevice()
        {
            try
            {
                //关闭连接
                if (_conn != null && _conn.Connected)
                {
                    // Only a socket that still reports Connected is shut down and nulled; a
                    // disconnected one stays in _conn until ConnectDevice replaces it.
                    _conn.Shutdown(SocketShutdown.Both);
                    _conn.Close();
                    _conn = null;
                }
            }
            catch (Exception ee)
            {
                LogHelper.Error("CloseDevice:" + ee.ToString());
            }
        }

        /// <summary>
        /// 开始通讯(托盘开启)
        /// </summary>
        public virtual void Start()
        {
            try
            {
                LogHelper.Trace("启动通讯");

                // Only the timer is enabled here; the first tick, within about a second, makes the
                // actual connection.
                this._timer.Enabled = true;
            }
            catch (Exception ee)
            {
                LogHelper.Error("ServerStart:" + ee.ToString());
            }
        }

        /// <summary>
        /// 停止通讯(托盘关闭)
        /// </summary>
        public virtual void Stop()
        {
            try
            {
                LogHelper.Trace("停止通讯");

                // CloseDevice below makes a blocked Receive call fail; the loop then sees the
                // disabled timer and exits.
                this._timer.Enabled = false;

                //关闭连接
                this.CloseDevice();
            }
            catch (Exception ee)
            {
                LogHelper.Error("ServerClose:" + ee.ToString());
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        protected void SendData(byte[] data)
        {
            try
            {
                // With no connected socket the data is dropped without error; send failures are
                // logged with the message only.
                if (_conn?.Connected ?? false)
                {
                    this._conn.Send(data);
                }
            }
            catch(Exception ex)
            {
                LogHelper.Error("SendData:" + ex.Message);
            }
        }

        /// <summary>
        /// 保存配置并重新启动服务
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <param name="port">端口号</param>
        /// <param name="enabled">是否启用</param>
        /// <returns></returns>
        public virtual bool SetSettings(string ip, int port,bool enabled, string model, bool receptJson)
        {
            try
            {
                // Settings are rejected only when enabling with a blank IP or a port below 1;
                // disabling accepts any values. Example: enabled=true with port 0 returns false
                // and saves nothing.
                if (enabled && (string.IsNullOrWhiteSpace(ip) || port < 1))
                {
                    return false;
                }

                //保存配置
                this._sysOption.VehicleInfoCollectionEnable = enabled;
                this._sysOption.VehicleInfoCollectionIP = ip;
                this._sysOption.VehicleInfoCollectionPort = port;
                this._sysOption.VehicleProfileModel = model;
                this._sysOption.ReceptJson = receptJson;
                // Options are saved before the properties change, so if saving throws, the method
                // returns false and DeviceIP, DevicePort and Enable keep their old values.
                OptionsHelper.SaveAllOptions(this._sysOption);

                // The new IP and port are used only on the next connect; an open socket stays on
                // the old endpoint until it drops or Enable turns false.
                this.DeviceIP = ip;
                this.DevicePort = port;
                this.Enable = enabled;

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetSettings:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        protected virtual void Receive()
        {
            while (true)
            {
                try
                {
                    //停止
                    if (!this._timer.Enabled)
                    {
                        break;
                    }

                    //连接失效
                    if (_conn == null || !_conn.Connected)
                    {
                        // Waits a second while there is no usable socket, rather than spinning.
                        Thread.Sleep(1000);
                        continue;
                    }

                    // Each read fills a fresh 1024-byte buffer. TCP keeps no message boundaries,
                    // so one device message may be split across reads or merged with another.
                    byte[] buffer = new byte[1024];
                    // ReceptJson is read on every pass, so changing it through SetSettings
                    // switches decoding from the next read onward.
                    if (!this._sysOption.ReceptJson)
                    {
                        // A read returning zero, as when the peer closes, closes the socket so the
                        // timer connects again.
                        int length = this._conn.Receive(buffer);
                        if (length == 0)
                        {
                            this.CloseDevice();
                            continue;
                        }
                        // Trims the buffer to the bytes actually read; for example, a 12-byte read
                        // passes a 12-byte array.
                        byte[] data = buffer.Take(length).ToArray();

                        this.ReceiveVICInfo(data);
                    }
                    else
                    {
                        // The stream wraps the socket for one read only. Built this way it does
                        // not own the socket, so disposing it leaves the connection open.
                        using (NetworkStream stream = new NetworkStream(this._conn))
                        {

                            int read = stream.Read(buffer, 0, buffer.Length);
                            if (read > 0)
                            {
                                // ASCII decoding turns any byte above 0x7F into '?'.
                                string jsonStr = Encoding.ASCII.GetString(buffer, 0, read);
                                LogHelper.Trace("JSON串:" + jsonStr);
                                this.ReceiveVICInfo(jsonStr);
                            }
                            else
                            {
                                this.CloseDevice();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error, including a socket closed by Stop, is logged and followed by a
                    // one-second pause before the loop checks again.
                    LogHelper.Error("AbstractVICService Receive:" + ex.ToString());
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// 接收车辆阴影信息
        /// </summary>
        /// <param name="recvData"></param>
        protected abstract void ReceiveVICInfo(byte[] recvData);

        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="recvData"></param>
        protected abstract void UnpackVICInfo(byte[] recvData);

        /// <summary>
        /// 接收数据(字符串)
        /// </summary>
        /// <param name="recvData"></param>
        protected abstract void ReceiveVICInfo(string recvData);

        /// <summary>
        /// 心跳
        /// </summary>
        /// <param name="data"></param>
        protected virtual void HeartBeat(byte[] data)
        {
            // Refreshing the timestamp keeps Timer_Elapsed on its short path for another 15
            // seconds, so subclasses can call this when a heartbeat arrives.
            lock (_locker)
            {
                this._lastConnectTime = DateTime.Now;
            }
        }
    }
}
