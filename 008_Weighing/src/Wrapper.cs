/// <summary>
/// Holds a folder scan state by reference so it can be passed around and replaced in place.
/// </summary>
public sealed class Wrapper
{
    public FolderScanState Inner;
    public Wrapper(FolderScanState state)
    {
        this.Inner = state;
    }
}
