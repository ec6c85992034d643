/// <summary>
/// Mutable pair of two strings.
/// </summary>
public sealed class StringPair
{
    public string FirstValue;
    public string SecondValue;

    public StringPair(string firstValue, string secondValue)
    {
        FirstValue = firstValue;
        SecondValue = secondValue;
    }
}
