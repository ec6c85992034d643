/*
 * Carries a socket event to handlers. It can hold an error message, the state of one connection,
 * or both, and a received byte count when one is given. Every constructor sets IsHandled to false,
 * so handlers start with the event unhandled.
 */
using System;

namespace KDDevice
{
    public class AsyncSocketEventArgs : EventArgs
    {
        //存储异常信息
        public string _msg;
        //存储通信消息相关的上下文(与异步请求相关联)
        public AsyncSocketState _state;
        //描述是否由用户进行事件处理器.默认为false
        private bool _isHandled;
        /// <summary>
        /// Counts the bytes that the last receive put in the state's buffer. Only the (state,
        /// recvNum) constructor sets it; otherwise it stays zero.
        /// </summary>
        public int Recv;
        public AsyncSocketEventArgs(string msg)
        {
            _msg = msg;
            this.IsHandled = false;
        }
        public AsyncSocketEventArgs(AsyncSocketState state, int recvNum)
        {
            _state = state;
            this.IsHandled = false;
            Recv = recvNum;
        }
        public AsyncSocketEventArgs(AsyncSocketState state)
        {
            _state = state;
            this.IsHandled = false;
        }
        public AsyncSocketEventArgs(string msg, AsyncSocketState state)
        {
            _msg = msg;
            _state = state;
            this.IsHandled = false;
        }

        public bool IsHandled
        {
            get
            {
                return _isHandled;
            }
            set
            {
                _isHandled = value;
            }
        }
    }
}
