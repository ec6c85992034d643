public sealed class _WMPOCXEvents_DeviceConnectEvent
{
    /// <summary>
    /// Public field, set once by the constructor and not checked for null.
    /// </summary>
    public MediaSource pDevice;

    public _WMPOCXEvents_DeviceConnectEvent(MediaSource pDevice)
    {
        this.pDevice = pDevice;
    }
}
