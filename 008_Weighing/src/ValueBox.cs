/// <summary>
/// Mutable wrapper so one object reference can be shared and replaced in place.
/// </summary>
public sealed class ValueBox
{
    public object Payload;

    public ValueBox(object payload)
    {
        Payload = payload;
    }
}
