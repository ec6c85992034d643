using System.IO;
using System.IO.Compression;

namespace Weighing
{
    /// <summary>
    /// GZip helper of the upload classes: pictures and videos are stored gzip-compressed.
    /// </summary>
    public static class GZipUtils
    {
        /// <summary>
        /// Returns the decompressed bytes of GZip data.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            using (MemoryStream input = new MemoryStream(data))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
