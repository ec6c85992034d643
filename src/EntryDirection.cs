/// <summary>
/// Direction written into a capture's file name by FileNaming.BuildRecordPath: Out for the exit
/// side; HK (Hikvision plate capture) and Unknown get the other direction text.
/// </summary>
public enum EntryDirection
{
    Unknown,
    Out,
    HK
}
