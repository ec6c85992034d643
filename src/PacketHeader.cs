/// <summary>
/// One category of a RecordFilter (Hotkey.cs), which holds them as an array; nothing reads a member
/// of it.
/// </summary>
internal sealed class PacketHeader
{
}
