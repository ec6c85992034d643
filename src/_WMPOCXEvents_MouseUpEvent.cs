/// <summary>
/// The button and shift state use short and the coordinates use int.
/// </summary>
public sealed class _WMPOCXEvents_MouseUpEvent
{
    public short nButton;
    public short nShiftState;
    public int fX;
    public int fY;

    public _WMPOCXEvents_MouseUpEvent(short nButton, short nShiftState, int fX, int fY)
    {
        this.nButton = nButton;
        this.nShiftState = nShiftState;
        this.fX = fX;
        this.fY = fY;
    }
}
