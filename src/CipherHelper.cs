/*
 * Turns a value into big-endian bytes and encrypts it in fixed-size blocks. The data is padded to
 * a whole number of blocks with key-derived bytes and run through XxteaCipher.Encrypt in place.
 * Each block is then passed to the transform, which writes GetOutputSize bytes per block. The
 * object/ulong overload converts both data and key with the same byte helpers before calling the
 * byte-array overload.
 */
using System;
using System.Security.Cryptography;

internal static class CipherHelper {
    public static byte[] Encrypt(object data, ulong key, IHashTransform transform, RandomNumberGenerator random) {
        return CipherHelper.Encrypt(CipherHelper.ToBytes(data), CipherHelper.UInt64ToBytes(key), transform, random);
    }
    /// <summary>
    /// Empty input throws ArgumentException. Example with a block size of 8 and 10 data bytes:
    /// blockCount is (10+7)/8 = 2 and remainder 2 gives 200 rounds. The 8 derived bytes fill
    /// offsets 8-15, then the data overwrites offsets 0-9, leaving bytes 10-15 from the derivation.
    /// </summary>
    public static byte[] Encrypt(byte[] data, byte[] key, IHashTransform transform, RandomNumberGenerator random) {
        int blockSize;
        int length = data.Length;
        if (length == 0) {
            throw new ArgumentException();
        }
        blockSize = transform.__nf9f452ce40c021cff01bedcc();
        int blockCount = (length + (blockSize - 1)) / blockSize;
        int outputBlockSize = transform.GetOutputSize();
        byte[] sourceArray;
        int remainder = length % blockSize;
        if (remainder == 0) {
            sourceArray = new byte[length];
            Buffer.BlockCopy(data, 0, sourceArray, 0, length);
        } else {
            int rounds = CipherHelper.GetDerivationRounds(remainder);
            byte[] padding = new FallbackDeriveBytes(data, key, rounds).GetBytes(blockSize);
            // With a single block the derived bytes themselves become the buffer, and the shorter
            // data is copied over their start.
            if (blockCount == 1) {
                sourceArray = padding;
            } else {
                sourceArray = new byte[blockSize * blockCount];
                Buffer.BlockCopy(padding, 0, sourceArray, blockSize * (blockCount - 1), blockSize);
            }
            Buffer.BlockCopy(data, 0, sourceArray, 0, data.Length);
        }
        // The length is rounded down to a multiple of 4, so only whole 4-byte words go to
        // XxteaCipher.Encrypt.
        XxteaCipher.Encrypt(sourceArray, 0, sourceArray.Length / 4 * 4, key);
        // Each input block of blockSize bytes maps to one output block of GetOutputSize bytes at
        // the same index.
        byte[] output = new byte[transform.GetOutputSize() * blockCount];
        for (int i = 0; i < blockCount; i++) {
            transform.__nf9f452ce40c021cff01bedcc(sourceArray, blockSize * i, blockSize, output, outputBlockSize * i, random);
        }
        return output;
    }

    /// <summary>
    /// Remainders below 8 bytes get 200 derivation rounds; any larger remainder gets one.
    /// </summary>
    private static int GetDerivationRounds(int remainder) {
        return remainder < 8 ? 200 : 1;
    }

    /// <summary>
    /// Integers come out big-endian, a byte[] is returned as the same instance, and other arrays
    /// are flattened element by element. Null, other types, or arrays holding them throw
    /// InvalidOperationException; an empty array yields an empty result.
    /// </summary>
    public static byte[] ToBytes(object value) {
        if (value is sbyte) {
            return new byte[] { (byte) ((sbyte) value) };
        }
        if (value is byte) {
            return new byte[] { (byte) value };
        }
        if (value is int) {
            return CipherHelper.Int32ToBytes((int) value);
        }
        if (value is uint) {
            return CipherHelper.UInt32ToBytes((uint) value);
        }
        if (value is long) {
            return CipherHelper.Int64ToBytes((long) value);
        }
        if (value is ulong) {
            return CipherHelper.UInt64ToBytes((ulong) value);
        }
        byte[] buffer = value as byte[];
        if (buffer != null) {
            return buffer;
        }
        Array array = value as Array;
        if (array != null) {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            foreach (object item in array) {
                byte[] itemBytes = CipherHelper.ToBytes(item);
                stream.Write(itemBytes, 0, itemBytes.Length);
            }
            return stream.ToArray();
        }
        throw new InvalidOperationException();
    }

    /// <summary>
    /// Most significant byte first: 0x01020304 becomes {0x01, 0x02, 0x03, 0x04}.
    /// </summary>
    private static byte[] Int32ToBytes(int num) {
        byte[] buffer = new byte[4];
        buffer[0] = (byte) (num >> 0x18);
        buffer[1] = (byte) (num >> 0x10);
        buffer[2] = (byte) (num >> 8);
        buffer[3] = (byte) num;
        return buffer;
    }

    private static byte[] UInt32ToBytes(uint num) {
        byte[] buffer = new byte[4];
        buffer[0] = (byte) (num >> 0x18);
        buffer[1] = (byte) (num >> 0x10);
        buffer[2] = (byte) (num >> 8);
        buffer[3] = (byte) num;
        return buffer;
    }

    private static byte[] Int64ToBytes(long num) {
        byte[] buffer = new byte[8];
        buffer[0] = (byte) (num >> 0x38);
        buffer[1] = (byte) (num >> 0x30);
        buffer[2] = (byte) (num >> 40);
        buffer[3] = (byte) (num >> 0x20);
        buffer[4] = (byte) (num >> 0x18);
        buffer[5] = (byte) (num >> 0x10);
        buffer[6] = (byte) (num >> 8);
        buffer[7] = (byte) num;
        return buffer;
    }

    private static byte[] UInt64ToBytes(ulong num) {
        byte[] buffer = new byte[8];
        buffer[0] = (byte) (num >> 0x38);
        buffer[1] = (byte) (num >> 0x30);
        buffer[2] = (byte) (num >> 40);
        buffer[3] = (byte) (num >> 0x20);
        buffer[4] = (byte) (num >> 0x18);
        buffer[5] = (byte) (num >> 0x10);
        buffer[6] = (byte) (num >> 8);
        buffer[7] = (byte) num;
        return buffer;
    }
}
