// Stand-in for the vendor ID-card reader wrapper IdCardReader (a serial reader of resident ID
// cards, used by PresetInfoEditForm). No reader is attached here: the port opens, no SAM port
// resets, no card is read, and every field read returns nothing.
public class IdCardReader
{
    public int openport(int baudRate) { return 1; }

    public int closeport() { return 1; }

    /// <summary>1 when the SAM module on this port resets; none does here.</summary>
    public int resetSamV(int port) { return 0; }

    /// <summary>1 when a card was read; no card is ever present here.</summary>
    public int readIDCard() { return 0; }

    public int getPath(int kind) { return 0; }

    public int getNameLen(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getURL(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getIDLen(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getNation(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getHardId(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getExpireDomLen(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getBirthLen(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getAddrLen(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getExpdDateLen(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getDepartment(ref byte buffer, ref int length) { length = 0; return 0; }

    public int getEffDateLen(ref byte buffer, ref int length) { length = 0; return 0; }

    public int readInfos(ref byte buffer, ref int length) { length = 0; return 0; }
}
