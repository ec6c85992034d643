using System;

/// <summary>
/// Disposable, so a buffer should be released through using or Dispose once reads and writes are
/// done.
/// </summary>
internal interface IByteBuffer : IDisposable
{
	// Token: 0x060009FD RID: 2557
	void ReadValue(int index, out byte value);

	// Token: 0x060009FF RID: 2559
	void WriteValue(int index, ref byte value);
}
