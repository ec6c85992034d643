/// <summary>
/// Wraps an int id in a reference type.
/// </summary>
public sealed class IdHolder
{
	public int Id;
	public IdHolder(int id)
	{
		this.Id = id;
	}
}
