/// <summary>
/// Boxes an int so it can be passed as an object and changed in place.
/// </summary>
public sealed class IndexHolder
{
    public int Index;

    public IndexHolder(int index)
    {
        Index = index;
    }
}
