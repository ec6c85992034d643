/// <summary>
/// Pairs a CdromBurner with a CdromBurnState.
/// </summary>
public sealed class _WMPOCXEvents_CdromBurnStateChangeEvent
{
    public CdromBurner pCdromBurn;
    public CdromBurnState wmpbs;

    public _WMPOCXEvents_CdromBurnStateChangeEvent(CdromBurner pCdromBurn, CdromBurnState wmpbs)
    {
        this.pCdromBurn = pCdromBurn;
        this.wmpbs = wmpbs;
    }
}
