/*
 * Stream wrapper that XORs every byte with a mask built from a key and the byte's absolute
 * position in the inner stream. The same transform encodes on Write and decodes on Read. Length,
 * position, seeking, flushing and truncation pass straight through to the inner stream.
 */
using System;
using System.IO;
using Weighing;

internal sealed class XorStream : StreamBase
{
    private readonly int key;
    private readonly Stream inner;

    public XorStream(Stream stream, int seed)
    {
        inner = stream;
        key = seed ^ -559030707;
    }

    public Stream InnerStream()
    {
        return inner;
    }

    public override bool CanReadStream()
    {
        return InnerStream().CanRead;
    }

    public override bool CanRead()
    {
        return InnerStream().CanSeek;
    }

    public override bool CanWrite()
    {
        return InnerStream().CanWrite;
    }

    public override void Flush()
    {
        InnerStream().Flush();
    }

    public override long GetLength()
    {
        return InnerStream().Length;
    }

    public override long GetPosition()
    {
        return InnerStream().Position;
    }

    public override void SetLength2(long position)
    {
        InnerStream().Position = position;
    }

    /// <summary>
    /// Only the low 8 bits of the key and the position reach the mask, so the pattern repeats every
    /// 256 bytes. If the key's low byte were 0x5A, position 0x103 would give the mask 0x5A ^ 0x03 =
    /// 0x59.
    /// </summary>
    private byte XorByte(byte value, uint position)
    {
        var mask = (byte) (key ^ position);
        return (byte) (value ^ mask);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        // The position is read before writing, so each byte is keyed to where it will land.
        // Encoding goes into a separate array and leaves the caller's buffer unchanged.
        var start = (uint) GetPosition();
        var output = new byte[count];
        for (uint i = 0; i < count; i++) output[i] = XorByte(buffer[i + offset], start + i);
        InnerStream().Write(output, 0, count);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        // The position is captured before the read so decoding uses the offsets Write used, and
        // only the bytes actually read are decoded in place.
        var position = (uint) GetPosition();
        var read = InnerStream().Read(buffer, offset, count);
        var end = offset + read;
        for (var i = offset; i < end; i++) buffer[i] = XorByte(buffer[i], position++);
        return read;
    }

    public override long Seek2(long offset, int origin)
    {
        SeekOrigin seekOrigin;
        switch (origin)
        {
            case 0:
                seekOrigin = SeekOrigin.Begin;
                break;

            case 1:
                seekOrigin = SeekOrigin.Current;
                break;

            case 2:
                seekOrigin = SeekOrigin.End;
                break;

            default: throw new ArgumentException();
        }

        return InnerStream().Seek(offset, seekOrigin);
    }

    public override void Truncate(long length)
    {
        InnerStream().SetLength(length);
    }
}
