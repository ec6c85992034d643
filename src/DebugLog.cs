internal sealed class DebugLog
{
    /// <summary>
    /// Calls to this method are removed from builds without the DEBUG symbol.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG")]
    public static void Log(string message)
    {
    }
}
