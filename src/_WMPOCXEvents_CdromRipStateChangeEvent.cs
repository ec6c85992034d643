using System.Windows.Forms;

/// <summary>
/// Pairs a device with its session state.
/// </summary>
public sealed class _WMPOCXEvents_CdromRipStateChangeEvent
{
    public CdromRipper pCdromRip;
    public CdromRipState wmprs;

    public _WMPOCXEvents_CdromRipStateChangeEvent(CdromRipper pCdromRip, CdromRipState wmprs)
    {
        this.pCdromRip = pCdromRip;
        this.wmprs = wmprs;
    }
}
