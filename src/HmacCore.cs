/*
 * Computes a keyed hash in the HMAC layout on top of a HashEngine. Initialize builds the inner and
 * outer key pads and keeps the engine states after each pad as innerState and outerState. HashCore
 * then feeds message bytes. HashFinal finishes the inner hash, runs it through the outer state and
 * writes the result. Initialize must come before the first HashCore. HashFinal ends by handing
 * innerState back to the engine, so one Initialize can serve several messages.
 */
using System;

internal sealed class HmacCore
{
    public HmacCore()
    {
        this.hashSize = this.digest.jrz();
        this.blockSize = this.digest.mmm();
        this.inputPad = new byte[this.blockSize];
        this.outputBuffer = new byte[this.blockSize + this.hashSize];
    }

    public void Initialize(byte[] key)
    {
        this.digest.mmo();
        int length = key.Length;
        // A key longer than one block is hashed first, and its digest, hashSize bytes long, takes
        // the key's place.
        if (length > this.blockSize)
        {
            this.digest.jry(key, 0, length);
            this.digest.mmp(this.inputPad, 0);
            length = this.hashSize;
        }
        else
        {
            Array.Copy(key, 0, this.inputPad, 0, length);
        }
        // Zero-fills the pad after the key bytes so the block is always full length; this also
        // wipes bytes left over from an earlier key.
        Array.Clear(this.inputPad, length, this.blockSize - length);
        Array.Copy(this.inputPad, 0, this.outputBuffer, 0, this.blockSize);
        // 54 and 92 are the HMAC inner and outer pad bytes; the first block of outputBuffer now
        // holds the outer-padded key.
        HmacCore.XorPad(this.inputPad, this.blockSize, 54);
        HmacCore.XorPad(this.outputBuffer, this.blockSize, 92);
        this.outerState = this.digest.mmn();
        this.outerState.jry(this.outputBuffer, 0, this.blockSize);
        this.digest.jry(this.inputPad, 0, this.inputPad.Length);
        this.innerState = this.digest.mmn();
    }

    public int GetHashSize()
    {
        return this.hashSize;
    }

    public void HashCore(byte[] data, int offset, int count)
    {
        this.digest.jry(data, offset, count);
    }

    public int HashFinal(byte[] output, int outOffset)
    {
        this.digest.mmp(this.outputBuffer, this.blockSize);
        this.digest.jrz(this.outerState);
        this.digest.jry(this.outputBuffer, this.blockSize, this.digest.jrz());
        int result = this.digest.mmp(output, outOffset);
        // Wipes the inner hash from the tail of outputBuffer.
        Array.Clear(this.outputBuffer, this.blockSize, this.hashSize);
        this.digest.jrz(this.innerState);
        return result;
    }

    private static void XorPad(byte[] buffer, int count, byte value)
    {
        for (int i = 0; i < count; i++)
        {
            buffer[i] ^= value;
        }
    }

    private readonly int hashSize;

    private readonly int blockSize;

    private readonly HashEngine digest = new HashEngine();

    private HashEngine innerState;

    private HashEngine outerState;

    private readonly byte[] inputPad;

    private readonly byte[] outputBuffer;
}
