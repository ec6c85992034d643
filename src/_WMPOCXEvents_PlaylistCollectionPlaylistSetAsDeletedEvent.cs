/// <summary>
/// The playlist name and whether it is now marked deleted; the constructor stores both as
/// given.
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
