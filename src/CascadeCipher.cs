/*
 * Builds a five-stage chain of symmetric ciphers from a password and salt and runs data through
 * it. It also offers little-endian integer helpers and length helpers that subclasses can use to
 * frame data. Both constructors end in the byte-salt one, which fills each stage's key and IV from
 * one FallbackDeriveBytes object. ApplyCascade alternates encryption and decryption across the
 * stages. It undoes that by walking the stages backward with the opposite direction at each step,
 * so an instance built from the same password and salt reverses its own output.
 */
using System.Security.Cryptography;

using System.Text;


internal abstract class CascadeCipher
{
    /// <summary>
    /// Holds exactly five stages, filled by the constructor and indexed 0 to 4; the decrypt loop in
    /// ApplyCascade starts at a hard-coded index 4, so it depends on this length.
    /// </summary>
    private readonly SymmetricAlgorithm[] algorithms;

    /// <summary>
    /// The long salt becomes 8 little-endian bytes, so a salt of 1 yields 01 00 00 00 00 00 00 00.
    /// </summary>
    public CascadeCipher(byte[] password, long salt) : this(password, LongToBytes(salt))
    {
    }

    public CascadeCipher(byte[] password, byte[] salt)
    {
        // All stage keys and IVs are requested from this one object in a fixed order (stage 0 key,
        // stage 0 IV, stage 1 key and so on), so the encrypting and decrypting sides must make
        // identical requests to get matching stages.
        FallbackDeriveBytes deriveBytes = new FallbackDeriveBytes(password, salt, 1);
        SymmetricAlgorithm[] array = new SymmetricAlgorithm[5];
        for (int i = 0; i < 5; i++)
        {
            // Each stage is a MultiCipher that wraps a single DefaultCipher.
            MultiCipher cipher = new MultiCipher(new SymmetricAlgorithm[]
            {
                new DefaultCipher()
            });
            // The key length in bytes is KeySize bits divided by 8, and the IV length is the block
            // size in bits divided by 8; the key is always requested before the IV.
            cipher.Key = deriveBytes.GetBytes(cipher.KeySize / 8);
            cipher.IV = deriveBytes.GetBytes(cipher.GetCipherBlockSize() / 8);
            array[i] = cipher;
        }
        this.algorithms = array;
    }

    /// <summary>
    /// Rounds up to the next multiple of 4: 5 gives 8, 8 gives 8 and 0 gives 0.
    /// </summary>
    protected static int AlignTo4(int length)
    {
        return (length + 3) / 4 * 4;
    }

    /// <summary>
    /// Adds 4 and then rounds up to a multiple of 4: 5 gives 12, 8 gives 12 and 0 gives 4, so for
    /// non-negative input the result is at least 4 larger than the input.
    /// </summary>
    public static int GetPaddedLength(int length)
    {
        return (length + 4 + 3) / 4 * 4;
    }

    protected static byte[] LongToBytes(long value)
    {
        byte[] array = new byte[8];
        WriteInt64LittleEndian(value, array, 0);
        return array;
    }

    /// <summary>
    /// Writes the lowest byte first, so 0x0102 becomes 02 01 00 00 00 00 00 00; the buffer needs 8
    /// bytes from offset.
    /// </summary>
    protected static void WriteInt64LittleEndian(long value, byte[] buffer, int offset)
    {
        buffer[offset] = (byte)value;
        buffer[offset + 1] = (byte)(value >> 8);
        buffer[offset + 2] = (byte)(value >> 16);
        buffer[offset + 3] = (byte)(value >> 24);
        buffer[offset + 4] = (byte)(value >> 32);
        buffer[offset + 5] = (byte)(value >> 40);
        buffer[offset + 6] = (byte)(value >> 48);
        buffer[offset + 7] = (byte)(value >> 56);
    }

    /// <summary>
    /// Assembles four bytes with the lowest first; the top byte lands in the sign bit, so bytes 00
    /// 00 00 80 read as int.MinValue.
    /// </summary>
    protected static int ReadInt32LittleEndian(byte[] buffer, int offset)
    {
        return (int)buffer[offset] | (int)buffer[offset + 1] << 8 | (int)buffer[offset + 2] << 16 | (int)buffer[offset + 3] << 24;
    }

    protected static void WriteInt32LittleEndian(int value, byte[] buffer, int offset)
    {
        buffer[offset] = (byte)value;
        buffer[offset + 1] = (byte)(value >> 8);
        buffer[offset + 2] = (byte)(value >> 16);
        buffer[offset + 3] = (byte)(value >> 24);
    }

    /// <summary>
    /// In the forward direction, stage 0 encrypts, stage 1 decrypts and so on, giving E, D, E, D,
    /// E. The reverse direction walks stages 4 down to 0 starting with decrypt, giving D, E, D, E,
    /// D, which undoes each step in the opposite order. Each step passes the whole buffer to
    /// TransformFinalBlock and disposes its transform.
    /// </summary>
    protected byte[] ApplyCascade(byte[] data, bool encrypt)
    {
        if (encrypt)
        {
            foreach (SymmetricAlgorithm symmetricAlgorithm in this.algorithms)
            {
                if (encrypt)
                {
                    ICryptoTransform cryptoTransform = symmetricAlgorithm.CreateEncryptor();
                    try
                    {
                        data = cryptoTransform.TransformFinalBlock(data, 0, data.Length);
                    }
                    finally
                    {
                        if (cryptoTransform != null)
                        {
                            cryptoTransform.Dispose();
                        }
                    }
                }
                else
                {
                    ICryptoTransform cryptoTransform2 = symmetricAlgorithm.CreateDecryptor();
                    try
                    {
                        data = cryptoTransform2.TransformFinalBlock(data, 0, data.Length);
                    }
                    finally
                    {
                        if (cryptoTransform2 != null)
                        {
                            cryptoTransform2.Dispose();
                        }
                    }
                }
                // This flip drives the alternation; from the second stage on, the inner branch
                // reads the flipped flag rather than the caller's direction.
                encrypt = !encrypt;
            }
        }
        else
        {
            // Starting at the last stage with encrypt false makes stage 4's decrypt undo the final
            // encrypt of the forward pass.
            for (int j = 4; j >= 0; j--)
            {
                SymmetricAlgorithm symmetricAlgorithm2 = this.algorithms[j];
                if (encrypt)
                {
                    ICryptoTransform cryptoTransform3 = symmetricAlgorithm2.CreateEncryptor();
                    try
                    {
                        data = cryptoTransform3.TransformFinalBlock(data, 0, data.Length);
                    }
                    finally
                    {
                        if (cryptoTransform3 != null)
                        {
                            cryptoTransform3.Dispose();
                        }
                    }
                }
                else
                {
                    ICryptoTransform cryptoTransform4 = symmetricAlgorithm2.CreateDecryptor();
                    try
                    {
                        data = cryptoTransform4.TransformFinalBlock(data, 0, data.Length);
                    }
                    finally
                    {
                        if (cryptoTransform4 != null)
                        {
                            cryptoTransform4.Dispose();
                        }
                    }
                }
                encrypt = !encrypt;
            }
        }
        return data;
    }
}
