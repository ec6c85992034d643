using System;
using System.Net;
using System.Net.Sockets;

namespace Weighing
{
    /// <summary>Receives each Sockets report of a TcpClients connection (data, error or close).</summary>
    public delegate void PushSockets(Sockets sockets);

    /// <summary>
    /// State of one TCP connection as TcpClients reports it: the endpoint and stream, the receive
    /// buffer with the byte count of the last read (Offset), and the error that ended it, if any.
    /// </summary>
    public class Sockets
    {
        public Sockets()
        {
        }

        public Sockets(IPEndPoint ip, TcpClient client, NetworkStream ns)
        {
            Ip = ip;
            Client = client;
            nStream = ns;
        }

        public IPEndPoint Ip { get; set; }

        public TcpClient Client { get; set; }

        public NetworkStream nStream { get; set; }

        /// <summary>Receive buffer; the first Offset bytes are the data of the last read.</summary>
        public byte[] RecBuffer = new byte[8 * 1024];

        public int Offset { get; set; }

        /// <summary>The error of a failed read, send or close; null otherwise.</summary>
        public Exception ex { get; set; }

        /// <summary>True when the connection is gone and the client should be disposed.</summary>
        public bool ClientDispose { get; set; }
    }
}
