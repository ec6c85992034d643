/*
 * Response envelope with a numeric code, a message, an optional payload and a timestamp; the two
 * static factories differ only in the code they set.
 */
using System;

namespace Weighing.Comm
{
    public class ApiResult
    {
        private int _Code;
        public int Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        private string _Message;
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        private object _Data;
        public object Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Stamped with local DateTime.Now when the object is constructed, so the factories record
        /// creation time, not send time.
        /// </summary>
        private DateTime _Time = DateTime.Now;

        public DateTime Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        /// <summary>
        /// Code 500 marks failure; data defaults to null when only a message is given.
        /// </summary>
        public static ApiResult Error(string message, object data = null)
        {
            return new ApiResult
            {
                Code = 500,
                Message = message,
                Data = data
            };
        }
        public static ApiResult Success(string message, object data = null)
        {
            return new ApiResult
            {
                Code = 200,
                Message = message,
                Data = data
            };
        }
    }
}
