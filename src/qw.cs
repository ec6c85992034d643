/// <summary>
/// Second hidden-string table of WeighingMainForm. Its strings are not decoded here:
/// gwx returns an empty string, so the callers compile.
/// </summary>
internal static class qw
{
    internal static string gwx(int id)
    {
        return string.Empty;
    }
}
