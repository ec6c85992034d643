namespace ArcSoft
{
	/// <summary>
	/// Every field is pointer-sized, so the struct's size and layout differ between 32-bit and
	/// 64-bit processes.
	/// </summary>
	public struct ASF_VERSION
	{
		// Token: 0x04000041 RID: 65
		public nint Version;

		// Token: 0x04000042 RID: 66
		public nint BuildDate;

		// Token: 0x04000043 RID: 67
		public nint CopyRight;
	}
}
