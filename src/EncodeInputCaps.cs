using System;
using Weighing;

/// <summary>
/// Fields are laid out in declaration order: Size, then Caps, then the pointer-sized Handle.
/// </summary>
internal struct EncodeInputCaps
{
	// Token: 0x04000F3B RID: 3899
	public uint Size;

	// Token: 0x04000F3C RID: 3900
	public NET_IN_ENCODE_CFG_CAPS Caps;

	// Token: 0x04000F3D RID: 3901
	public IntPtr Handle;
}
