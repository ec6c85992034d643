namespace Weighing
{
    /// <summary>
    /// Mutable holder for a single string, which may be null.
    /// </summary>
    public sealed class _WMPOCXEvents_PlaylistCollectionPlaylistAddedEvent
    {
        public string bstrPlaylistName;
        public _WMPOCXEvents_PlaylistCollectionPlaylistAddedEvent(string bstrPlaylistName)
        {
            this.bstrPlaylistName = bstrPlaylistName;
        }
    }

}
