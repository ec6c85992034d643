/// <summary>
/// Local values of this machine that the caches key their entries under.
/// </summary>
public static class LocalVariable
{
    /// <summary>The user's application data folder.</summary>
    public static readonly string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
}
