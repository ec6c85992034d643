public sealed class BufferChangeEventArgs
{
    public MediaSource First;
    public SyncDeviceStatus Second;
    public BufferChangeEventArgs(MediaSource first, SyncDeviceStatus second)
    {
        First = first;
        Second = second;
    }
}
