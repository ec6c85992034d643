internal static class BitMasks
{
    /// <summary>
    /// Keeps only bits 24 to 31, for example 0x12345678 gives 0x12000000.
    /// </summary>
    public static int MaskHighByte(int value)
    {
        return value & unchecked((int)0xFF000000);
    }
}
