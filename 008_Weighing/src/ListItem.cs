/// <summary>
/// Pairs an item with its position in a list.
/// </summary>
public sealed class ListItem
{
	public CdromBurner Item;
	public int Index;
	public ListItem(CdromBurner item, int index)
	{
		this.Item = item;
		this.Index = index;
	}
}
