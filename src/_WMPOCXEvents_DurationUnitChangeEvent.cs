/// <summary>
/// Mutable boxed int, so a count can be shared and updated by reference.
/// </summary>
public sealed class _WMPOCXEvents_DurationUnitChangeEvent
{
	public int newDurationUnit;

	public _WMPOCXEvents_DurationUnitChangeEvent(int newDurationUnit)
	{
		this.newDurationUnit = newDurationUnit;
	}
}
