/// <summary>
/// Mutable boxed int, so a count can be shared and updated by reference.
/// </summary>
public sealed class ValueHolder
{
	public int Value;

	public ValueHolder(int value)
	{
		Value = value;
	}
}
