internal sealed class FramedCodec : CascadeCipher {
    public FramedCodec(byte[] location, long length) : base(location, length) {
    }
    public byte[] ReceiveFrame(StreamBase stream, ReadOptions options) {
        byte[] header = new byte[4];
        // The 4-byte header is read first because it alone carries the payload length needed to
        // size the rest of the frame.
        ReadExactly(stream, header, 0, new System.Nullable<int>(header.Length));
        int length = CascadeCipher.ReadInt32LittleEndian(this.ApplyCascade(header, false), 0);
        if (length < 0) {
            throw new System.IO.InvalidDataException();
        }
        int paddedLength = CascadeCipher.GetPaddedLength(length);
        // Rejects padded sizes that cannot hold the header plus the declared payload, so the copy
        // below stays in bounds.
        if (paddedLength < 4 || paddedLength - 4 < length) {
            throw new System.IO.InvalidDataException();
        }
        byte[] buffer, result;
        int remaining = paddedLength - 4;
        buffer = new byte[paddedLength];
        ReadExactly(stream, buffer, 4, new System.Nullable<int>(remaining));
        // The raw header is put back at the front so the whole padded block is decoded in one
        // pass.
        System.Buffer.BlockCopy(header, 0, buffer, 0, 4);
        byte[] decoded = this.ApplyCascade(buffer, false);
        result = new byte[length];
        System.Buffer.BlockCopy(decoded, 4, result, 0, length);
        return result;
    }
    public byte[] DecodeFrame(byte[] location) {
        byte[] decoded = this.ApplyCascade(location, false);
        int length = CascadeCipher.ReadInt32LittleEndian(decoded, 0);
        // The declared length must fit in the decoded bytes after the 4-byte header.
        if (length < 0 || length > decoded.Length - 4) {
            throw new System.IO.InvalidDataException();
        }
        byte[] result = new byte[length];
        System.Buffer.BlockCopy(decoded, 4, result, 0, length);
        return result;
    }
    private static void ReadExactly(StreamBase stream, byte[] buffer, int offset, System.Nullable<int> count) {
        System.Nullable<int> requested = count;
        int remaining = requested.HasValue ? requested.GetValueOrDefault() : buffer.Length - offset;
        int read;
        // Stops early when the stream returns 0, so a short stream leaves the rest of the buffer
        // zeroed.
        while ((read = stream.Read(buffer, offset, remaining)) > 0) {
            offset += read;
            remaining -= read;
        }
    }
}
