namespace Weighing
{
    /// <summary>What SortFile compares files by; Name is the same as FileName.</summary>
    public enum SortOption
    {
        FileName,
        Extension,
        CreationTime,
        Name = FileName,
    }

    /// <summary>Sort direction; SortFile multiplies each comparison by this value.</summary>
    public enum OrderOption
    {
        UP = 1,
        Descending = -1,
    }
}
