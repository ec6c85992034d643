/// <summary>
/// Holds an owner and an arbitrary tag together; the constructor stores both as given, including
/// null.
/// </summary>
public sealed class PortBinding
{
    public CdromRipper Owner;
    public object Tag;

    public PortBinding(CdromRipper a, object b)
    {
        this.Owner = a;
        this.Tag = b;
    }
}
