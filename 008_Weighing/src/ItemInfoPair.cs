/// <summary>
/// Pairs an object with a Handle.
/// </summary>
public sealed class ItemInfoPair
{
    public object Item;
    public Handle Info;

    public ItemInfoPair(object item, Handle info)
    {
        Item = item;
        Info = info;
    }
}
