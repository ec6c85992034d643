// Stands in for TouchSocket 1.x (not served by any registry): HttpService, the WebSocket plugin
// base and client, and the WebApi/RPC marks. The HTTP service is a plain stand-in: it takes the
// configuration and serves nothing. WebSocketClient connects for real through ClientWebSocket.
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using TouchSocket.Core;
using TouchSocket.Sockets;

namespace TouchSocket.Http
{
    public class HttpContextEventArgs : TouchSocketEventArgs
    {
    }

    /// <summary>A client of an HttpService; this stand-in's service accepts none, so none is ever made.</summary>
    public class HttpSocketClient
    {
        public string ID { get; protected set; }
        public string IP { get; protected set; }
        public ILog Logger { get; protected set; }

        public void SendWithWS(string text)
        {
            throw new NotSupportedException("The TouchSocket stand-in serves no WebSocket.");
        }

        public void SendWithWS(byte[] buffer)
        {
            throw new NotSupportedException("The TouchSocket stand-in serves no WebSocket.");
        }

        public void PongWS()
        {
            throw new NotSupportedException("The TouchSocket stand-in serves no WebSocket.");
        }

        public void Close(string msg)
        {
        }
    }

    /// <summary>Takes the configuration and serves nothing: HTTP, WebSocket and WebApi serving is not in this stand-in.</summary>
    public class HttpService
    {
        private TouchSocketConfig config;

        public HttpService Setup(TouchSocketConfig config)
        {
            this.config = config;
            return this;
        }

        public HttpService Start()
        {
            config?.Container.Logger.Info("HttpService stand-in: HTTP, WebSocket and WebApi are not served in this build.");
            return this;
        }

        public HttpService Stop()
        {
            return this;
        }
    }
}

namespace TouchSocket.Http.WebSockets
{
    public enum WSDataType : ushort
    {
        Cont = 0,
        Text = 1,
        Binary = 2,
        Close = 8,
        Ping = 9,
        Pong = 10
    }

    public class WSDataFrame
    {
        public bool FIN { get; set; }
        public WSDataType Opcode { get; set; }
        public int PayloadLength { get; set; }
        public byte[] PayloadData { get; set; }

        public string ToText()
        {
            return Encoding.UTF8.GetString(PayloadData ?? new byte[0], 0, PayloadLength);
        }
    }

    public class WSDataFrameEventArgs : TouchSocketEventArgs
    {
        public WSDataFrameEventArgs(WSDataFrame dataFrame)
        {
            DataFrame = dataFrame;
        }

        public WSDataFrame DataFrame { get; }
    }

    /// <summary>The WebSocket plugin being added: its address and automatic pong.</summary>
    public class WebSocketFeature
    {
        public string WSUrl { get; private set; } = "/ws";
        public bool AutoPong { get; private set; }

        public WebSocketFeature SetWSUrl(string url)
        {
            WSUrl = url;
            return this;
        }

        public WebSocketFeature UseAutoPong()
        {
            AutoPong = true;
            return this;
        }
    }

    /// <summary>Base of WebSocket plugins: the service calls these as a client connects, shakes hands, sends frames and leaves.</summary>
    public abstract class WebSocketPluginBase<TClient>
    {
        protected virtual void OnConnecting(TClient client, OperationEventArgs e)
        {
        }

        protected virtual void OnConnected(TClient client, TouchSocketEventArgs e)
        {
        }

        protected virtual void OnHandshaking(TClient client, HttpContextEventArgs e)
        {
        }

        protected virtual void OnHandshaked(TClient client, HttpContextEventArgs e)
        {
        }

        protected virtual void OnHandleWSDataFrame(TClient client, WSDataFrameEventArgs e)
        {
        }

        protected virtual void OnDisconnected(TClient client, DisconnectEventArgs e)
        {
        }
    }

    /// <summary>A WebSocket client over System.Net.WebSockets.ClientWebSocket.</summary>
    public class WebSocketClient
    {
        private TouchSocketConfig config;
        private ClientWebSocket socket;

        public string IP { get; private set; }

        public WebSocketClient Setup(TouchSocketConfig config)
        {
            this.config = config;
            return this;
        }

        /// <summary>Connects within timeout milliseconds; throws when it cannot.</summary>
        public WebSocketClient Connect(int timeout = 5000)
        {
            var uri = new Uri(config.RemoteUrl);
            IP = uri.Host;
            var s = new ClientWebSocket();
            using (var cancel = new CancellationTokenSource(timeout))
                s.ConnectAsync(uri, cancel.Token).GetAwaiter().GetResult();
            socket = s;
            return this;
        }

        public void Send(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Text, true, CancellationToken.None).GetAwaiter().GetResult();
        }

        public void Close()
        {
            ClientWebSocket s = socket;
            socket = null;
            if (s == null)
                return;
            try
            {
                if (s.State == WebSocketState.Open)
                    s.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).Wait(3000);
            }
            catch (Exception)
            {
            }
            s.Dispose();
        }
    }
}

namespace TouchSocket.Rpc
{
    /// <summary>Base of classes whose methods are offered as RPC.</summary>
    public abstract class RpcServer
    {
    }

    /// <summary>The RPC servers registered with a service.</summary>
    public class RpcStore
    {
        private readonly System.Collections.Generic.List<Type> servers = new System.Collections.Generic.List<Type>();

        public RpcStore RegisterServer<TServer>() where TServer : RpcServer
        {
            servers.Add(typeof(TServer));
            return this;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class RouterAttribute : Attribute
    {
        public RouterAttribute(string routeTemple)
        {
            RouteTemple = routeTemple;
        }

        public string RouteTemple { get; }
    }
}

namespace TouchSocket.Rpc.WebApi
{
    public enum HttpMethodType
    {
        GET,
        POST
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class WebApiAttribute : Attribute
    {
        public WebApiAttribute(HttpMethodType method)
        {
            Method = method;
        }

        public HttpMethodType Method { get; }
    }
}
