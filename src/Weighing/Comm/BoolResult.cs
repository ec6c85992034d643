/*
 * Carries a pass/fail flag with a message; the defaults are an empty message and false.
 */
namespace Weighing.Comm
{
    public class BoolResult
    {
        public string Message { get; set; } = string.Empty;
        public BoolResult(string msg = "", bool result = false)
        {
            this.Result = result;
            this.Message = msg;
        }
        public bool Result { get; set; }
    }
}
