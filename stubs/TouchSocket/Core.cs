// Stands in for TouchSocket 1.x (not served by any registry): the fluent TouchSocketConfig, the
// logger, the byte block and the event arguments shared by the TCP, HTTP and WebSocket parts.
using System;
using System.Collections.Generic;

namespace TouchSocket.Core
{
    public interface ILog
    {
        void Info(string msg);
    }

    /// <summary>Writes log lines to the console.</summary>
    public class ConsoleLogger : ILog
    {
        public void Info(string msg)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + " | Info | " + msg);
        }
    }

    /// <summary>The service container: only the logger is kept.</summary>
    public class Container
    {
        internal ILog Logger = new ConsoleLogger();

        public Container AddConsoleLogger()
        {
            Logger = new ConsoleLogger();
            return this;
        }

        public Container SetSingletonLogger<TLogger>() where TLogger : ILog, new()
        {
            Logger = new TLogger();
            return this;
        }
    }

    /// <summary>
    /// The plugins asked for. The TCP client acts on UseReconnection; the HTTP service stand-in
    /// serves nothing, so the WebSocket and WebApi plugins are only recorded.
    /// </summary>
    public class PluginsManager
    {
        internal int ReconnectTryCount;
        internal int ReconnectSleepTime = 1000;
        internal bool ReconnectPrintLog;
        internal readonly List<object> Plugins = new List<object>();

        /// <summary>Reconnects a TCP client that lost its link: tryCount tries (-1 for no limit), sleepTime ms apart.</summary>
        public PluginsManager UseReconnection(int tryCount = -1, bool printLog = false, int sleepTime = 1000)
        {
            ReconnectTryCount = tryCount == 0 ? 1 : tryCount;
            ReconnectPrintLog = printLog;
            ReconnectSleepTime = sleepTime;
            return this;
        }

        public PluginsManager UseCheckClear()
        {
            return this;
        }

        public PluginsManager UseWebApi()
        {
            return this;
        }

        public Http.WebSockets.WebSocketFeature UseWebSocket()
        {
            var feature = new Http.WebSockets.WebSocketFeature();
            Plugins.Add(feature);
            return feature;
        }

        public PluginsManager Add<TPlugin>() where TPlugin : new()
        {
            Plugins.Add(new TPlugin());
            return this;
        }
    }

    public class TouchSocketConfig
    {
        internal readonly Container Container = new Container();
        internal readonly PluginsManager PluginsManager = new PluginsManager();
        internal readonly Rpc.RpcStore RpcStore = new Rpc.RpcStore();
        internal Sockets.IPHost RemoteIPHost;
        internal string RemoteUrl;
        internal Sockets.IPHost[] ListenIPHosts;

        public TouchSocketConfig UsePlugin()
        {
            return this;
        }

        public TouchSocketConfig SetRemoteIPHost(Sockets.IPHost value)
        {
            RemoteIPHost = value;
            RemoteUrl = value?.ToString();
            return this;
        }

        /// <summary>"ip:port" for a TCP client, or a ws:// address for a WebSocket client.</summary>
        public TouchSocketConfig SetRemoteIPHost(string value)
        {
            RemoteUrl = value;
            if (value != null && !value.Contains("://"))
                RemoteIPHost = new Sockets.IPHost(value);
            return this;
        }

        public TouchSocketConfig SetListenIPHosts(Sockets.IPHost[] values)
        {
            ListenIPHosts = values;
            return this;
        }

        public TouchSocketConfig ConfigureContainer(Action<Container> action)
        {
            action(Container);
            return this;
        }

        public TouchSocketConfig ConfigurePlugins(Action<PluginsManager> action)
        {
            action(PluginsManager);
            return this;
        }

        public TouchSocketConfig ConfigureRpcStore(Action<Rpc.RpcStore> action)
        {
            action(RpcStore);
            return this;
        }
    }

    /// <summary>A piece of received data: the first Len bytes of Buffer.</summary>
    public class ByteBlock
    {
        public ByteBlock(byte[] buffer, int len)
        {
            Buffer = buffer;
            Len = len;
        }

        public byte[] Buffer { get; }
        public int Len { get; }
    }

    public interface IRequestInfo
    {
    }

    public class TouchSocketEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}
