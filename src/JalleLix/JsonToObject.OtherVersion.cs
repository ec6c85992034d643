/*
 * Defines a nested Result type that holds a numeric code, a data string and a message string.
 */
namespace JalleLix
{
    public class JsonToObject
    {
        public JsonToObject()
        {


        }
        public class Result
        {
            public Result() { }
            public int code { get; set; }
            public string data { get; set; }
            public string msg { get; set; }

        }
    }
}
