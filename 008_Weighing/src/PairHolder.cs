/// <summary>
/// Plain mutable pair; either field may be null.
/// </summary>
public sealed class PairHolder
{
    public CdromBurner Key;
    public object Value;

    public PairHolder(CdromBurner key, object value)
    {
        Key = key;
        Value = value;
    }
}
