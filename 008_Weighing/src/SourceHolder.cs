/// <summary>
/// Holds a reference to a Library passed in at construction.
/// </summary>
public sealed class SourceHolder
{
    public Library Source;

    public SourceHolder(Library form)
    {
        Source = form;
    }
}
