/// <summary>
/// Pairs a CdromBurner with a CdromBurnState.
/// </summary>
public sealed class TypedPair
{
    public CdromBurner Left;
    public CdromBurnState Right;

    public TypedPair(CdromBurner left, CdromBurnState right)
    {
        Left = left;
        Right = right;
    }
}
