/// <summary>
/// One picture that FrameGrabber copies out of a device result (a RegionInfo): its size, pixel
/// depth, byte length, token and the bytes themselves, copied into managed memory.
/// </summary>
public sealed class ImagePayload
{
    /// <summary>Width (RegionInfo.Width).</summary>
    public uint ffz;

    /// <summary>Height (RegionInfo.Height).</summary>
    public uint fga;

    /// <summary>Depth (RegionInfo.Depth).</summary>
    public uint fgb;

    /// <summary>The picture's bytes.</summary>
    public byte[] fgc;

    /// <summary>Byte length (RegionInfo.Length).</summary>
    public uint fgd;

    /// <summary>Token (RegionInfo.Token).</summary>
    public ulong fge;
}
