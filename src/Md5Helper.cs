/*
 * Computes MD5 digests of a file, a byte array, a string or a stream, either as raw bytes or as a
 * lowercase hex string. Each Hash method wraps its Compute method and passes the result to
 * ConvertByteToHexStr. A Compute method returns null for input it cannot use, and
 * ConvertByteToHexStr turns that null into an empty string, so callers get "" rather than an
 * exception.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

public sealed class Md5Helper
{
    public static string HashFile(string fullPath)
    {
        return ConvertByteToHexStr(ComputeFileHash(fullPath));
    }

    /// <summary>
    /// A blank path or a missing file gives null; the file is opened read-only and closed once
    /// hashing ends.
    /// </summary>
    public static byte[] ComputeFileHash(string fullPath)
    {
        byte[] bytes = null;
        if (!string.IsNullOrWhiteSpace(fullPath) && File.Exists(fullPath))
        {
            MD5 mD = MD5.Create();
            using (FileStream stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
            {
                bytes = mD.ComputeHash(stream);
            }
        }
        return bytes;
    }

    /// <summary>
    /// Unlike the other members, this one is an instance method, so it needs a Md5Helper object.
    /// </summary>
    public string HashBytes(byte[] byarr)
    {
        return ConvertByteToHexStr(ComputeBytesHash(byarr));
    }

    public static byte[] ComputeBytesHash(byte[] bytes)
    {
        byte[] result = null;
        // A null or empty array gives null, not the digest of zero bytes, so HashBytes returns ""
        // for both.
        if (bytes != null && bytes.Length != 0)
        {
            result = MD5.Create().ComputeHash(bytes);
        }
        return result;
    }

    public static string HashString(string str, Encoding encoding)
    {
        return ConvertByteToHexStr(ComputeStringHash(str, encoding));
    }

    public static byte[] ComputeStringHash(string str, Encoding encoding)
    {
        byte[] result = null;
        if (str != null)
        {
            if (encoding == null)
            {
                // With no encoding given, Encoding.Default decides the bytes, so the same text can
                // hash differently under another encoding.
                encoding = Encoding.Default;
            }
            result = MD5.Create().ComputeHash(encoding.GetBytes(str));
        }
        return result;
    }

    public static string HashStream(Stream stream)
    {
        return ConvertByteToHexStr(ComputeStreamHash(stream));
    }

    public static byte[] ComputeStreamHash(Stream stream)
    {
        byte[] result = null;
        if (stream != null)
        {
            // Hashes from the stream's current position to its end; the stream is not closed here.
            result = MD5.Create().ComputeHash(stream);
        }
        return result;
    }

    public static string GetHash16(string md5Lower32)
    {
        string result = null;
        // Only a 32-character input is cut; Substring(8, 16) keeps characters 8 through 23, and
        // any other length returns null.
        if (md5Lower32 != null && md5Lower32.Length == 32)
        {
            result = md5Lower32.Substring(8, 16);
        }
        return result;
    }

    private static string ConvertByteToHexStr(byte[] data)
    {
        StringBuilder stringBuilder = new StringBuilder();
        if (data != null)
        {
            foreach (byte b in data)
            {
                // "x2" writes two lowercase hex digits per byte, so 10 becomes "0a" and a 16-byte
                // digest becomes 32 characters.
                stringBuilder.Append(b.ToString("x2"));
            }
        }
        return stringBuilder.ToString();
    }
}
