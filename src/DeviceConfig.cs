/// <summary>
/// Holds six device settings, each read and written through its own Get/Set pair with no
/// validation, so every field starts at zero from the empty constructor and keeps whatever value
/// was last set. Poll interval and retry count are signed and can be set negative; the other four
/// are unsigned.
/// </summary>
internal sealed class DeviceConfig
{
    private int pollIntervalMs;
    private int retryCount;
    private uint timeoutMs;
    private uint responseDelayMs;
    private uint bufferSize;
    private uint maxFrameSize;

    public DeviceConfig()
    {
    }

    public int GetPollIntervalMs()
    {
        return pollIntervalMs;
    }

    public void SetPollIntervalMs(int value)
    {
        pollIntervalMs = value;
    }

    public int GetRetryCount()
    {
        return retryCount;
    }

    public void SetRetryCount(int value)
    {
        retryCount = value;
    }

    public uint GetTimeoutMs()
    {
        return timeoutMs;
    }

    public void SetTimeoutMs(uint value)
    {
        timeoutMs = value;
    }

    public uint GetResponseDelayMs()
    {
        return responseDelayMs;
    }

    public void SetResponseDelayMs(uint value)
    {
        responseDelayMs = value;
    }

    public uint GetBufferSize()
    {
        return bufferSize;
    }

    public void SetBufferSize(uint value)
    {
        bufferSize = value;
    }

    public uint GetMaxFrameSize()
    {
        return maxFrameSize;
    }

    public void SetMaxFrameSize(uint value)
    {
        maxFrameSize = value;
    }
}
