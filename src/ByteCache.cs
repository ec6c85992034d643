/*
 * Keeps two caches of byte data. The first is a fixed array of settings.Opacity2 reusable
 * BufferSegment slots, looked up by offset and refilled by evicting the slot with the oldest
 * startedUtc. The second maps int keys to weakly held CachedBlock copies, and a small ring of
 * strong references keeps the most recently used blocks from being collected. Both caches are
 * built lazily on the first store. syncRoot guards the slots and blockLock guards the blocks.
 */
using System;
using System.Collections.Generic;

internal sealed partial class ByteCache
{
    private BufferSegment[] entries;
    private Dictionary<int, BufferSegment> entryMap;
    /// <summary>
    /// volatile so that the unlocked reads in EnsureInitialized, TryLoadEntry and TryReadBlock see
    /// the flag only after the fields set before it.
    /// </summary>
    private volatile bool initialized;
    private ColorTheme settings;
    private Dictionary<int, WeakReference> blockMap;
    private object blockLock;
    private int pruneThreshold;
    private object[] recentBlocks;
    private int recentIndex;
    private readonly object syncRoot = new object();

    public ByteCache(ColorTheme settings)
    {
        this.settings = settings;
    }

    /// <summary>
    /// Double-checked lazy setup: the second test under the lock stops two racing callers from both
    /// allocating the slots and maps.
    /// </summary>
    private void EnsureInitialized()
    {
        if (initialized)
        {
            return;
        }
        lock (syncRoot)
        {
            if (initialized)
            {
                return;
            }
            entries = new BufferSegment[settings.Opacity2];
            for (int i = 0; i < settings.Opacity2; i++)
            {
                entries[i] = new BufferSegment();
            }
            entryMap = new Dictionary<int, BufferSegment>();
            blockMap = new Dictionary<int, WeakReference>();
            blockLock = new object();
            pruneThreshold = settings.BorderWidth2;
            recentBlocks = new object[settings.Padding2];
            initialized = true;
        }
    }

    public void StoreEntry(BufferSegment segment)
    {
        EnsureInitialized();
        lock (syncRoot)
        {
            BufferSegment slot;
            // A key that is already cached only has its timestamp refreshed; its bytes are not
            // overwritten with the new segment's data.
            if (entryMap.TryGetValue(segment.offset, out slot) && slot != null)
            {
                slot.startedUtc = segment.startedUtc;
                return;
            }
            int oldestIndex = 0;
            DateTime oldest = entries[0].startedUtc;
            for (int i = 1; i < settings.Opacity2; i++)
            {
                if (entries[i].startedUtc < oldest)
                {
                    oldestIndex = i;
                    oldest = entries[i].startedUtc;
                }
            }
            slot = entries[oldestIndex];
            // A slot without data has never held an entry, so it gets its own buffer of
            // settings.Red2 bytes. Otherwise its old key is mapped to null before CopyEntry
            // changes slot.offset, and this order matters because afterwards the old key could no
            // longer be found.
            if (slot.data == null)
            {
                slot.data = new byte[settings.Red2];
            }
            else
            {
                entryMap[slot.offset] = null;
            }
            CopyEntry(segment, slot);
            entryMap[slot.offset] = slot;
            // Null markers pile up as slots are reused, so the map is purged of them once it holds
            // more than twice the slot count, for example more than 8 keys when Opacity2 is 4.
            if (entryMap.Count > settings.Opacity2 * 2)
            {
                RemoveEmptyEntries();
            }
        }
    }

    private void RemoveEmptyEntries()
    {
        Dictionary<int, BufferSegment> map = entryMap;
        List<int> emptyKeys = new List<int>();
        foreach (KeyValuePair<int, BufferSegment> pair in map)
        {
            if (pair.Value == null)
            {
                emptyKeys.Add(pair.Key);
            }
        }
        foreach (int key in emptyKeys)
        {
            map.Remove(key);
        }
    }

    /// <summary>
    /// Returns false before the first store. target.data must hold at least settings.Red2 bytes or
    /// the copy throws.
    /// </summary>
    public bool TryLoadEntry(int offset, ref BufferSegment target)
    {
        if (!initialized)
        {
            return false;
        }
        lock (syncRoot)
        {
            BufferSegment cached;
            if (entryMap.TryGetValue(offset, out cached) && cached != null)
            {
                CopyEntry(cached, target);
                return true;
            }
        }
        return false;
    }

    private void CopyEntry(BufferSegment source, BufferSegment target)
    {
        // Stamping the source also marks a cached entry as just used on every load, which keeps
        // frequently read slots from being evicted.
        source.startedUtc = DateTime.UtcNow;
        target.offset = source.offset;
        target.length = source.length;
        target.startedUtc = source.startedUtc;
        Buffer.BlockCopy(source.data, 0, target.data, 0, settings.Red2);
    }

    /// <summary>
    /// Must run under blockLock. It adds the block to a ring of settings.Padding2 strong references
    /// and overwrites the oldest one, skipping blocks that are already present. Padding2 must be at
    /// least 1 or the index write throws.
    /// </summary>
    private void KeepAlive(object block)
    {
        for (int i = 0; i < recentBlocks.Length; i++)
        {
            if (recentBlocks[i] == block)
            {
                return;
            }
        }
        recentBlocks[recentIndex] = block;
        recentIndex++;
        if (recentIndex == recentBlocks.Length)
        {
            recentIndex = 0;
        }
    }

    private void PruneDeadReferences()
    {
        if (blockMap.Count >= pruneThreshold)
        {
            Dictionary<int, WeakReference> alive = new Dictionary<int, WeakReference>();
            foreach (KeyValuePair<int, WeakReference> pair in blockMap)
            {
                if (pair.Value.IsAlive)
                {
                    alive.Add(pair.Key, pair.Value);
                }
            }
            blockMap = alive;
            // The next prune waits until the map doubles from its surviving size, with a floor of
            // 10: 30 live entries give a threshold of 60, and 3 give 10.
            pruneThreshold = Math.Max(alive.Count * 2, 10);
        }
    }

    public void StoreBlock(int key, byte[] buffer, int offset, int count, bool complete)
    {
        EnsureInitialized();
        lock (blockLock)
        {
            WeakReference reference;
            CachedBlock block;
            if (blockMap.TryGetValue(key, out reference) && (block = reference.Target as CachedBlock) != null)
            {
                // A live block is replaced only by a longer buffer, so a shorter store never
                // truncates data that is already cached.
                if (block.data.Length < count)
                {
                    block.SetData(buffer, offset, count, complete);
                }
            }
            else
            {
                PruneDeadReferences();
                block = new CachedBlock(buffer, offset, count, complete);
                blockMap[key] = new WeakReference(block);
            }
            KeepAlive(block);
        }
    }

    public bool TryReadBlock(int key, byte[] buffer, int offset, int count, out int read)
    {
        read = 0;
        if (!initialized)
        {
            return false;
        }
        lock (blockLock)
        {
            WeakReference reference;
            if (!blockMap.TryGetValue(key, out reference))
            {
                return false;
            }
            CachedBlock block = reference.Target as CachedBlock;
            if (block == null)
            {
                return false;
            }
            int available = block.data.Length;
            read = count;
            // A short block satisfies the request only if it is complete. For example, a complete
            // 100-byte block read with count 150 yields read = 100, while an incomplete one
            // returns false.
            if (available < count)
            {
                if (!block.isComplete)
                {
                    return false;
                }
                read = available;
            }
            Buffer.BlockCopy(block.data, 0, buffer, offset, read);
            KeepAlive(block);
            return true;
        }
    }

    private sealed partial class CachedBlock
    {
        public byte[] data;
        public bool isComplete;

        public CachedBlock()
        {
        }

        public CachedBlock(byte[] buffer, int offset, int count, bool complete)
        {
            SetData(buffer, offset, count, complete);
        }

        public void SetData(byte[] buffer, int offset, int count, bool complete)
        {
            // The bytes are copied into a new array, so callers may reuse their buffer after
            // storing it.
            data = new byte[count];
            Buffer.BlockCopy(buffer, offset, data, 0, count);
            isComplete = complete;
        }
    }
}
