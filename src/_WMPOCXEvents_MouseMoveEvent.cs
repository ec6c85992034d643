using System;
using System.Windows.Forms;

/// <summary>
/// Plain holder of the button and shift state plus the coordinates; the constructor copies its arguments
/// in order with no checks.
/// </summary>
public sealed class _WMPOCXEvents_MouseMoveEvent
{
    public short nButton;
    public short nShiftState;
    public int fX;
    public int fY;

    public _WMPOCXEvents_MouseMoveEvent(short nButton, short nShiftState, int fX, int fY)
    {
        this.nButton = nButton;
        this.nShiftState = nShiftState;
        this.fX = fX;
        this.fY = fY;
    }
}
