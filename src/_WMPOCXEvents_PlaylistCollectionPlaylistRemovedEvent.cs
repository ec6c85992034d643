/// <summary>
/// Mutable wrapper around a single string so it can be shared and changed by reference.
/// </summary>
public sealed class _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEvent
{
    public string bstrPlaylistName;

    public _WMPOCXEvents_PlaylistCollectionPlaylistRemovedEvent(string bstrPlaylistName) => this.bstrPlaylistName = bstrPlaylistName;
}
