using System;

internal sealed class BufferSegment
{
    public byte[] data;
    public int offset;
    public int length;
    /// <summary>
    /// Set on creation to the current UTC time plus one tick.
    /// </summary>
    public DateTime startedUtc = DateTime.UtcNow.AddTicks(1L);
}
