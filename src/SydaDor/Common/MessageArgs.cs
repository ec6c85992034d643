/*
 * Event argument carrying one arbitrary object, set in the constructor and read-only afterwards
 * because the setter is private.
 */
using System;

namespace SydaDor.Common
{
    public class MessageArgs : EventArgs
    {
        private object _object;

        public MessageArgs(object obj)
        {
            Object = obj;
        }

        public object Object
        {
            get { return _object; }
            private set { _object = value; }
        }
    }


}
