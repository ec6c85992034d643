/// <summary>
/// Holds a name together with an on/off flag.
/// </summary>
public sealed class NamedToggle
{
    public string Name;
    public bool IsEnabled;

    public NamedToggle(string name, bool isEnabled)
    {
        Name = name;
        IsEnabled = isEnabled;
    }
}
