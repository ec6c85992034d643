public sealed class _WMPOCXEvents_LibraryConnectEvent
{
    public Library pLibrary;

    public _WMPOCXEvents_LibraryConnectEvent(Library pLibrary)
    {
        this.pLibrary = pLibrary;
    }
}
