/// <summary>
/// Pairs an item with its position in a list.
/// </summary>
public sealed class _WMPOCXEvents_CdromBurnErrorEvent
{
	public CdromBurner pCdromBurn;
	public int hrError;
	public _WMPOCXEvents_CdromBurnErrorEvent(CdromBurner pCdromBurn, int hrError)
	{
		this.pCdromBurn = pCdromBurn;
		this.hrError = hrError;
	}
}
