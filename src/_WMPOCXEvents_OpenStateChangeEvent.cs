/// <summary>
/// Wraps an int id in a reference type.
/// </summary>
public sealed class _WMPOCXEvents_OpenStateChangeEvent
{
	public int newState;
	public _WMPOCXEvents_OpenStateChangeEvent(int newState)
	{
		this.newState = newState;
	}
}
