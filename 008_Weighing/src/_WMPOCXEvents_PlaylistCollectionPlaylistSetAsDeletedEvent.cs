/// <summary>
/// Holds a text value and an enabled flag; the constructor argument names differ from the fields
/// they fill.
/// </summary>
public sealed class _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEvent
{
    public string bstrPlaylistName;
    public bool varfIsDeleted;

    public _WMPOCXEvents_PlaylistCollectionPlaylistSetAsDeletedEvent(string bstrPlaylistName, bool varfIsDeleted)
    {
        this.bstrPlaylistName = bstrPlaylistName;
        this.varfIsDeleted = varfIsDeleted;
    }
}
