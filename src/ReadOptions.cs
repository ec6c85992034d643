/// <summary>
/// Base of DataPacket; FramedCodec.ReceiveFrame (left out) takes one and reads nothing of it.
/// </summary>
internal abstract class ReadOptions
{
}
