using System;

/// <summary>
/// A checksummed scale frame kept by ScaleDevice with the time it came in.
/// </summary>
public struct TimedFrame
{
    public DateTime ReceivedAt;

    public byte[] Frame;
}
