/*
 * Hosts an HTTP service that accepts WebSocket connections on /ws, on port 1688 by default, with
 * automatic ping replies and the web-API plugin also loaded. WebSocketPlugin receives the data
 * frames. Text frames are parsed by sendMessage into a function code and a payload, and voice adds
 * the payload to the shared Comm.VoiceQueue. Other frame types are logged or answered. Stop needs
 * Start to have created the service.
 */
using TouchSocket.Core;
using TouchSocket.Http;
using TouchSocket.Http.WebSockets;
using TouchSocket.Sockets;
using Weighing;

namespace ALVIMEX.Device
{
    /// <summary>
    /// 提供ws服务
    /// </summary>
    public class WsServer
    {

        HttpService service;

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            service.Stop();
        }
        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="port">端口</param>
        public void Start(int port = 1688)
        {
            service = new HttpService();
            service.Setup(new TouchSocketConfig().UsePlugin()//载入配置
                .SetListenIPHosts(new IPHost[] { new IPHost(port) })
                .ConfigureContainer(a =>
                {//容器的配置顺序应该在最前面
                    a.AddConsoleLogger();
                })
                .ConfigurePlugins(a =>
                {
                    a.UseWebSocket()//添加WebSocket功能
                         .SetWSUrl("/ws")//设置访问路径
                        .UseAutoPong();//自动回应Ping
                    // Registers the nested plugin, which handles connection events and data
                    // frames.
                    a.Add<WebSocketPlugin>();
                    a.UseWebApi();
                }))
                .Start();//启动

            LogHelper.Debug($"服务器已启动,使用ws://localhost:{port}/ws访问");
        }


        /// <summary>
        /// WebSocket
        /// </summary>
        public class WebSocketPlugin : WebSocketPluginBase<HttpSocketClient>
        {
            protected override void OnConnected(HttpSocketClient client, TouchSocketEventArgs e)
            {
                base.OnConnected(client, e);
            }

            protected override void OnConnecting(HttpSocketClient client, OperationEventArgs e)
            {
                base.OnConnecting(client, e);
            }

            protected override void OnHandshaking(HttpSocketClient client, HttpContextEventArgs e)
            {
                base.OnHandshaking(client, e);
            }

            protected override void OnHandshaked(HttpSocketClient client, HttpContextEventArgs e)
            {
                base.OnHandshaked(client, e);
            }

            /// <summary>
            /// Unlike the other overrides, this one passes nothing to the base on disconnect.
            /// </summary>
            protected override void OnDisconnected(HttpSocketClient client, DisconnectEventArgs e)
            {
            }

            void sendMessage(HttpSocketClient client, string text)
            {
                LogHelper.Debug(client.ID + "-" + client.IP + ":" + text);
                // The text is split on commas. With two or more parts, the first picks the action
                // and the second is the payload; later parts are ignored. For example, voice,hello
                // queues hello and replies 添加到播报列表成功:hello, while abc,hi replies 自动回复:hi. A
                // message with no comma is echoed back as 原样返回: followed by the text.
                var array = Utils.SplitString(text, ",");
                if (array.Length > 1)
                {
                    var fncode = array[0];
                    var txt = array[1];
                    switch (fncode)
                    {
                        // gate is accepted but does nothing and sends no reply.
                        case "gate":

                            break;
                        case "voice":
                            Comm.VoiceQueue.Enqueue(txt);
                            LogHelper.Debug("添加到播报列表成功:" + txt);
                            client.SendWithWS("添加到播报列表成功:" + txt);
                            break;
                        default:
                            client.SendWithWS("自动回复:" + txt);
                            break;
                    }
                }
                else
                {
                    client.SendWithWS("原样返回:" + text);
                }

            }

            protected override void OnHandleWSDataFrame(HttpSocketClient client, WSDataFrameEventArgs e)
            {


                // Only text frames reach sendMessage. Continuation and binary frames are just
                // logged with their length, and opcodes not listed here are ignored.
                switch (e.DataFrame.Opcode)
                {
                    case WSDataType.Cont:
                        {
                            client.Logger.Info($"收到中间数据，长度为：{e.DataFrame.PayloadLength}");
                            break;
                        }
                    case WSDataType.Text:
                        {
                            string text = e.DataFrame.ToText();
                            sendMessage(client, text);
                            break;
                        }
                    case WSDataType.Binary:
                        {
                            if (e.DataFrame.FIN)
                            {
                                client.Logger.Info($"收到二进制数据，长度为：{e.DataFrame.PayloadLength}");
                            }
                            else
                            {
                                client.Logger.Info($"收到未结束的二进制数据，长度为：{e.DataFrame.PayloadLength}");
                            }
                            break;
                        }
                    case WSDataType.Close:
                        {
                            // A close frame from the peer closes this connection with the reason
                            // text 断开.
                            client.Close("断开");
                            break;
                        }
                    case WSDataType.Ping:
                        {
                            client.PongWS();
                            break;
                        }
                    case WSDataType.Pong:
                        {
                            LogHelper.Debug("收到" + client.ID + "-" + client.IP + ",Pong包");
                            break;
                        }
                }
            }
        }
    }
}
