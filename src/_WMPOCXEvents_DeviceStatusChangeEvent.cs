public sealed class _WMPOCXEvents_DeviceStatusChangeEvent
{
    public MediaSource pDevice;
    public SyncDeviceStatus newStatus;
    public _WMPOCXEvents_DeviceStatusChangeEvent(MediaSource pDevice, SyncDeviceStatus newStatus)
    {
        this.pDevice = pDevice;
        this.newStatus = newStatus;
    }
}
