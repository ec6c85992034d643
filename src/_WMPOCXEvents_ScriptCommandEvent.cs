public sealed class _WMPOCXEvents_ScriptCommandEvent
{
    public string scType;
    public string param;

    /// <summary>
    /// Stores both strings as given; either may be null.
    /// </summary>
    public _WMPOCXEvents_ScriptCommandEvent(string scType, string param)
    {
        this.scType = scType;
        this.param = param;
    }
}
