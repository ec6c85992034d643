/// <summary>
/// Whether the data of a DeviceDataEventArgs was received from the device or sent to it.
/// </summary>
public enum DeviceDataDirection
{
    Receive,
    Send
}
