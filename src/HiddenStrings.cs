/// <summary>
/// Hidden-string tables of the obfuscated customizations (az.sf, ay.va): the strings are not
/// decoded here; every lookup returns an empty string.
/// </summary>
internal static class az
{
    public static string sf(int id)
    {
        return string.Empty;
    }
}

/// <summary>
/// Hidden-string table used by ElraBex and others (ay.va); returns an empty string.
/// </summary>
internal static class ay
{
    public static string va(int id)
    {
        return string.Empty;
    }
}
