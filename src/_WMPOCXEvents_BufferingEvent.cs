public sealed class _WMPOCXEvents_BufferingEvent
{
	public bool start;

	public _WMPOCXEvents_BufferingEvent(bool start)
	{
		this.start = start;
	}
}
