/// <summary>
/// Plain mutable pair; either field may be null.
/// </summary>
public sealed class _WMPOCXEvents_CdromBurnMediaErrorEvent
{
    public CdromBurner pCdromBurn;
    public object pMedia;

    public _WMPOCXEvents_CdromBurnMediaErrorEvent(CdromBurner pCdromBurn, object pMedia)
    {
        this.pCdromBurn = pCdromBurn;
        this.pMedia = pMedia;
    }
}
