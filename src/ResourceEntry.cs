/// <summary>
/// Pairs a string key with its text.
/// </summary>
public sealed class ResourceEntry
{
    public string Key { get; set; }

    public string Text { get; set; }
}
