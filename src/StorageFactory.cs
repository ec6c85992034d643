/*
 * Chooses a byte storage backend, preferring a FileStorage that survives a write, read and clear
 * round trip, and otherwise falling back to an in-memory ByteBuffer. Any exception while building
 * or testing the file store, other than a thread abort or interrupt, also leads to the fallback.
 */
using System;
using System.Threading;

internal static class StorageFactory
{
    public static ByteStorageBase CreateStorage()
    {
        // A null result means the file store failed, so ?? picks ByteBuffer instead.
        return TryCreateFileStorage() ?? new ByteBuffer();
    }

    private static ByteStorageBase TryCreateFileStorage()
    {
        try
        {
            FileStorage storage = new FileStorage();
            if (!PassesSelfTest(storage))
            {
                // A failed store is never returned, so it is disposed here.
                storage.Dispose();
                return null;
            }
            return storage;
        }
        catch (Exception ex) when (!IsThreadTermination(ex))
        {
            return null;
        }
    }

    private static bool IsThreadTermination(Exception ex)
    {
        return ex is ThreadAbortException || ex is ThreadInterruptedException;
    }

    private static bool PassesSelfTest(ByteStorageBase storage)
    {
        // The samples cover the lowest, a middle and the highest byte value.
        byte[] sample = new byte[] { 0, 130, 255 };
        for (int index = 0; index < sample.Length; index++)
        {
            byte value = sample[index];
            storage.WriteAt(index, ref value);
        }
        // Writing at indexes 0 to 2 should leave the length at exactly 3.
        if (storage.GetLength() != sample.Length)
        {
            return false;
        }
        for (int index = 0; index < sample.Length; index++)
        {
            byte read;
            storage.ReadAt(index, out read);
            if (read != sample[index])
            {
                return false;
            }
        }
        // The store must be empty after the test, since the caller then uses it as fresh storage.
        storage.Clear();
        if (storage.GetLength() != 0)
        {
            return false;
        }
        return true;
    }
}
