/// <summary>
/// Holds a mutable int that can be shared by reference.
/// </summary>
public sealed class _WMPOCXEvents_MarkerHitEvent
{
	public int markerNum;

	public _WMPOCXEvents_MarkerHitEvent(int markerNum)
	{
		this.markerNum = markerNum;
	}
}
