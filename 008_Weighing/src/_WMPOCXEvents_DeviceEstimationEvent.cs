/// <summary>
/// Holds a byte range StartPosition..EndPosition inside its owning source, along with the segment's
/// index.
/// </summary>
public sealed class _WMPOCXEvents_DeviceEstimationEvent
{
    public MediaSource pDevice;

    public int hrResult;

    public long qwEstimatedUsedSpace;

    public long qwEstimatedSpace;

    public _WMPOCXEvents_DeviceEstimationEvent(MediaSource pDevice, int hrResult, long qwEstimatedUsedSpace, long qwEstimatedSpace)
    {
        this.pDevice = pDevice;
        this.hrResult = hrResult;
        this.qwEstimatedUsedSpace = qwEstimatedUsedSpace;
        this.qwEstimatedSpace = qwEstimatedSpace;
    }
}
