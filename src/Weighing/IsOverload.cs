/*
 * Holds a response with an int code, a message string and one IsOverload item that pairs an id
 * string with an int isOverload, all exposed as plain properties without checks.
 */
namespace Weighing
{
    public class IsOverload
    {
        private string _id;    

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _isOverload;

        public int isOverload
        {
            get { return _isOverload; }
            set { _isOverload = value; }
        }
    }

    public class IsOverloadDownLoad
    {
        /// <summary>
        /// 200-下载成功-201未查询到
        /// </summary>
        private int _code;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        private IsOverload _data;

        /// <summary>
        /// data starts null and is independent of code, so it can be null whatever value code
        /// holds.
        /// </summary>
        public IsOverload data
        {
            get { return _data; }
            set { _data = value; }
        }
        private string _msg;

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
}
