/*
 * Pairs a success flag with a message, defaulting to false and empty.
 */
namespace Customize;

public class BoolResult
{
    public BoolResult(string msg = "", bool result = false)
    {
        Result = result;
        Message = msg;
    }

    public bool Result { get; set; }

    public string Message { get; set; } = string.Empty;
}
