/*
 * Provides helpers for checking a signature, deriving a byte transform from a list of values, and
 * decoding Ascii85 text, plus a module attribute and a small int wrapper. SignatureVerifier builds
 * its key lazily on the first Verify call, under a lock. It then compares the given signature with
 * bytes that hf.bat computes from the data and a salt. Before any key work, ContainsNull walks
 * nested enumerables so that a null at any depth triggers the null policy the caller chose.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;

internal static class SignatureVerifier
{
    /// <summary>
    /// Created once by EnsureInitialized and reused by every later Verify call.
    /// </summary>
    private static ft signer;
    private static bool initialized;
    private static readonly dl PublicExponent = dl.akd(65537ul);
    private static readonly byte[] Modulus = GetModulus();
    private static readonly object SyncRoot = new object();

    /// <summary>
    /// The flag is checked before and after taking the lock, so concurrent first callers build the
    /// key only once. initialized is set only after signer is assigned.
    /// </summary>
    private static void EnsureInitialized()
    {
        if (initialized)
        {
            return;
        }
        lock (SyncRoot)
        {
            if (initialized)
            {
                return;
            }
            dl modulus = new dl(1, Modulus);
            cs key = new cs(false, modulus, PublicExponent);
            signer = new ft(true, key, false);
            initialized = true;
        }
    }

    private static byte[] GetModulus()
    {
        return new byte[] { 0x00 /* PUBLIC_KEY_MODULUS_PLACEHOLDER */ };
    }

    /// <summary>
    /// Returns false for a null signature. nullHandling decides what happens when data holds a null
    /// at any depth: 0 returns false, 1 throws ArgumentNullException, 2 throws
    /// NullReferenceException, and any other value throws ArgumentOutOfRangeException.
    /// </summary>
    public static bool Verify(object data, byte[] signature, ulong salt, int nullHandling)
    {
        if (signature == null)
        {
            return false;
        }
        if (ContainsNull(data))
        {
            switch (nullHandling)
            {
                case 1:
                    throw new ArgumentNullException(ay.va(521893523));
                case 2:
                    throw new NullReferenceException(ay.va(521893523));
                case 0:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException(ay.va(521893519));
            }
        }
        EnsureInitialized();
        byte[] expected = hf.bat(data, salt, signer, (RandomNumberGenerator)null);
        return BytesEqual(signature, expected);
    }

    /// <summary>
    /// A length mismatch returns false at once; otherwise the bytes are compared in order and the
    /// first difference returns false.
    /// </summary>
    private static bool BytesEqual(byte[] left, byte[] right)
    {
        if (left.Length != right.Length)
        {
            return false;
        }
        for (int i = 0; i < left.Length; i++)
        {
            if (left[i] != right[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Serializes each value with hf.bat in array order and concatenates the bytes into key
    /// material, so reordering values changes the result. The seed is cast to long for hk, which
    /// turns values above long.MaxValue negative.
    /// </summary>
    public static byte[] Transform(object[] values, byte[] data, ulong seed)
    {
        if (values == null)
        {
            throw new ArgumentNullException(ay.va(521893558));
        }
        if (data == null)
        {
            throw new ArgumentNullException(ay.va(521893537));
        }
        byte[] keyMaterial;
        using (MemoryStream stream = new MemoryStream())
        {
            foreach (object value in values)
            {
                byte[] bytes = hf.bat(value);
                stream.Write(bytes, 0, bytes.Length);
            }
            keyMaterial = stream.ToArray();
        }
        hk cipher = new hk(keyMaterial, (long)seed);
        return cipher.bbo(data);
    }

    /// <summary>
    /// Strings are treated as leaves, so they are not walked char by char. Any other IEnumerable is
    /// searched recursively, so an array holding a list with a null inside reports true.
    /// </summary>
    internal static bool ContainsNull(object value)
    {
        if (value == null)
        {
            return true;
        }
        if (!(value is string))
        {
            IEnumerable items = value as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    if (ContainsNull(item))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}

internal static class Ascii85
{
    /// <summary>
    /// Place values 85^4, 85^3, 85^2, 85 and 1 for the five digits of a group, most significant
    /// first.
    /// </summary>
    private static readonly uint[] Powers = new uint[] { 52200625u, 614125u, 7225u, 85u, 1u };

    /// <summary>
    /// Each group of five characters from '!' to 'u' encodes four bytes, big-endian, and a 'z' at a
    /// group boundary stands for four zero bytes. A final partial group of n characters (2 to 4)
    /// yields n-1 bytes. A lone trailing character, a character outside the range, or a group above
    /// 32 bits throws.
    /// </summary>
    public static byte[] Decode(string text)
    {
        if (text == null)
        {
            throw new Exception();
        }
        // The initial capacity is only an estimate of the decoded size; the stream grows as
        // needed.
        using (MemoryStream stream = new MemoryStream(text.Length * 4 / 5))
        {
            int count = 0;
            uint tuple = 0u;
            foreach (char c in text)
            {
                if (c == 'z' && count == 0)
                {
                    WriteTuple(stream, tuple, 0);
                }
                else
                {
                    if (c < '!' || c > 'u')
                    {
                        throw new Exception();
                    }
                    tuple = checked(tuple + (uint)(Powers[count] * (long)(c - '!')));
                    count++;
                    if (count == 5)
                    {
                        WriteTuple(stream, tuple, 0);
                        count = 0;
                        tuple = 0u;
                    }
                }
            }
            if (count == 1)
            {
                throw new Exception();
            }
            if (count > 1)
            {
                for (int i = count; i < 5; i++)
                {
                    tuple = checked(tuple + 84u * Powers[i]);
                }
                // The missing digits are filled with 84, the highest digit. For example, three
                // leftover characters get two filler digits and padding 2, so WriteTuple emits
                // only the top two bytes.
                WriteTuple(stream, tuple, 5 - count);
            }
            return stream.ToArray();
        }
    }

    /// <summary>
    /// padding is the number of low-order bytes to drop: 0 writes all four, and 3 writes only the
    /// top byte.
    /// </summary>
    private static void WriteTuple(Stream stream, uint tuple, int padding)
    {
        stream.WriteByte((byte)(tuple >> 24));
        if (padding == 3)
        {
            return;
        }
        stream.WriteByte((byte)(tuple >> 16));
        if (padding == 2)
        {
            return;
        }
        stream.WriteByte((byte)(tuple >> 8));
        if (padding == 1)
        {
            return;
        }
        stream.WriteByte((byte)tuple);
    }
}

/// <summary>
/// Carries one integer at module level; AttributeUsage allows at most one per module.
/// </summary>
[AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[hd]
internal sealed class ModuleKeyAttribute : Attribute
{
    public readonly int Value;

    public ModuleKeyAttribute(int value)
    {
        Value = value;
    }
}

/// <summary>
/// Immutable wrapper around a single int.
/// </summary>
[bi]
internal struct Token
{
    public readonly int Value;

    public Token(int value)
    {
        Value = value;
    }
}
