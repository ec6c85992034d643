public sealed class _WMPOCXEvents_OpenPlaylistSwitchEvent
{
	public object pItem;

	public _WMPOCXEvents_OpenPlaylistSwitchEvent(object pItem)
	{
		this.pItem = pItem;
	}
}
