/// <summary>
/// Wraps one message string in a mutable public field.
/// </summary>
public sealed class MessageContainer
{
    public string Message;

    public MessageContainer(string message)
    {
        Message = message;
    }
}
