/// <summary>
/// A point given as two 16-bit coordinates.
/// </summary>
public sealed class SelectionChangeEventArgs
{
	public short X;

	public short Y;

	public SelectionChangeEventArgs(short pntX, short pntY)
	{
		this.X = pntX;
		this.Y = pntY;
	}
}
