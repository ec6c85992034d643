using System.IO;

/// <summary>
/// Decoder of the obfuscator's encrypted resource that ResourceStore reads. That runtime is not in
/// these sources and no decoder is written here: the stream is handed back as given, undecoded.
/// </summary>
internal static class StreamDecryptor
{
    public static Stream DecryptStream(Stream stream, byte[] key, string name)
    {
        return stream;
    }
}
