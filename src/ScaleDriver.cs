internal sealed class ScaleDriver : ByteSource
{
    private string driverName;

    /// <summary>
    /// Kinds 1 and 2 are Tally's and RecordFilter's; the code does not show the driver's, so it
    /// takes the next one.
    /// </summary>
    public override byte Kind
    {
        get { return 3; }
    }
}
