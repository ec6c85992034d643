/// <summary>
/// Holds a reference to a Library passed in at construction.
/// </summary>
public sealed class _WMPOCXEvents_LibraryDisconnectEvent
{
    public Library pLibrary;

    public _WMPOCXEvents_LibraryDisconnectEvent(Library pLibrary)
    {
        this.pLibrary = pLibrary;
    }
}
