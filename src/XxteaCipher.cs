using System;

internal static class XxteaCipher
{
    /// <summary>
    /// Added to the running sum once per round.
    /// </summary>
    private const uint Delta = 2654435769u;

    private static uint Mix(uint sum, uint y, uint z, int p, uint e, uint[] key)
    {
        return ((z >> 5) ^ (y << 2)) + ((y >> 3) ^ (z << 4)) ^ (sum ^ y) + (key[(p & 3) ^ e] ^ z);
    }

    /// <summary>
    /// Encrypts length bytes of data in place, starting at offset.
    /// </summary>
    public static void Encrypt(byte[] data, int offset, int length, byte[] key)
    {
        if (data == null || data.Length == 0)
        {
            return;
        }
        // Needs at least two 32-bit words, a length that is a multiple of 4 and a range inside
        // data.
        if (offset + length > data.Length || length % 4 != 0 || length < 8)
        {
            throw new ArgumentException(StringResources.gwx(1031702158));
        }
        // The key is read as little-endian words into four slots; key bytes beyond a multiple of 4
        // are dropped and unfilled slots stay zero.
        if (key == null || key.Length > 16)
        {
            throw new ArgumentNullException(StringResources.gwx(1031701883));
        }
        uint[] words = new uint[length / 4];
        ToUInt32Array(data, offset, length, words, 0);
        uint[] keyWords = new uint[4];
        ToUInt32Array(key, 0, key.Length, keyWords, 0);
        EncryptWords(words, keyWords);
        ToByteArray(words, 0, words.Length, data, offset);
    }

    private static void EncryptWords(uint[] v, uint[] key)
    {
        int last = v.Length - 1;
        if (last < 1)
        {
            return;
        }
        uint z = v[last];
        uint sum = 0u;
        uint y;
        // Round count falls as the block grows, for example 2 words gives 6 + 26 = 32 rounds and
        // 52 words gives 7.
        int rounds = 6 + 52 / (last + 1);
        while (0 < rounds--)
        {
            sum += Delta;
            // e and p together pick one of the four key words for each step.
            uint e = (sum >> 2) & 3u;
            int p;
            for (p = 0; p < last; p++)
            {
                y = v[p + 1];
                v[p] += Mix(sum, y, z, p, e, key);
                z = v[p];
            }
            // The last word wraps around and mixes with the first word.
            y = v[0];
            v[last] += Mix(sum, y, z, p, e, key);
            z = v[last];
        }
    }

    private static uint[] ToUInt32Array(byte[] source, int offset, int length, uint[] target, int targetOffset)
    {
        if (offset + length > source.Length)
        {
            throw new ArgumentException();
        }
        int count = length / 4;
        if (targetOffset + count > target.Length)
        {
            throw new ArgumentException();
        }
        int end = offset + length;
        for (int i = offset; i < end; i += 4)
        {
            // Little-endian, so bytes 01 02 03 04 give 0x04030201.
            target[targetOffset + (i - offset) / 4] = source[i]
                | (uint)source[i + 1] << 8
                | (uint)source[i + 2] << 16
                | (uint)source[i + 3] << 24;
        }
        return target;
    }

    private static void ToByteArray(uint[] source, int offset, int count, byte[] target, int targetOffset)
    {
        if (offset + count > source.Length)
        {
            throw new ArgumentException();
        }
        int byteCount = count * 4;
        if (targetOffset + byteCount > target.Length)
        {
            throw new ArgumentException();
        }
        int end = targetOffset + byteCount;
        for (int i = targetOffset; i < end; i += 4)
        {
            uint word = source[(i - targetOffset) / 4 + offset];
            target[i] = (byte)word;
            target[i + 1] = (byte)(word >> 8);
            target[i + 2] = (byte)(word >> 16);
            target[i + 3] = (byte)(word >> 24);
        }
    }
}
