/// <summary>
/// Holds one label; the constructor stores it as given, null included.
/// </summary>
public sealed class _WMPOCXEvents_CurrentPlaylistItemAvailableEvent {
	public string bstrItemName;

	public _WMPOCXEvents_CurrentPlaylistItemAvailableEvent(string bstrItemName) {
		this.bstrItemName = bstrItemName;
	}
}
