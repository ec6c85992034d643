namespace Weighing
{
    /// <summary>
    /// A UHF RFID reader: reads cards like any RFIDReader and can also write a tag's EPC.
    /// </summary>
    public abstract class UHFReader : RFIDReader
    {
        /// <summary>Writes EPCBytes as the EPC of the tag in the field (Gen2).</summary>
        public abstract void WriteEPCTagG2(byte[] EPCBytes);
    }
}
