/*
 * Connects as a TCP client to the Ip and Port inherited from NetDevice, with the reconnection
 * plugin enabled. Each received chunk is logged as hex and passed as a copied byte array through
 * OnReceived. ReceiveData is the event payload shared with the server class, which fills client
 * instead of tcpClient.
 */
using System;
using TouchSocket.Core;
using TouchSocket.Sockets;
using Weighing;

namespace ALVIMEX.Device
{
    public class ReceiveData
    {
        public SocketClient client { get; set; }

        public TcpClient tcpClient { get; set; }

        public byte[] data { get; set; }
    }
    public class SocketTcpClient : NetDevice, INetDevice
    {
        TcpClient tcpClient;

        public event EventHandler<ReceiveData> OnReceived;

        public void Start()
        {
            try
            {
                tcpClient = new TcpClient();
                tcpClient.Connecting += (client, e) => { };//正在连接
                tcpClient.Connected += (client, e) => { };//成功连接
                tcpClient.Disconnected += (client, e) => { };//断开连接
                tcpClient.Received += (client, byteBlock, requestInfo) =>
                {
                    // Only Len bytes of the block are copied, into a new array the event handler
                    // can keep.
                    var data = new byte[byteBlock.Len];
                    Buffer.BlockCopy(byteBlock.Buffer, 0, data, 0, byteBlock.Len);

                    var hexString = Utils.ByteToHexStr(data, " ");
                    client.Logger.Info($"已从{client.IP}接收到信息：{hexString}");
                    OnReceived?.Invoke(this, new ReceiveData { tcpClient = client, data = data });
                };//收到数据

                // Connect waits up to 5000 ms. A failure there or during setup is logged and
                // swallowed, which leaves tcpClient assigned but not connected.
                tcpClient.Setup(new TouchSocketConfig()
                .SetRemoteIPHost(new IPHost(string.Format("{0}:{1}", Ip, Port)))
                .UsePlugin()
                .ConfigureContainer(a =>
                {//容器的配置顺序应该在最前面
                    a.AddConsoleLogger();
                })
                .ConfigurePlugins(a =>
                {

                    a.UseReconnection();
                })).Connect(5000);
            }
            catch (Exception ex)
            {
                LogHelper.Error("SocketTcpClient Start error:{0}", ex);
                return;
            }
        }
        public void Stop()
        {
            tcpClient?.Close();
        }
    }
}
