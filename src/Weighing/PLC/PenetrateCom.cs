namespace Weighing.PLC
{
    /// <summary>The PLC's pass-through serial ports (DeltaPLC_TCP.PenetrateSend).</summary>
    public enum PenetrateCom
    {
        com1 = 1,
        com2 = 2,
        com3 = 3,
    }
}
