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
        /// Writes the decompressed bytes of a GZip file to the target file.
        /// </summary>
        public static void Decompress(string sourceFile, string targetFile)
        {
            File.WriteAllBytes(targetFile, Decompress(File.ReadAllBytes(sourceFile)));
        }

        /// <summary>
        /// Writes the GZip-compressed bytes of the source file to the target file.
        /// </summary>
        public static void Compress(string sourceFile, string targetFile)
        {
            using (FileStream input = File.OpenRead(sourceFile))
            using (FileStream output = File.Create(targetFile))
            using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
            {
                input.CopyTo(zip);
            }
        }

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
