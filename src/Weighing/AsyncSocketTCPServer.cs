using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Weighing
{
    /// <summary>
    /// Asynchronous TCP server: accepts clients on a local endpoint and raises DataReceived for
    /// each block a client sends (e._state.RecvDataBuffer holds e.Recv new bytes). A client that
    /// closes or fails is dropped; connections beyond the client limit are refused.
    /// </summary>
    public class AsyncSocketTCPServer : IDisposable
    {
        private readonly IPEndPoint localEndPoint;
        private readonly int maxClient;
        private readonly List<AsyncSocketState> clients = new List<AsyncSocketState>();
        private Socket listener;

        public event EventHandler<AsyncSocketEventArgs> DataReceived;

        public AsyncSocketTCPServer(IPAddress localIPAddress, int listenPort, int maxClient)
        {
            localEndPoint = new IPEndPoint(localIPAddress, listenPort);
            this.maxClient = maxClient;
        }

        public AsyncSocketTCPServer(IPEndPoint localEP) : this(localEP.Address, localEP.Port, 1024)
        {
        }

        /// <summary>True between Start and Stop.</summary>
        public bool IsRunning { get; private set; }

        public void Start()
        {
            Start(maxClient);
        }

        /// <param name="backlog">Length of the pending-connections queue.</param>
        public void Start(int backlog)
        {
            if (IsRunning)
                return;
            listener = new Socket(localEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            listener.Bind(localEndPoint);
            listener.Listen(backlog);
            IsRunning = true;
            listener.BeginAccept(HandleAccepted, listener);
        }

        public void Stop()
        {
            if (!IsRunning)
                return;
            IsRunning = false;
            CloseAllClient();
            listener.Close();
        }

        /// <summary>Disconnects every client; the server keeps listening.</summary>
        public void CloseAllClient()
        {
            lock (clients)
            {
                foreach (AsyncSocketState state in clients)
                    CloseClient(state);
                clients.Clear();
            }
        }

        /// <summary>Stops the server and disconnects every client.</summary>
        public void Dispose()
        {
            Stop();
        }

        /// <summary>Sends data to one connected client.</summary>
        public void Send(Socket client, byte[] data)
        {
            if (client == null || data == null || !client.Connected)
                return;
            client.BeginSend(data, 0, data.Length, SocketFlags.None, HandleSent, client);
        }

        private void HandleSent(IAsyncResult ar)
        {
            try
            {
                ((Socket)ar.AsyncState).EndSend(ar);
            }
            catch (Exception ex)
            {
                LogHelper.Error("TCP服务发送数据失败：" + ex.Message);
            }
        }

        private void HandleAccepted(IAsyncResult ar)
        {
            if (!IsRunning)
                return;
            Socket server = (Socket)ar.AsyncState;
            try
            {
                Socket client = server.EndAccept(ar);
                AsyncSocketState state = new AsyncSocketState(client);
                bool accepted;
                lock (clients)
                {
                    accepted = clients.Count < maxClient;
                    if (accepted)
                        clients.Add(state);
                }
                if (accepted)
                {
                    state.InitBuffer();
                    client.BeginReceive(state.RecvDataBuffer, 0, state.RecvDataBuffer.Length, SocketFlags.None, HandleReceived, state);
                }
                else
                {
                    CloseClient(state);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("TCP服务接受连接失败：" + ex.Message);
            }
            if (IsRunning)
                server.BeginAccept(HandleAccepted, server);
        }

        private void HandleReceived(IAsyncResult ar)
        {
            AsyncSocketState state = (AsyncSocketState)ar.AsyncState;
            try
            {
                int recv = state.ClientSocket.EndReceive(ar);
                if (recv == 0)
                {
                    DropClient(state);
                    return;
                }
                DataReceived?.Invoke(this, new AsyncSocketEventArgs(state, recv));
                if (IsRunning)
                    state.ClientSocket.BeginReceive(state.RecvDataBuffer, 0, state.RecvDataBuffer.Length, SocketFlags.None, HandleReceived, state);
            }
            catch (Exception ex)
            {
                LogHelper.Error("TCP服务接收数据失败：" + ex.Message);
                DropClient(state);
            }
        }

        private void DropClient(AsyncSocketState state)
        {
            lock (clients)
                clients.Remove(state);
            CloseClient(state);
        }

        private static void CloseClient(AsyncSocketState state)
        {
            state.Close();
            state.ClientSocket.Close();
        }
    }
}
