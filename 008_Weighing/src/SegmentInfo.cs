/// <summary>
/// Holds a byte range StartPosition..EndPosition inside its owning source, along with the segment's
/// index.
/// </summary>
public sealed class SegmentInfo
{
    public MediaSource Owner;

    public int Index;

    public long StartPosition;

    public long EndPosition;

    public SegmentInfo(MediaSource owner, int index, long startPosition, long endPosition)
    {
        this.Owner = owner;
        this.Index = index;
        this.StartPosition = startPosition;
        this.EndPosition = endPosition;
    }
}
