/// <summary>
/// Pairs the CD burner with the error code it reported.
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
