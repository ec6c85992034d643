public sealed class BatchEventArgs
{
    public string Name;
    public string Code;

    /// <summary>
    /// Stores both strings as given; either may be null.
    /// </summary>
    public BatchEventArgs(string name, string code)
    {
        Name = name;
        Code = code;
    }
}
