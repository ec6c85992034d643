/// <summary>
/// Wraps one message string in a mutable public field.
/// </summary>
public sealed class _WMPOCXEvents_DomainChangeEvent
{
    public string strDomain;

    public _WMPOCXEvents_DomainChangeEvent(string strDomain)
    {
        this.strDomain = strDomain;
    }
}
