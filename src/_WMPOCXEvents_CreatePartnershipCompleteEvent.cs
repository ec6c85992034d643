public sealed class _WMPOCXEvents_CreatePartnershipCompleteEvent
{
    public MediaSource pDevice;
    public int hrResult;

    /// <summary>
    /// Stores both arguments as given, with no null check.
    /// </summary>
    public _WMPOCXEvents_CreatePartnershipCompleteEvent(MediaSource pDevice, int hrResult)
    {
        this.pDevice = pDevice;
        this.hrResult = hrResult;
    }
}
