/// <summary>
/// Holds one mutable sequence number, exposed as a public field.
/// </summary>
public sealed class _WMPOCXEvents_DisconnectEvent {
    public int result;
    public _WMPOCXEvents_DisconnectEvent(int result) {
        this.result = result;
    }
}
