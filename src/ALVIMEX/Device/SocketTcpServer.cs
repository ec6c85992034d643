/*
 * Runs a TCP listener on Port and raises OnReceived for data from any connected client. When
 * PacketDataParams is set, each chunk goes through StaticClass.CheckPacketData together with a
 * per-client byte list kept in receivedDataLists, so bytes can be carried between reads; without
 * it, every raw chunk is raised. The Received and Disconnected handlers guard the dictionary with
 * the same lock.
 */
using System;
using System.Collections.Generic;
using TouchSocket.Core;
using TouchSocket.Sockets;
using Weighing;

namespace ALVIMEX.Device
{
    public class SocketTcpServer : NetDevice, INetDevice
    {
        TcpService service;

        public event EventHandler<ReceiveData> OnReceived;

        /// <summary>
        /// Carries partial bytes between Received callbacks so CheckPacketData can join a packet
        /// split across reads; one list is kept per client ID.
        /// </summary>
        Dictionary<string, List<byte>> receivedDataLists = new Dictionary<string, List<byte>>();
        /// <summary>
        /// 数据包参数
        /// </summary>
        public PacketDataParam PacketDataParams { get; set; }

        public void Stop()
        {
            service?.Stop();
        }
        public void Start()
        {
            try
            {
                service = new TcpService();
                // Each connecting client gets its own NormalDataHandlingAdapter before any of its
                // data arrives.
                service.Connecting = (client, e) => { client.SetDataHandlingAdapter(new NormalDataHandlingAdapter()); };//有客户端正在连接
                service.Connected = (client, e) => {  };//有客户端成功连接
                // Drops the client's leftover bytes so that a later connection reusing that ID
                // starts with an empty list.
                service.Disconnected = (client, e) => { lock (receivedDataLists) { receivedDataLists.Remove(client.ID); } };//有客户端断开连接
                service.Received = (client, byteBlock, requestInfo) =>
                {
                    var data = new byte[byteBlock.Len];
                    Buffer.BlockCopy(byteBlock.Buffer, 0, data, 0, byteBlock.Len);
                    
                    if (PacketDataParams != null)
                    {
                        lock (receivedDataLists)
                        {
                            List<byte> clientDataList;
                            // A client's first data starts a new list. The assignment after the
                            // call stores that list, and also any list CheckPacketData substituted
                            // through ref.
                            if (!receivedDataLists.TryGetValue(client.ID, out clientDataList))
                            {
                                clientDataList = new List<byte>();
                            }
                            data = StaticClass.CheckPacketData(data, PacketDataParams, ref clientDataList);
                            receivedDataLists[client.ID] = clientDataList;
                        }
                    }
                    // A null result from CheckPacketData raises no event; only a log line is
                    // written.
                    if (data != null)
                    {

                        var hexString = Utils.ByteToHexStr(data, " ");
                        client.Logger.Info($"已从{client.ID}接收到信息：{hexString}");

                        OnReceived?.Invoke(this, new ReceiveData { client = client, data = data });
                    }
                    else
                    {
                        LogHelper.Com("接收到的数据为空,不输出");
                    }
                };//有客户端发送数据

                // Only Port is used for listening. Setup or start errors are logged and swallowed,
                // so callers get no exception.
                service.Setup(new TouchSocketConfig()//载入配置
               .SetListenIPHosts(new IPHost[] { new IPHost(Port) })
               .ConfigureContainer(a =>
               {//容器的配置顺序应该在最前面
                   a.AddConsoleLogger();
               })
               .UsePlugin()
               .ConfigurePlugins(a =>
               {
                   a.UseReconnection();
               }))
               .Start();//启动
            }
            catch (Exception ex)
            {
                LogHelper.Error("SocketTcpServer Start error:{0}", ex);
                return;
            }
        }
    }
}
