/*
 * Holds one connection's socket together with its receive buffer and last text datagram, so the
 * code that starts a receive and its callback share the same buffer.
 */
using System.Net.Sockets;

namespace KDDevice
{
    public class AsyncSocketState
    {
        //socket数据缓冲区
        private byte[] _recvDataBuffer;
        //接受到的数据报
        private string _datagram;
        private Socket _clientSocket;
        public AsyncSocketState(Socket cliSock)
        {
            _clientSocket = cliSock;
        }
        public byte[] RecvDataBuffer
        {
            get { return _recvDataBuffer; }
            set { _recvDataBuffer = value; }
        }

        public string Datagram
        {
            get { return _datagram; }
            set { _datagram = value; }
        }
        public Socket ClientSocket { get { return _clientSocket; } }
        public void InitBuffer()
        {
            // Allocates the buffer once, at the socket's ReceiveBufferSize. Later calls keep the
            // existing array, and nothing is allocated when there is no socket.
            if (_recvDataBuffer == null && _clientSocket != null)
            {
                _recvDataBuffer = new byte[_clientSocket.ReceiveBufferSize];
            }
        }
        public void Close()
        {
            // Shuts down both directions but does not dispose the socket object.
            this._clientSocket.Shutdown(SocketShutdown.Both);
        }
    }
}
