/*
 * Connects to one TCP server and reports everything through the pushSockets delegate: received
 * chunks, a remote close, errors and Stop each reach the subscriber as a Sockets object, with
 * ClientDispose marking a dead connection. InitSocket must be called before Start. Start connects
 * synchronously and posts the first asynchronous read, and each completed read posts the next one
 * into the same buffer. SendData writes UTF-8 text on the caller's thread. Stop shuts the socket
 * down and marks the client closed, so a pending read callback closes the stream instead of
 * reading further.
 */
namespace Weighing
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    public class TcpClients : SocketObject
    {
        /// <summary>
        /// Called synchronously on the thread that completes a read, or on the caller's thread for
        /// Stop and SendData. When it is null, events are dropped.
        /// </summary>
        public PushSockets pushSockets;
        private bool isClosed;
        private Sockets socketState;
        private TcpClient tcpClient;
        private IPAddress ipAddress;
        private int remotePort;
        private IPEndPoint endPoint;
        private NetworkStream networkStream;

        public TcpClients()
        {
        }

        public override void InitSocket(IPAddress ipaddress, int port)
        {
            this.ipAddress = ipaddress;
            this.remotePort = port;
            this.endPoint = new IPEndPoint(this.ipAddress, this.remotePort);
            // Each InitSocket call creates a new, unconnected TcpClient. Calling Start before
            // InitSocket throws on the null client.
            this.tcpClient = new TcpClient();
        }

        public override void InitSocket(string ipaddress, int port)
        {
            this.ipAddress = IPAddress.Parse(ipaddress);
            this.remotePort = port;
            this.endPoint = new IPEndPoint(this.ipAddress, this.remotePort);
            this.tcpClient = new TcpClient();
        }

        public override void Start()
        {
            this.Connect();
        }

        private void Connect()
        {
            this.tcpClient.Connect(this.endPoint);
            // The second argument makes the stream own the socket, so closing the stream also
            // closes the socket.
            this.networkStream = new NetworkStream(this.tcpClient.Client, true);
            // socketState groups the endpoint, client, stream and receive buffer. Every read
            // reuses its RecBuffer, so a subscriber must copy the data before returning.
            this.socketState = new Sockets(this.endPoint, this.tcpClient, this.networkStream);
            AsyncCallback callback = new AsyncCallback(this.OnReceive);
            this.socketState.nStream.BeginRead(this.socketState.RecBuffer, 0, this.socketState.RecBuffer.Length, callback, this.socketState);
        }

        private void OnReceive(IAsyncResult b)
        {
            AsyncCallback callback = null;
            Sockets asyncState = b.AsyncState as Sockets;
            try
            {
                if (asyncState != null)
                {
                    // A pending read ends here only after Stop has set isClosed and cleared
                    // tcpClient. The stream is then closed without calling EndRead.
                    if (this.isClosed && (this.tcpClient == null))
                    {
                        this.socketState.nStream.Close();
                        this.socketState.nStream.Dispose();
                    }
                    else
                    {
                        // Offset holds the byte count of this read, so only RecBuffer[0..Offset)
                        // is new data.
                        asyncState.Offset = asyncState.nStream.EndRead(b);
                        if (asyncState.Offset == 0)
                        {
                            // The remote side closed the connection: report it with ClientDispose
                            // set and post no further read.
                            asyncState.ClientDispose = true;
                            if (this.pushSockets != null)
                            {
                                this.pushSockets(asyncState);
                            }
                            return;
                        }
                        if (this.pushSockets != null)
                        {
                            this.pushSockets(asyncState);
                        }
                        if (callback == null)
                        {
                            callback = new AsyncCallback(this.OnReceive);
                        }
                        // The next read is posted only after the subscriber returns, so reads
                        // never overlap.
                        this.socketState.nStream.BeginRead(this.socketState.RecBuffer, 0, this.socketState.RecBuffer.Length, callback, this.socketState);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, including EndRead on a closed stream, is reported with the
                // exception and with ClientDispose set. No further read is posted after that.
                Sockets sockets2 = asyncState;
                sockets2.ex = exception;
                sockets2.ClientDispose = true;
                if (this.pushSockets != null)
                {
                    this.pushSockets(sockets2);
                }
            }
        }
        public override void Stop()
        {
            // Each Stop reports through pushSockets with a new Sockets object. A Stop on a client
            // that is already closed reports an exception saying so.
            Sockets sockets = new Sockets();
            try
            {
                if (this.tcpClient != null)
                {
                    this.tcpClient.Client.Shutdown(SocketShutdown.Both);
                    Thread.Sleep(10);
                    this.tcpClient.Close();
                    // OnReceive checks isClosed together with a null tcpClient to end its read
                    // loop.
                    this.isClosed = true;
                    this.tcpClient = null;
                }
                else
                {
                    sockets.ex = new Exception("TCP客户端已关闭");
                }
                if (this.pushSockets != null)
                {
                    this.pushSockets(sockets);
                }
            }
            catch (Exception exception)
            {
                sockets.ex = exception;
            }
        }

        public void SendData(string SendData)
        {
            try
            {
                // Execution continues after this report. With a null tcpClient, the next check
                // throws, and the catch pushes a second report.
                if ((this.tcpClient == null) || !this.tcpClient.Connected)
                {
                    Sockets sockets = new Sockets();
                    sockets.ex = new Exception("此客户端连接端口异常");
                    sockets.ClientDispose = true;
                    if (this.pushSockets != null)
                    {
                        this.pushSockets(sockets);
                    }
                }
                if (this.tcpClient.Connected)
                {
                    if (this.networkStream == null)
                    {
                        // The stream created in Connect is normally reused here; GetStream is
                        // called only when a connected client has no stream yet.
                        this.networkStream = this.tcpClient.GetStream();
                    }
                    // The text is sent as UTF-8 with no length prefix or terminator, so framing is
                    // left to the receiver.
                    byte[] bytes = Encoding.UTF8.GetBytes(SendData);
                    this.networkStream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception exception)
            {
                Sockets sockets2 = new Sockets();
                sockets2.ex = exception;
                sockets2.ClientDispose = true;
                if (this.pushSockets != null)
                {
                    this.pushSockets(sockets2);
                }
            }
        }
    }
}
