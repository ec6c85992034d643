/// <summary>
/// Carries a packet's sequence number, byte payload, timestamp and integer flags. Each value is
/// read through a getter and written only through its Set method, and the payload array is stored
/// and returned as the same reference, not a copy.
/// </summary>
internal sealed class DataPacket : ReadOptions
{
    private int sequence;
    private byte[] payload;
    private long timestamp;
    private int flags;

    public DataPacket()
    {
    }

    public int Sequence
    {
        get { return this.sequence; }
    }

    public void SetSequence(int value)
    {
        this.sequence = value;
    }

    public byte[] Payload
    {
        get { return this.payload; }
    }

    public void SetPayload(byte[] value)
    {
        this.payload = value;
    }

    public long Timestamp
    {
        get { return this.timestamp; }
    }

    public void SetTimestamp(long value)
    {
        this.timestamp = value;
    }

    public int GetFlags()
    {
        return this.flags;
    }

    public void SetFlags(int value)
    {
        this.flags = value;
    }
}
