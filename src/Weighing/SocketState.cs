/*
 * Holds per-connection state for asynchronous socket code, plus the event arguments that carry it.
 * AsyncSocketState wraps one client socket with a receive buffer and a text field.
 * AsyncSocketEventArgs bundles a message, that state and a received byte count for handlers, which
 * can mark it handled. RecvDataBuffer stays null until InitBuffer or its setter assigns it.
 */
using System;
using System.Net.Sockets;

namespace Weighing
{
    public class AsyncSocketEventArgs : EventArgs
    {


        #region 构造函数
        /// <summary>
        /// Every constructor starts IsHandled as false. Only the (state, recvNum) constructor sets
        /// Recv, so it is 0 otherwise.
        /// </summary>
        public AsyncSocketEventArgs(string msg)
        {
            _msg = msg;
            IsHandled = false;
        }

        public AsyncSocketEventArgs(AsyncSocketState state, int recvNum)
        {
            _state = state;
            IsHandled = false;
            Recv = recvNum;
        }

        public AsyncSocketEventArgs( AsyncSocketState state)
        {
            _state = state;
            IsHandled = false;
        }

        public AsyncSocketEventArgs(string msg, AsyncSocketState state)
        {
            _msg = msg;
            _state = state;
            IsHandled = false;
        }
        #endregion


        #region 变量
        public string _msg;
        public AsyncSocketState _state;

        private bool isHandled;

        public int Recv;
        #endregion


        public bool IsHandled
        {
            get { return isHandled; }
            set { isHandled = value; }
        }



    }


    public class AsyncSocketState
    {
        #region 构造函数
        public AsyncSocketState(Socket cliSock)
        {
            clientSocket = cliSock;
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 用来保存通讯字节流的缓冲
        /// </summary>
        public byte[] RecvDataBuffer
        {
            get { return dataBuffer; }
            set { dataBuffer = value; }
        }

        /// <summary>
        /// 通讯字符串，
        /// </summary>
        public string Datagram
        {
            get { return datagram; }
            set { datagram = value; }
        }

        public Socket ClientSocket
        {
            get { return clientSocket; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 初始化缓存大小
        /// </summary>
        public void InitBuffer()
        {
            // Allocates only once, sized to the socket's ReceiveBufferSize. A buffer already set,
            // even through RecvDataBuffer, is kept, and without a socket nothing is allocated.
            if (dataBuffer == null && clientSocket != null)
            {
                dataBuffer = new byte[clientSocket.ReceiveBufferSize];
            }
        }

        /// <summary>
        /// 关闭通讯连接
        /// </summary>
        public void Close()
        {
            try
            {
                // Only shuts down both directions. Exceptions, for example from a null or
                // unconnected socket, are logged and not rethrown.
                clientSocket.Shutdown(SocketShutdown.Both);//阻止 Socket 上的发送和接收 
            }
            catch (Exception ex)
            {
                LogHelper.Error("Socket state:" + ex.Message);
            }
        }
        #endregion

        #region 私有变量
        // The socket connection to the client.
        private byte[] dataBuffer;
        private string datagram;
        private Socket clientSocket;
        #endregion

    }
}
