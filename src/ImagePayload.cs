/// <summary>
/// One picture that FrameGrabber copies out of a device result (a RegionInfo): its size, pixel
/// depth, byte length, token and the bytes themselves, copied into managed memory.
/// </summary>
public sealed class ImagePayload
{
    /// <summary>Width (RegionInfo.Width).</summary>
    public uint Width;

    /// <summary>Height (RegionInfo.Height).</summary>
    public uint Height;

    /// <summary>Depth (RegionInfo.Depth).</summary>
    public uint Depth;

    /// <summary>The picture's bytes.</summary>
    public byte[] Data;

    /// <summary>Byte length (RegionInfo.Length).</summary>
    public uint Length;

    /// <summary>Token (RegionInfo.Token).</summary>
    public ulong Token;
}
