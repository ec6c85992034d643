/// <summary>
/// Holds an index and an active flag, each behind a getter and setter method pair sharing one name.
/// </summary>
internal sealed class ReaderState
{
    private int index;

    private bool isActive;

    public int Index()
    {
        return index;
    }

    public void Index(int value)
    {
        index = value;
    }

    public bool IsActive()
    {
        return isActive;
    }

    public void IsActive(bool value)
    {
        isActive = value;
    }
}
