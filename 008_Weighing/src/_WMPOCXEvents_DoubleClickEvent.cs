/// <summary>
/// X and Y are short while Width and Height are int, so positions stay within -32768 to 32767.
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
