using Weighing;

/// <summary>
/// Struct fields are laid out in declaration order, so Size stays ahead of Caps.
/// </summary>
internal struct EncodeOutputCaps
{
	// Token: 0x04000EEA RID: 3818
	public uint Size;

	// Token: 0x04000EEB RID: 3819
	public NET_OUT_ENCODE_CFG_CAPS Caps;
}
