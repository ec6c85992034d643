/// <summary>
/// The licence-key check of the WeighingMainForm version (CheckLicense calls it with the encoded
/// authorization key and the key name SOFTWAREKEY2). The script host and licence server that
/// checks the key are not here, so no key is ever valid: Invoke always refuses (false). Only the
/// member that WeighingMainForm calls is written.
/// </summary>
public static class ScriptBridge
{
    /// <summary>Whether the key is valid under the given key name: never, here.</summary>
    public static bool Invoke(string key, string encodedKey, string arguments, string keyName)
    {
        return false;
    }
}
