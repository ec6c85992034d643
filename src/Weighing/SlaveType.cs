namespace Weighing
{
    /// <summary>
    /// Modbus function code of a ZSKJ IO board reply: slave1 is the input-register read (0x04),
    /// slave2 the single-register write echo of an output (0x06).
    /// </summary>
    public enum SlaveType : byte
    {
        slave1 = 0x04,
        slave2 = 0x06,
    }
}
