/// <summary>
/// Holds an owner and an arbitrary tag together; the constructor stores both as given, including
/// null.
/// </summary>
public sealed class _WMPOCXEvents_CdromRipMediaErrorEvent
{
    public CdromRipper pCdromRip;
    public object pMedia;

    public _WMPOCXEvents_CdromRipMediaErrorEvent(CdromRipper pCdromRip, object pMedia)
    {
        this.pCdromRip = pCdromRip;
        this.pMedia = pMedia;
    }
}
