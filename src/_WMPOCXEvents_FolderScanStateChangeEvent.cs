/// <summary>
/// Holds a folder scan state by reference so it can be passed around and replaced in place.
/// </summary>
public sealed class _WMPOCXEvents_FolderScanStateChangeEvent
{
    public FolderScanState wmpfss;
    public _WMPOCXEvents_FolderScanStateChangeEvent(FolderScanState wmpfss)
    {
        this.wmpfss = wmpfss;
    }
}
