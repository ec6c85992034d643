/*
 * Wraps a TcpClient with a non-blocking connect and a receive loop that restarts itself.
 * ConnectToServer closes any old client and starts BeginConnect. AsynConnect completes the
 * connect, reports through ReceiveMsg, keeps the stream, calls AfterConnect and then starts a
 * 1024-byte read. Each completed read goes first to the virtual dataAnalysis, then to the Receive
 * event, and then the next read is started. SendData writes synchronously on the caller's thread;
 * exceptions in sending and receiving are caught and reported through ReceiveMsg.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Weighing.PLC
{
    public class MyTCPclient
    {
        private TcpClient TCPclient;

        private NetworkStream TCPNetworkStream;

        public IPAddress RemoteIp = null;

        public int RemotePort = -1;

        /// <summary>
        /// 事件句柄
        /// </summary>
        public delegate void ReceiveMessage(int msgType, string message);

        /// <summary>
        /// 通讯的信息传递与日志，新建连接与异常消息均通过此方法通知
        /// </summary>
        public event ReceiveMessage ReceiveMsg;

        /// <summary>
        /// 事件句柄
        /// </summary>
        public delegate void ReceiveData(byte[] message);

        /// <summary>
        /// 接收数据通知
        /// </summary>
        public event ReceiveData Receive;

        private IAsyncResult SocketResult = null;

        /// <summary>
        /// TcpClient.Connected reflects the last I/O, so it can stay true after the peer drops
        /// until a send or receive fails.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (TCPclient == null)
                    return false;
                else
                    return TCPclient.Connected;
            }
        }

        public MyTCPclient(IPEndPoint RemoteServer)
        {
            RemoteIp = RemoteServer.Address;
            RemotePort = RemoteServer.Port;
        }

        /// <summary>
        /// 连接到服务端（非阻塞方式）
        /// </summary>
        public void ConnectToServer()
        {
            try
            {
                // Closing first keeps at most one live TcpClient per instance.
                CloseClient();
                TCPclient = new TcpClient();
                TCPclient.BeginConnect(RemoteIp, RemotePort, new AsyncCallback(AsynConnect), TCPclient);
            }
            catch (Exception ex)
            {
                LogHelper.Error(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    "PLC老架构TCP连接失败{0}:{1}-->{2}", RemoteIp, RemotePort, ex.Message));
            }
        }

        private void CloseClient()
        {
            try
            {
                if (TCPclient != null)
                {
                    TCPclient.Close();
                    TCPclient.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// 异步连接函数（非阻塞方式）
        /// </summary>
        /// <param name="iar"></param>
        public void AsynConnect(IAsyncResult iar)
        {
            try
            {
                // EndConnect throws when the connect failed. That path is only reported as
                // "Connect Error" and no retry is made here.
                TCPclient.EndConnect(iar);
                ReceiveMsg(0, "Connect Success!");
                // Runs after the stream is taken, so sends made here reach the new connection.
                TCPNetworkStream = TCPclient.GetStream();
                AfterConnect();
                // One callback delivers at most 1024 bytes. Larger or coalesced data is split or
                // merged by TCP, not by frame.
                byte[] RecvData = new byte[1024];
                SocketResult = TCPNetworkStream.BeginRead(RecvData, 0, RecvData.Length, new AsyncCallback(AsynReceiveData), RecvData);
            }
            catch (Exception ex)
            {
                ReceiveMsg(0, "Connect Error: " + ex.Message);
            }
        }

        /// <summary>
        /// 发送报文至服务端
        /// </summary>
        /// <param name="SendBytes"></param>
        public void SendData(byte[] SendBytes)
        {
            // Before the first successful connect this returns without sending.
            if (TCPNetworkStream == null)
                return;

            try
            {
                // Null or empty arrays are ignored.
                if ((TCPNetworkStream.CanWrite == true) && (null != SendBytes) && (0 != SendBytes.Length))
                {
                    TCPNetworkStream.Write(SendBytes, 0, SendBytes.Length);
                    TCPNetworkStream.Flush();
                }
            }
            catch (Exception ex)
            {
                ReceiveMsg(0, ex.Message);
            }
        }

        /// <summary>
        /// 异步接收数据（非阻塞方式）
        /// </summary>
        /// <param name="iar"></param>
        public void AsynReceiveData(IAsyncResult iar)
        {
            bool PeerClosed = false;
            try
            {
                byte[] RecvData = (byte[])iar.AsyncState;
                // A return of 0 means the peer closed; the empty frame is still passed on, and no
                // further read is started.
                int Length = TCPNetworkStream.EndRead(iar);
                PeerClosed = (Length == 0);

                // Take copies exactly Length bytes, so neither consumer sees leftover bytes from
                // the 1024-byte buffer. Each consumer gets its own copy.
                dataAnalysis(RecvData.Take(Length).ToArray());
                Receive(RecvData.Take(Length).ToArray());
            }
            catch (Exception ex)
            {
                ReceiveMsg(0, "Receive Error: " + ex.Message);
            }
            finally
            {
                // Rearms the read after every callback, even a failed one, unless the peer closed,
                // so reception continues until the stream itself throws.
                try
                {
                    if (TCPNetworkStream != null && !PeerClosed)
                    {
                        // Each new read gets a fresh 1024-byte buffer.
                        byte[] RemoteRecvData = new byte[1024];
                        TCPNetworkStream.BeginRead(RemoteRecvData, 0, RemoteRecvData.Length, new AsyncCallback(AsynReceiveData), RemoteRecvData);
                    }
                }
                catch (Exception ex)
                {
                    ReceiveMsg(0, "Receive ReadBegin Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// 报文解析方法
        /// </summary>
        /// <param name="data"></param>
        public virtual void dataAnalysis(byte[] data)
        {
        }

        /// <summary>
        /// 连接已建立回调函数
        /// </summary>
        public virtual void AfterConnect()
        {
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            // Nulls the client, so IsConnected returns false and a later ConnectToServer starts
            // from scratch.
            if (TCPclient != null)
            {
                try
                {
                    TCPclient.Close();
                    TCPclient = null;
                }
                catch (Exception ex)
                {
                    LogHelper.Error(string.Format("PLC老架构TCP断开失败{0}:{1}-->{2}", RemoteIp, RemotePort, ex.Message));
                }
            }
        }
    }
}
