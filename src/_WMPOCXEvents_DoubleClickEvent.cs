/// <summary>
/// The button and shift state are short while the coordinates fX and fY are int.
/// </summary>
public sealed class _WMPOCXEvents_DoubleClickEvent
{
    public short nButton;
    public short nShiftState;
    public int fX;
    public int fY;

    public _WMPOCXEvents_DoubleClickEvent(short nButton, short nShiftState, int fX, int fY)
    {
        this.nButton = nButton;
        this.nShiftState = nShiftState;
        this.fX = fX;
        this.fY = fY;
    }
}
