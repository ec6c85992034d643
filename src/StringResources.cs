/// <summary>
/// Hidden-string table of the WeighingMainForm version. Its strings are not decoded here:
/// each member returns an empty string, so the callers compile.
/// </summary>
internal static class StringResources
{
    internal static string gwx(int id)
    {
        return string.Empty;
    }

    internal static string Get(int id)
    {
        return string.Empty;
    }

    internal static string GetString(int id)
    {
        return string.Empty;
    }
}
