/// <summary>
/// Holds a mutable int that can be shared by reference.
/// </summary>
public sealed class BoxedValue
{
	public int Value;

	public BoxedValue(int value)
	{
		Value = value;
	}
}
