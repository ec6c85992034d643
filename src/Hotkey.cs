/*
 * Holds two unrelated value holders. RecordFilter keeps filter settings (a keyword, two flags, a
 * category array and two paging numbers) behind plain get/set pairs and reports a fixed Kind.
 * ItemKey pairs an int value with a byte kind, but equality, hashing and text use only the value.
 */
using s32 = System.Int32;
using u8 = System.Byte;

internal sealed class RecordFilter : ByteSource
{
    private string keyword;
    private bool includeArchived;
    private bool sortDescending;
    private PacketHeader[] categories;
    /// <summary>
    /// Both paging numbers start at -1 rather than 0 until set, and neither setter checks the
    /// range.
    /// </summary>
    private int pageIndex = -1;
    private int maxResults = -1;

    public string GetKeyword()
    {
        return keyword;
    }

    public void SetKeyword(string value)
    {
        keyword = value;
    }

    public bool GetIncludeArchived()
    {
        return includeArchived;
    }

    public void SetIncludeArchived(bool value)
    {
        includeArchived = value;
    }

    public bool GetSortDescending()
    {
        return sortDescending;
    }

    public void SetSortDescending(bool value)
    {
        sortDescending = value;
    }

    public PacketHeader[] GetCategories()
    {
        return categories;
    }

    public void SetCategories(PacketHeader[] value)
    {
        categories = value;
    }

    public int GetPageIndex()
    {
        return pageIndex;
    }

    public void SetPageIndex(int value)
    {
        pageIndex = value;
    }

    public int GetMaxResults()
    {
        return maxResults;
    }

    public void SetMaxResults(int value)
    {
        maxResults = value;
    }

    /// <summary>
    /// Every RecordFilter reports the same Kind, 2, whatever its settings.
    /// </summary>
    public override byte Kind
    {
        get { return 2; }
    }
}

internal struct  ItemKey
{
    private s32 keyValue;
    /// <summary>
    /// Set only by the constructor and ignored by Equals, == and GetHashCode, so keys (5, 1) and
    /// (5, 2) are equal.
    /// </summary>
    private readonly u8 keyKind;

    public ItemKey(s32 value, u8 kind)
    {
        keyValue = value;
        keyKind = kind;
    }

    public s32 GetValue()
    {
        return keyValue;
    }

    /// <summary>
    /// ItemKey is a struct, so calling this on a copy, such as a local read from a collection,
    /// leaves the stored key unchanged.
    /// </summary>
    public void SetValue(s32 value)
    {
        keyValue = value;
    }

    public u8 GetKind()
    {
        return keyKind;
    }

    /// <summary>
    /// Returns false for null or any non-ItemKey, and otherwise compares values only.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is ItemKey)
        {
            ItemKey other = (ItemKey) obj;
            return IsSameValue(other);
        }

        return false;
    }

    public bool IsSameValue(ItemKey other)
    {
        return other.GetValue() == GetValue();
    }

    public static bool operator ==(ItemKey left, ItemKey right)
    {
        return left.IsSameValue(right);
    }

    public static bool operator !=(ItemKey left, ItemKey right)
    {
        return !(left == right);
    }

    /// <summary>
    /// Hashing the value alone keeps equal keys in the same hash bucket.
    /// </summary>
    public override int GetHashCode()
    {
        return GetValue().GetHashCode();
    }

    public override string ToString()
    {
        return GetValue().ToString();
    }
}
