using System.IO;

/// <summary>
/// What ResourceStore.GetSource hands out: the entry of the obfuscator's virtual machine, whose mhz
/// and gni would run the method body that the hidden key names in the resource stream. That runtime
/// is not in these sources, so no body is run here: mhz does nothing and gni returns null.
/// </summary>
internal sealed class CommandInvoker
{
    private readonly ResourceKeys keys;

    public CommandInvoker(ResourceKeys keys)
    {
        this.keys = keys;
    }

    public void mhz(Stream stream, string key, params object[] args)
    {
    }

    public object gni(Stream stream, string key, object[] args)
    {
        return null;
    }
}
