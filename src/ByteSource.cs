/// <summary>
/// Base of the small records that report their kind as one byte (Tally reports 1).
/// </summary>
internal abstract class ByteSource
{
    public abstract byte Kind { get; }
}
