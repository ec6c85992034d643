/// <summary>
/// Holds two integers behind getter and setter method pairs that share each name, and reports a
/// Kind of 1 to the ByteSource base type.
/// </summary>
internal sealed class Tally : ByteSource
{
    private int primary;

    private int secondary;

    public int Primary()
    {
        return primary;
    }

    public void Primary(int value)
    {
        primary = value;
    }

    public int Secondary()
    {
        return secondary;
    }

    public void Secondary(int value)
    {
        secondary = value;
    }

    public override byte Kind
    {
        get
        {
            return 1;
        }
    }
}
