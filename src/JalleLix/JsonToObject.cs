/*
 * Holds a result envelope of a numeric code, an arbitrary data payload and a message, nested
 * inside an otherwise empty outer class.
 */
using System;

namespace JalleLix
{
    public class JsonToObject
    {
        public JsonToObject() { }
        public class Result
        {
            private int _code;
            private Object _data;
            private string _msg;
            public Result() { }
            public int code
            {
                get { return _code; }
                set { _code = value; }
            }
            /// <summary>
            /// The payload is typed as object, so a reader must cast it to whatever type was
            /// stored.
            /// </summary>
            public Object data
            {
                get { return _data; }
                set { _data = value; }
            }
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
        }
    }
}
