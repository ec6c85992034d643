/*
 * Event argument that carries one arbitrary object, set once in the constructor and read through
 * Object.
 */
using System;

namespace Weighing.Comm
{
    public class MessageArgs : EventArgs
    {
        public MessageArgs(object obj)
        {
            Object = obj;
        }

        private object _object;

        public object Object
        {
            get
            {
                return _object;
            }
            private set
            {
                _object = value;
            }
        }
    }
}
