internal sealed class ScaleDriver : ByteSource
{
    private string driverName;
}
