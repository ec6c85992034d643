public sealed class BarrierEventArgs
{
    public MediaSource Source;
    public int Index;

    /// <summary>
    /// Stores both arguments as given, with no null check.
    /// </summary>
    public BarrierEventArgs(MediaSource source, int index)
    {
        Source = source;
        Index = index;
    }
}
