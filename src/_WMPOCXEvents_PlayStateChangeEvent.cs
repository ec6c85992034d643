/// <summary>
/// Boxes an int so it can be passed as an object and changed in place.
/// </summary>
public sealed class _WMPOCXEvents_PlayStateChangeEvent
{
    public int newState;

    public _WMPOCXEvents_PlayStateChangeEvent(int newState)
    {
        this.newState = newState;
    }
}
