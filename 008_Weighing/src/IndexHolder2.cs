public sealed class IndexHolder2
{
    public int index;

    public IndexHolder2(int index)
    {
        this.index = index;
    }
}
