public sealed class _WMPOCXEvents_AudioLanguageChangeEvent
{
    public int langID;

    public _WMPOCXEvents_AudioLanguageChangeEvent(int langID)
    {
        this.langID = langID;
    }
}
