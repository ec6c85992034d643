/// <summary>
/// Mutable wrapper so one object reference can be shared and replaced in place.
/// </summary>
public sealed class _WMPOCXEvents_MediaCollectionMediaRemovedEvent
{
    public object pdispMedia;

    public _WMPOCXEvents_MediaCollectionMediaRemovedEvent(object pdispMedia)
    {
        this.pdispMedia = pdispMedia;
    }
}
