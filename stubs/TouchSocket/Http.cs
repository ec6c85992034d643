// Stands in for TouchSocket 1.x (not served by any registry): HttpService (a small HTTP server with
// WebSocket and WebApi), the WebSocket plugin base and client, and the WebApi/RPC marks.
// WebSocketClient connects through ClientWebSocket.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using TouchSocket.Core;
using TouchSocket.Http;
using TouchSocket.Http.WebSockets;
using TouchSocket.Sockets;

namespace TouchSocket.Http
{
    public class HttpContextEventArgs : TouchSocketEventArgs
    {
    }

    /// <summary>A client connected to an HttpService; after the WebSocket handshake it sends and receives frames.</summary>
    public class HttpSocketClient
    {
        private readonly Socket socket;
        private readonly Stream stream;
        private readonly object writeLock = new object();

        internal HttpSocketClient(Socket socket, string id, ILog logger)
        {
            this.socket = socket;
            stream = new NetworkStream(socket, true);
            ID = id;
            IP = ((IPEndPoint)socket.RemoteEndPoint).Address.ToString();
            Logger = logger;
        }

        public string ID { get; }
        public string IP { get; }
        public ILog Logger { get; }
        internal Stream Stream { get { return stream; } }

        public void SendWithWS(string text)
        {
            SendFrame(WSDataType.Text, Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        public void SendWithWS(byte[] buffer)
        {
            SendFrame(WSDataType.Binary, buffer ?? new byte[0]);
        }

        public void PongWS()
        {
            SendFrame(WSDataType.Pong, new byte[0]);
        }

        /// <summary>Sends a WebSocket close frame and closes the connection.</summary>
        public void Close(string msg)
        {
            try
            {
                SendFrame(WSDataType.Close, new byte[] { 0x03, 0xE8 });
            }
            catch (Exception)
            {
            }
            stream.Dispose();
        }

        internal void Write(byte[] data)
        {
            lock (writeLock)
                stream.Write(data, 0, data.Length);
        }

        internal void SendFrame(WSDataType opcode, byte[] payload)
        {
            var frame = new List<byte> { (byte)(0x80 | (int)opcode) };
            if (payload.Length < 126)
            {
                frame.Add((byte)payload.Length);
            }
            else if (payload.Length <= ushort.MaxValue)
            {
                frame.Add(126);
                frame.Add((byte)(payload.Length >> 8));
                frame.Add((byte)payload.Length);
            }
            else
            {
                frame.Add(127);
                for (int i = 7; i >= 0; i--)
                    frame.Add((byte)((long)payload.Length >> (8 * i)));
            }
            frame.AddRange(payload);
            Write(frame.ToArray());
        }
    }

    /// <summary>
    /// A small HTTP/1.1 server: serves the WebSocket plugin's address (with the plugins added by
    /// ConfigurePlugins) and the WebApi methods of the registered RPC servers, one request per
    /// connection.
    /// </summary>
    public class HttpService
    {
        private TouchSocketConfig config;
        private TcpListener[] listeners = new TcpListener[0];
        private int nextId;

        public HttpService Setup(TouchSocketConfig config)
        {
            this.config = config;
            return this;
        }

        public HttpService Start()
        {
            listeners = TcpService.Listen(config, "HttpService", Accept);
            return this;
        }

        public HttpService Stop()
        {
            foreach (TcpListener listener in listeners)
                listener.Stop();
            return this;
        }

        private IEnumerable<WebSockets.WebSocketPluginBase<HttpSocketClient>> WebSocketPlugins
        {
            get { return config.PluginsManager.Plugins.OfType<WebSockets.WebSocketPluginBase<HttpSocketClient>>(); }
        }

        private void Accept(Socket socket)
        {
            var client = new HttpSocketClient(socket, (Interlocked.Increment(ref nextId) + 9999).ToString(), config.Container.Logger);
            new Thread(() => Serve(client)) { IsBackground = true, Name = "HttpService client" }.Start();
        }

        private void Serve(HttpSocketClient client)
        {
            bool webSocket = false;
            try
            {
                var connecting = new OperationEventArgs();
                foreach (var plugin in WebSocketPlugins)
                    plugin.Connecting(client, connecting);
                if (!connecting.IsPermitOperation)
                    return;
                foreach (var plugin in WebSocketPlugins)
                    plugin.Connected(client, new TouchSocketEventArgs());

                HttpRequest request = HttpRequest.Read(client.Stream);
                if (request == null)
                    return;
                WebSockets.WebSocketFeature feature = config.PluginsManager.Plugins.OfType<WebSockets.WebSocketFeature>().FirstOrDefault();
                if (feature != null && request.IsWebSocket && string.Equals(request.Path, feature.WSUrl, StringComparison.OrdinalIgnoreCase))
                {
                    webSocket = true;
                    WebSockets.WebSocketSession.Run(client, request, feature, WebSocketPlugins.ToList());
                }
                else
                {
                    Answer(client, config.RpcStore.Invoke(request));
                }
            }
            catch (Exception)
            {
                // The client went away or sent something that is not HTTP.
            }
            finally
            {
                client.Stream.Dispose();
                foreach (var plugin in WebSocketPlugins)
                    plugin.Disconnected(client, new DisconnectEventArgs(false, webSocket ? "WebSocket closed" : "request answered"));
            }
        }

        private static void Answer(HttpSocketClient client, KeyValuePair<int, string> result)
        {
            byte[] body = Encoding.UTF8.GetBytes(result.Value ?? string.Empty);
            string status = result.Key == 200 ? "200 OK" : result.Key == 404 ? "404 Not Found" : result.Key + " Error";
            string head = "HTTP/1.1 " + status + "\r\nContent-Type: application/json;charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            client.Write(Encoding.ASCII.GetBytes(head).Concat(body).ToArray());
        }
    }

    /// <summary>The request line, headers and body of one HTTP request.</summary>
    internal class HttpRequest
    {
        public string Method;
        public string Path;
        public NameValueCollection Query = new NameValueCollection();
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Body = string.Empty;

        public bool IsWebSocket
        {
            get
            {
                string upgrade;
                return Headers.TryGetValue("Upgrade", out upgrade) && upgrade.Equals("websocket", StringComparison.OrdinalIgnoreCase);
            }
        }

        public static HttpRequest Read(Stream stream)
        {
            var head = new List<byte>();
            while (head.Count < 4 || head[head.Count - 4] != 13 || head[head.Count - 3] != 10 || head[head.Count - 2] != 13 || head[head.Count - 1] != 10)
            {
                int b = stream.ReadByte();
                if (b < 0 || head.Count > 65536)
                    return null;
                head.Add((byte)b);
            }
            string[] lines = Encoding.UTF8.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] first = lines[0].Split(' ');
            var request = new HttpRequest { Method = first[0].ToUpperInvariant() };
            string target = first.Length > 1 ? first[1] : "/";
            int mark = target.IndexOf('?');
            request.Path = Uri.UnescapeDataString(mark < 0 ? target : target.Substring(0, mark));
            if (mark >= 0)
                request.Query = ParseForm(target.Substring(mark + 1));
            foreach (string line in lines.Skip(1))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            string lengthText;
            int length;
            if (request.Headers.TryGetValue("Content-Length", out lengthText) && int.TryParse(lengthText, out length) && length > 0)
            {
                var body = new byte[length];
                int read = 0;
                while (read < length)
                {
                    int n = stream.Read(body, read, length - read);
                    if (n <= 0)
                        break;
                    read += n;
                }
                request.Body = Encoding.UTF8.GetString(body, 0, read);
            }
            return request;
        }

        /// <summary>Reads "a=1&amp;b=2" (URL-encoded, + for space) into names and values.</summary>
        public static NameValueCollection ParseForm(string text)
        {
            var values = new NameValueCollection();
            foreach (string pair in (text ?? string.Empty).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string name = equals < 0 ? pair : pair.Substring(0, equals);
                string value = equals < 0 ? string.Empty : pair.Substring(equals + 1);
                values.Add(Uri.UnescapeDataString(name.Replace('+', ' ')), Uri.UnescapeDataString(value.Replace('+', ' ')));
            }
            return values;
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

        internal void Connecting(TClient client, OperationEventArgs e) { OnConnecting(client, e); }
        internal void Connected(TClient client, TouchSocketEventArgs e) { OnConnected(client, e); }
        internal void Handshaking(TClient client, HttpContextEventArgs e) { OnHandshaking(client, e); }
        internal void Handshaked(TClient client, HttpContextEventArgs e) { OnHandshaked(client, e); }
        internal void HandleWSDataFrame(TClient client, WSDataFrameEventArgs e) { OnHandleWSDataFrame(client, e); }
        internal void Disconnected(TClient client, DisconnectEventArgs e) { OnDisconnected(client, e); }
    }

    /// <summary>The server side of one WebSocket connection: the handshake, then frames until the link closes.</summary>
    internal static class WebSocketSession
    {
        private const string Magic = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        public static void Run(HttpSocketClient client, HttpRequest request, WebSocketFeature feature, List<WebSocketPluginBase<HttpSocketClient>> plugins)
        {
            foreach (var plugin in plugins)
                plugin.Handshaking(client, new HttpContextEventArgs());
            string key;
            request.Headers.TryGetValue("Sec-WebSocket-Key", out key);
            string accept;
            using (SHA1 sha1 = SHA1.Create())
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes((key ?? string.Empty).Trim() + Magic)));
            client.Write(Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n"));
            foreach (var plugin in plugins)
                plugin.Handshaked(client, new HttpContextEventArgs());

            WSDataFrame frame;
            while ((frame = ReadFrame(client.Stream)) != null)
            {
                if (frame.Opcode == WSDataType.Ping && feature.AutoPong)
                    client.PongWS();
                foreach (var plugin in plugins)
                    plugin.HandleWSDataFrame(client, new WSDataFrameEventArgs(frame));
                if (frame.Opcode == WSDataType.Close)
                    return;
            }
        }

        private static WSDataFrame ReadFrame(Stream stream)
        {
            byte[] head = ReadExactly(stream, 2);
            if (head == null)
                return null;
            long length = head[1] & 0x7F;
            if (length == 126)
            {
                byte[] ext = ReadExactly(stream, 2);
                if (ext == null)
                    return null;
                length = (ext[0] << 8) | ext[1];
            }
            else if (length == 127)
            {
                byte[] ext = ReadExactly(stream, 8);
                if (ext == null)
                    return null;
                length = 0;
                foreach (byte b in ext)
                    length = (length << 8) | b;
            }
            byte[] mask = (head[1] & 0x80) != 0 ? ReadExactly(stream, 4) : null;
            byte[] payload = ReadExactly(stream, (int)length);
            if (payload == null)
                return null;
            if (mask != null)
            {
                for (int i = 0; i < payload.Length; i++)
                    payload[i] ^= mask[i % 4];
            }
            return new WSDataFrame { FIN = (head[0] & 0x80) != 0, Opcode = (WSDataType)(head[0] & 0x0F), PayloadLength = payload.Length, PayloadData = payload };
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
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

    /// <summary>The RPC servers registered with a service, and the call of their WebApi methods.</summary>
    public class RpcStore
    {
        private readonly List<Type> servers = new List<Type>();

        public RpcStore RegisterServer<TServer>() where TServer : RpcServer
        {
            servers.Add(typeof(TServer));
            return this;
        }

        /// <summary>
        /// Finds the method whose route ([api] is the class name, [action] the method name) and
        /// HTTP method match the request, fills its parameters from the query string (GET) or the
        /// form body (POST) and answers with the text of what it returns; 404 when nothing matches.
        /// </summary>
        internal KeyValuePair<int, string> Invoke(HttpRequest request)
        {
            foreach (Type type in servers)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var webApi = method.GetCustomAttribute<WebApi.WebApiAttribute>();
                    if (webApi == null || !string.Equals(webApi.Method.ToString(), request.Method, StringComparison.OrdinalIgnoreCase))
                        continue;
                    foreach (RouterAttribute router in method.GetCustomAttributes<RouterAttribute>())
                    {
                        string route = "/" + router.RouteTemple.Replace("[api]", type.Name).Replace("[action]", method.Name).TrimStart('/');
                        if (!string.Equals(route, request.Path, StringComparison.OrdinalIgnoreCase))
                            continue;
                        NameValueCollection values = request.Method == "GET" ? request.Query : HttpRequest.ParseForm(request.Body);
                        object[] arguments = method.GetParameters()
                            .Select(p => values[p.Name] == null ? (p.HasDefaultValue ? p.DefaultValue : null) : Convert.ChangeType(values[p.Name], p.ParameterType))
                            .ToArray();
                        object result = method.Invoke(Activator.CreateInstance(type), arguments);
                        string text = Convert.ToString(result, System.Globalization.CultureInfo.InvariantCulture);
                        return new KeyValuePair<int, string>(200, text);
                    }
                }
            }
            return new KeyValuePair<int, string>(404, string.Empty);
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
