/*
 * Reply shape holding code, message, success flag and untyped data.
 */
namespace Customize.renmerix
{
    public class BhrsrResponse
    {
        public string code { get; set; }
        public string msg { get; set; }
        public bool success { get; set; }
        public object data { get; set; }
    }
}
