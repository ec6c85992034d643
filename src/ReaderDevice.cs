/// <summary>
/// One device of ReaderOptions' device list (所有配置), which holds them as an array; nothing reads a
/// member of it.
/// </summary>
internal sealed class ReaderDevice
{
}
