using System.Collections.Generic;

/// <summary>
/// ChunkCount is kept in step with Chunks by Append and Prepend; Indexes is only cleared here.
/// </summary>
public sealed class ChunkBuffer
{
    public uint ChunkCount;
    public List<byte[]> Chunks;
    public List<int> Indexes;
    public bool IsComplete;

    public ChunkBuffer()
    {
        Chunks = new List<byte[]>();
        Indexes = new List<int>();
    }

    public void Append(byte[] chunk)
    {
        ChunkCount++;
        Chunks.Add(chunk);
    }

    /// <summary>
    /// Empties the buffer and sets the completion flag in one step.
    /// </summary>
    public void Reset(bool isComplete)
    {
        ChunkCount = 0u;
        Chunks.Clear();
        Indexes.Clear();
        IsComplete = isComplete;
    }

    public void Prepend(byte[] chunk)
    {
        ChunkCount++;
        Chunks.Insert(0, chunk);
    }
}
