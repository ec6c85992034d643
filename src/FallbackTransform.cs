/*
 * Wraps a block transform that is chosen on first use and forwards ProcessBlock to it, with block
 * sizes fixed at construction from the primary handler's key size. When skipPreferred is false and
 * CipherTransform.Create returns a transform, that transform is marked as fallback-capable. If it
 * then throws, the slot is swapped under a lock for a DefaultTransform and the block is retried
 * once. Initialization and the swap share syncRoot, while ProcessBlock reads the slot without
 * locking.
 */
using System;
using System.Security.Cryptography;

internal sealed class FallbackTransform : IHashTransform, IDisposable
{
    private readonly HandlerSet handlerSet;

    private readonly bool forEncryption;

    private readonly bool skipPreferred;

    private readonly int inputSize;

    private readonly int outputSize;

    /// <summary>
    /// The slot is replaced as a whole object and never changed in place, so a reader holding a
    /// snapshot sees a flag and a transform that belong together.
    /// </summary>
    private FallbackTransform.TransformSlot slot;

    private bool initialized;

    private readonly object syncRoot = new object();

    public FallbackTransform(bool forEncryption, HandlerSet handlerSet, bool skipPreferred = false)
    {
        this.forEncryption = forEncryption;
        this.handlerSet = handlerSet;
        this.skipPreferred = skipPreferred;
        this.skipPreferred = true;
        int keyBits = handlerSet.GetPrimary().GetKeySize();
        this.inputSize = FallbackTransform.GetInputSizeFromBits(keyBits, forEncryption);
        this.outputSize = FallbackTransform.GetOutputSizeFromBits(keyBits, forEncryption);
    }

    public bool IsForEncryption()
    {
        return this.forEncryption;
    }

    public int GetInputSize()
    {
        return this.inputSize;
    }

    public int GetOutputSize()
    {
        return this.outputSize;
    }

    /// <summary>
    /// Example with a 2048-bit key: encryption takes (2048-1)/8 = 255 input bytes and
    /// GetOutputSizeFromBits gives (2048+7)/8 = 256; decryption is the reverse. The +7 rounds a
    /// partial byte up.
    /// </summary>
    private static int GetInputSizeFromBits(int keyBits, bool forEncryption)
    {
        if (!forEncryption)
        {
            return (keyBits + 7) / 8;
        }
        return (keyBits - 1) / 8;
    }

    private static int GetOutputSizeFromBits(int keyBits, bool forEncryption)
    {
        if (!forEncryption)
        {
            return (keyBits - 1) / 8;
        }
        return (keyBits + 7) / 8;
    }

    public int ProcessBlock(byte[] input, int inOff, int length, byte[] output, int outOff, RandomNumberGenerator random)
    {
        this.EnsureInitialized();
        // The slot is read once so the catch filter tests the transform that actually ran, even if
        // another thread swaps the slot in the meantime.
        FallbackTransform.TransformSlot current = this.slot;
        try
        {
            return current.transform.ProcessBlock(input, inOff, length, output, outOff, random);
        }
        catch when (current.isFallback)
        {
            // Only failures from a fallback-capable transform reach this point; errors from the
            // default transform go to the caller. The retry happens once, and a second failure
            // also goes to the caller.
            this.Fixup();
            current = this.slot;
            return current.transform.ProcessBlock(input, inOff, length, output, outOff, random);
        }
    }

    private void Fixup()
    {
        lock (this.syncRoot)
        {
            FallbackTransform.TransformSlot current = this.slot;
            // Another thread may already have swapped in the default; returning here keeps that
            // transform from being disposed and replaced a second time.
            if (!current.isFallback)
            {
                return;
            }
            try
            {
                // Errors while disposing the failed transform are ignored so the switch to the
                // default still happens.
                IDisposable disposable = current.transform as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            catch
            {
            }
            IHashTransform transform = this.CreateDefault(this.forEncryption, this.handlerSet);
            if (transform == null)
            {
                throw new InvalidOperationException();
            }
            this.slot = new FallbackTransform.TransformSlot
            {
                isFallback = false,
                transform = transform
            };
        }
    }

    private void EnsureInitialized()
    {
        if (this.initialized)
        {
            return;
        }
        // The unlocked test skips the lock once setup is done. The locked re-test stops two first
        // callers from both building a transform.
        lock (this.syncRoot)
        {
            if (this.initialized)
            {
                return;
            }
            IHashTransform transform;
            if (!this.skipPreferred && (transform = this.CreatePreferred(this.forEncryption, this.handlerSet)) != null)
            {
                this.slot = new FallbackTransform.TransformSlot
                {
                    isFallback = true,
                    transform = transform
                };
            }
            else
            {
                transform = this.CreateDefault(this.forEncryption, this.handlerSet);
                if (transform == null)
                {
                    throw new InvalidOperationException();
                }
                this.slot = new FallbackTransform.TransformSlot
                {
                    isFallback = false,
                    transform = transform
                };
            }
            // This is set only after slot is assigned. If creating the transform throws, it stays
            // false and the next call tries again.
            this.initialized = true;
        }
    }

    private IHashTransform CreateDefault(bool forEncryption, HandlerSet handlerSet)
    {
        return new DefaultTransform(forEncryption, handlerSet);
    }

    private IHashTransform CreatePreferred(bool forEncryption, HandlerSet handlerSet)
    {
        return CipherTransform.Create(forEncryption, handlerSet);
    }

    public void Dispose()
    {
        // The null-conditional covers Dispose before first use, when slot is still null.
        IDisposable disposable = this.slot?.transform as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
            this.slot = null;
        }
    }

    private sealed class TransformSlot
    {
        public bool isFallback;

        public IHashTransform transform;
    }
}
