namespace Weighing
{
    /// <summary>
    /// Plain data holder; the constructor does no range checks on the coordinates.
    /// </summary>
    public sealed class _WMPOCXEvents_MouseDownEvent
    {
        public short nButton;
        public short nShiftState;
        public int fX;
        public int fY;

        public _WMPOCXEvents_MouseDownEvent(short nButton, short nShiftState, int fX, int fY)
        {
            this.nButton = nButton;
            this.nShiftState = nShiftState;
            this.fX = fX;
            this.fY = fY;
        }
    }
}
