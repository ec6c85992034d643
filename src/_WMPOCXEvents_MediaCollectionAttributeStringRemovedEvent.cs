/// <summary>
/// Mutable pair of two strings.
/// </summary>
public sealed class _WMPOCXEvents_MediaCollectionAttributeStringRemovedEvent
{
    public string bstrAttribName;
    public string bstrAttribVal;

    public _WMPOCXEvents_MediaCollectionAttributeStringRemovedEvent(string bstrAttribName, string bstrAttribVal)
    {
        this.bstrAttribName = bstrAttribName;
        this.bstrAttribVal = bstrAttribVal;
    }
}
