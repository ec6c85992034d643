using System.Net;
using System.Net.NetworkInformation;

namespace Weighing.Comm
{
    public class NetHelper
    {
        public NetHelper()
        { }

        private static NetHelper _Instance = null;
        private static readonly object tmp = new object();

        /// <summary>
        /// Double-checked locking on tmp creates the shared instance once across threads; the
        /// public constructor still allows separate instances.
        /// </summary>
        public static NetHelper Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (tmp)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new NetHelper();
                        }
                    }
                }
                return _Instance;
            }
        }





        /// <summary>
        /// 判断ip是否连通
        /// </summary>
        public bool Ping(string ipAddress)
        {
            // Parse runs before the try, so a malformed address string throws FormatException to
            // the caller. Only PingException turns into false, and the ping waits up to 1000 ms.
            IPAddress ipUn = IPAddress.Parse(ipAddress);
            Ping objPingSend = new Ping();
            try
            {
                PingReply objPinReply = objPingSend.Send(ipUn, 1000);
                return objPinReply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                return false;
            }
        }

        public void Ping()
        {
            try
            {
                // Starts 255 pings without waiting for them. Each one reports through
                // ObjPingSend_PingCompleted, so this method returns before any result exists.
                for (int i = 1; i <= 255; i++)
                {
                    Ping objPingSend = new Ping();
                    objPingSend.PingCompleted += ObjPingSend_PingCompleted;
                    string ipAddress = string.Format("192.168.1.{0}", i);
                    objPingSend.SendAsync(ipAddress, 1000, null);
                }

            }
            catch
            { }
        }
        private void ObjPingSend_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            // Only successful replies are logged; errors, cancellations and timeouts are dropped
            // silently.
            if (e.Error == null && !e.Cancelled && e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                LogHelper.Debug(string.Format("interface ip:{0}", e.Reply.Address));
            }
        }
        /// <summary>
        /// 端口是否占用
        /// 监听端口号是否被占用
        /// </summary>
        /// <param name="port">端口号</param>
        public bool PortIsUse(int port, PortTypeEnum type)
        {
            IPEndPoint[] ipEndPoints;
            System.Net.NetworkInformation.IPGlobalProperties ipProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            ipEndPoints = null;
            bool isUsed = false;

            if (type == PortTypeEnum.TCP)
            {
                ipEndPoints = ipProperties.GetActiveTcpListeners();
            }
            else
            {
                ipEndPoints = ipProperties.GetActiveUdpListeners();
            }

            // Matches on port number alone, so a listener on any local address counts as in use;
            // active connections that are not listeners are not checked.
            foreach (System.Net.IPEndPoint EndPoint in ipEndPoints)
            {
                if (EndPoint.Port == port)
                {
                    isUsed = true;
                    break;
                }
            }
            ipEndPoints = null;
            ipProperties = null;
            return isUsed;
        }


    }
}
