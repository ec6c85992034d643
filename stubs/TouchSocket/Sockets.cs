// Stands in for TouchSocket 1.x (not served by any registry): TCP service and client over
// System.Net.Sockets with TouchSocket's names.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TouchSocket.Core;

namespace TouchSocket.Sockets
{
    public class OperationEventArgs : TouchSocketEventArgs
    {
        public bool IsPermitOperation { get; set; } = true;
    }

    public class DisconnectEventArgs : TouchSocketEventArgs
    {
        public DisconnectEventArgs(bool manual, string message)
        {
            Manual = manual;
            Message = message;
        }

        public bool Manual { get; }
        public string Message { get; }
    }

    public delegate void OperationEventHandler<TClient>(TClient client, OperationEventArgs e);
    public delegate void TouchSocketEventHandler<TClient>(TClient client, TouchSocketEventArgs e);
    public delegate void DisconnectEventHandler<TClient>(TClient client, DisconnectEventArgs e);
    public delegate void ReceivedEventHandler<TClient>(TClient client, ByteBlock byteBlock, IRequestInfo requestInfo);

    /// <summary>An address to listen on or connect to: a port alone means every local address.</summary>
    public class IPHost
    {
        public IPHost(int port)
        {
            Address = IPAddress.Any;
            Port = port;
        }

        /// <summary>"ip:port" or "host:port".</summary>
        public IPHost(string host)
        {
            int colon = host.LastIndexOf(':');
            string name = host.Substring(0, colon);
            Port = int.Parse(host.Substring(colon + 1));
            IPAddress address;
            Address = IPAddress.TryParse(name, out address) ? address : Dns.GetHostAddresses(name)[0];
        }

        public IPAddress Address { get; }
        public int Port { get; }

        public override string ToString()
        {
            return Address + ":" + Port;
        }
    }

    /// <summary>Hands the received bytes on as they come, with no framing.</summary>
    public class NormalDataHandlingAdapter
    {
    }

    /// <summary>Reads a socket on a thread of its own until it closes.</summary>
    internal static class SocketReader
    {
        public static void Run(Socket socket, Action<ByteBlock> received, Action<string> closed)
        {
            new Thread(() =>
            {
                var buffer = new byte[64 * 1024];
                string reason = "remote closed";
                try
                {
                    int n;
                    while ((n = socket.Receive(buffer)) > 0)
                    {
                        var data = new byte[n];
                        Buffer.BlockCopy(buffer, 0, data, 0, n);
                        received(new ByteBlock(data, n));
                    }
                }
                catch (Exception ex)
                {
                    reason = ex.Message;
                }
                closed(reason);
            }) { IsBackground = true, Name = "TouchSocket receive" }.Start();
        }
    }

    /// <summary>One client connected to a TcpService.</summary>
    public class SocketClient
    {
        private readonly Socket socket;

        internal SocketClient(Socket socket, string id, ILog logger)
        {
            this.socket = socket;
            ID = id;
            Logger = logger;
            var remote = (IPEndPoint)socket.RemoteEndPoint;
            IP = remote.Address.ToString();
            Port = remote.Port;
        }

        public string ID { get; }
        public string IP { get; }
        public int Port { get; }
        public ILog Logger { get; }

        public void SetDataHandlingAdapter(NormalDataHandlingAdapter adapter)
        {
        }

        public void Send(byte[] buffer)
        {
            socket.Send(buffer);
        }

        public void Close()
        {
            try
            {
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            socket.Close();
        }
    }

    /// <summary>A TCP server: accepts clients on the listen hosts and raises Received for each piece of data.</summary>
    public class TcpService
    {
        private readonly ConcurrentDictionary<string, SocketClient> clients = new ConcurrentDictionary<string, SocketClient>();
        private TouchSocketConfig config;
        private TcpListener[] listeners = new TcpListener[0];
        private int nextId;

        public OperationEventHandler<SocketClient> Connecting { get; set; }
        public TouchSocketEventHandler<SocketClient> Connected { get; set; }
        public DisconnectEventHandler<SocketClient> Disconnected { get; set; }
        public ReceivedEventHandler<SocketClient> Received { get; set; }

        public TcpService Setup(TouchSocketConfig config)
        {
            this.config = config;
            return this;
        }

        public TcpService Start()
        {
            listeners = Listen(config, "TcpService", Accept);
            return this;
        }

        /// <summary>
        /// Starts a listener on each of the config's hosts; a background thread of its own hands
        /// each accepted socket to accept until the listener stops (TcpService and HttpService).
        /// </summary>
        internal static TcpListener[] Listen(TouchSocketConfig config, string name, Action<Socket> accept)
        {
            IPHost[] hosts = config.ListenIPHosts ?? new IPHost[0];
            var listeners = new TcpListener[hosts.Length];
            for (int i = 0; i < hosts.Length; i++)
            {
                var listener = new TcpListener(hosts[i].Address, hosts[i].Port);
                listener.Start();
                listeners[i] = listener;
                new Thread(() => AcceptAll(listener, accept)) { IsBackground = true, Name = name + " " + hosts[i].Port }.Start();
            }
            return listeners;
        }

        private static void AcceptAll(TcpListener listener, Action<Socket> accept)
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                accept(socket);
            }
        }

        public TcpService Stop()
        {
            foreach (TcpListener listener in listeners)
                listener.Stop();
            foreach (SocketClient client in clients.Values)
                client.Close();
            return this;
        }

        private void Accept(Socket socket)
        {
            var client = new SocketClient(socket, (Interlocked.Increment(ref nextId) + 9999).ToString(), config.Container.Logger);
            var connecting = new OperationEventArgs();
            Connecting?.Invoke(client, connecting);
            if (!connecting.IsPermitOperation)
            {
                client.Close();
                return;
            }
            clients[client.ID] = client;
            Connected?.Invoke(client, new TouchSocketEventArgs());
            SocketReader.Run(socket, block => Received?.Invoke(client, block, null), reason =>
            {
                SocketClient gone;
                if (clients.TryRemove(client.ID, out gone))
                    Disconnected?.Invoke(client, new DisconnectEventArgs(false, reason));
            });
        }
    }

    /// <summary>A TCP client: connects to the remote host, raises Received for each piece of data and, with UseReconnection, connects again after a lost link.</summary>
    public class TcpClient
    {
        private TouchSocketConfig config;
        private Socket socket;
        private int timeout = 5000;
        private volatile bool closedByUser;

        public event OperationEventHandler<TcpClient> Connecting;
        public event TouchSocketEventHandler<TcpClient> Connected;
        public event DisconnectEventHandler<TcpClient> Disconnected;
        public event ReceivedEventHandler<TcpClient> Received;

        public string IP { get; private set; }
        public int Port { get; private set; }
        public ILog Logger { get { return config?.Container.Logger; } }
        public bool Online { get { return socket != null && socket.Connected; } }

        public TcpClient Setup(TouchSocketConfig config)
        {
            this.config = config;
            IP = config.RemoteIPHost?.Address.ToString();
            Port = config.RemoteIPHost?.Port ?? 0;
            return this;
        }

        /// <summary>Connects within timeout milliseconds; throws when it cannot.</summary>
        public TcpClient Connect(int timeout = 5000)
        {
            this.timeout = timeout;
            closedByUser = false;
            var connecting = new OperationEventArgs();
            Connecting?.Invoke(this, connecting);
            if (!connecting.IsPermitOperation)
                return this;

            IPHost host = config.RemoteIPHost;
            var s = new Socket(host.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult pending = s.BeginConnect(host.Address, host.Port, null, null);
            if (!pending.AsyncWaitHandle.WaitOne(timeout))
            {
                s.Close();
                throw new TimeoutException("Connecting to " + host + " timed out.");
            }
            s.EndConnect(pending);
            socket = s;
            Connected?.Invoke(this, new TouchSocketEventArgs());
            SocketReader.Run(s, block => Received?.Invoke(this, block, null), reason => Lost(s, reason));
            return this;
        }

        public void Send(byte[] buffer)
        {
            socket.Send(buffer);
        }

        public void Close()
        {
            closedByUser = true;
            Socket s = socket;
            socket = null;
            if (s != null)
            {
                try
                {
                    s.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                s.Close();
            }
        }

        private void Lost(Socket s, string reason)
        {
            bool manual = closedByUser;
            if (socket == s)
                socket = null;
            Disconnected?.Invoke(this, new DisconnectEventArgs(manual, reason));
            if (manual || config.PluginsManager.ReconnectTryCount == 0)
                return;

            for (int i = 0; config.PluginsManager.ReconnectTryCount < 0 || i < config.PluginsManager.ReconnectTryCount; i++)
            {
                Thread.Sleep(config.PluginsManager.ReconnectSleepTime);
                if (closedByUser)
                    return;
                try
                {
                    Connect(timeout);
                    return;
                }
                catch (Exception ex)
                {
                    if (config.PluginsManager.ReconnectPrintLog)
                        Logger?.Info("Reconnect failed: " + ex.Message);
                }
            }
        }
    }
}
