/*
 * Generic result envelope carrying a result code, a message and a typed payload.
 */
namespace SydaDor.Entity
{
    public class ActionResult<T>
    {
        public ActionResult()
        {
            
        }

        public ResultCode Code { get; set; }

        public string Msg { get; set; }

        public T Data { get; set; }
    }
}
