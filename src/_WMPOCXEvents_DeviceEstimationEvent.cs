/// <summary>
/// The sync device, the estimation's result code, and the space it estimates as used and in
/// total.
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
