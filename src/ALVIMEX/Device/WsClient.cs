/*
 * Wraps a single WebSocket client. Connect builds it, points it at the given URL with reconnection
 * enabled and waits up to 5000 ms to connect. sendMessage and Close act on that instance, so
 * Connect must run first.
 */
using TouchSocket.Core;
using TouchSocket.Http;
using TouchSocket.Http.WebSockets;
using TouchSocket.Sockets;
using Weighing;

namespace ALVIMEX.Device
{
    /// <summary>
    /// WebSocket客户端
    /// </summary>
    public class WsClient
    {
        WebSocketClient client;
        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="wsUrl"></param>
        public void Connect(string wsUrl)
        {
            client = new WebSocketClient();
            client.Setup(new TouchSocketConfig().ConfigureContainer(a =>
            {
                a.AddConsoleLogger();
            })
            .ConfigurePlugins(a =>
            {
                a.UseReconnection(10, false, 1000);
            })
            .SetRemoteIPHost(wsUrl));
            client.Connect(5000);
        }

        public void sendMessage(string text)
        {
            // Each outgoing text is logged together with the server IP before it is sent.
            LogHelper.Debug(client.IP + ":" + text);
            client.Send(text);
        }

        public void Close()
        {
            client.Close();
        }
    }
}
