/*
 * Derives key bytes from a password and a salt in the PBKDF2 layout, using HmacCore keyed with the
 * password. GetBytes fills one hash-sized block for each 32-bit counter value and trims the total
 * to the requested length.
 */
using System;
using System.Security.Cryptography;

internal sealed class PasswordKeyDeriver : DeriveBytes
{
    public PasswordKeyDeriver(byte[] password, byte[] salt, int iterations)
    {
        if (password == null)
        {
            throw new ArgumentNullException("password");
        }
        if (salt == null)
        {
            throw new ArgumentNullException("salt");
        }
        if (iterations < 1)
        {
            throw new ArgumentException("Value must be positive.");
        }
        // The copies keep later changes to the caller's arrays out of the derivation.
        this.password = (byte[])password.Clone();
        this.salt = (byte[])salt.Clone();
        this.iterations = iterations;
        this.block = new byte[this.hmac.GetHashSize()];
    }

    private void ComputeBlock(byte[] salt, int iterations, byte[] counter, byte[] output, int outputOffset)
    {
        if (salt != null)
        {
            this.hmac.HashCore(salt, 0, salt.Length);
        }
        this.hmac.HashCore(counter, 0, counter.Length);
        this.hmac.HashFinal(this.block, 0);
        Buffer.BlockCopy(this.block, 0, output, outputOffset, this.block.Length);
        // Each further round hashes the previous round's result and XORs it into the output block.
        for (int i = 1; i < iterations; i++)
        {
            this.hmac.HashCore(this.block, 0, this.block.Length);
            this.hmac.HashFinal(this.block, 0);
            for (int j = 0; j < this.block.Length; j++)
            {
                output[outputOffset + j] ^= this.block[j];
            }
        }
    }

    public override byte[] GetBytes(int bytesNeeded)
    {
        int hashSize = this.hmac.GetHashSize();
        // Rounds up. With a 20-byte hash, 50 bytes need (50 + 19) / 20 = 3 blocks, which is 60
        // bytes, trimmed to 50 below; 0 bytes need no block.
        int blockCount = (bytesNeeded + hashSize - 1) / hashSize;
        byte[] counter = new byte[4];
        byte[] result = new byte[blockCount * hashSize];
        int offset = 0;
        // The counter restarts at 1 on every call, so repeated calls return the same leading
        // bytes.
        this.hmac.Initialize(this.password);
        for (int i = 1; i <= blockCount; i++)
        {
            int index = 3;
            // Big-endian increment with carry: 00 00 00 FF becomes 00 00 01 00.
            while (++counter[index] == 0)
            {
                index--;
            }
            this.ComputeBlock(this.salt, this.iterations, counter, result, offset);
            offset += hashSize;
        }
        if (bytesNeeded < result.Length)
        {
            byte[] trimmed = new byte[bytesNeeded];
            Buffer.BlockCopy(result, 0, trimmed, 0, bytesNeeded);
            result = trimmed;
        }
        return result;
    }

    public override void Reset()
    {
        throw new NotSupportedException();
    }

    private byte[] password;

    private byte[] salt;

    private int iterations;

    private readonly HmacCore hmac = new HmacCore();

    private readonly byte[] block;
}
