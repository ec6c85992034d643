/// <summary>
/// Pairs an object with a Handle.
/// </summary>
public sealed class _WMPOCXEvents_PlaylistChangeEvent
{
    public object playlist;
    public Handle change;

    public _WMPOCXEvents_PlaylistChangeEvent(object playlist, Handle change)
    {
        this.playlist = playlist;
        this.change = change;
    }
}
