namespace ArcSoft
{
	/// <summary>
	/// Values are sparse and some follow implicitly: Unknown is 1, WrongArgs 2, InvalidSdkKey
	/// 28674, OsNotSupport 28677, SdkExpired 28678 and SdkNotActivated 90115.
	/// </summary>
	public enum ArcError
	{
		// Token: 0x04000001 RID: 1
		ConfigError = -1,
		// Token: 0x04000002 RID: 2
		OK,
		// Token: 0x04000003 RID: 3
		Unknown,
		// Token: 0x04000004 RID: 4
		WrongArgs,
		// Token: 0x04000005 RID: 5
		OutOfMemory = 4,
		// Token: 0x04000006 RID: 6
		WrongState = 5,
		// Token: 0x04000007 RID: 7
		ComponentMissing = 12,
		// Token: 0x04000008 RID: 8
		InvalidAppId = 28673,
		// Token: 0x04000009 RID: 9
		InvalidSdkKey,
		// Token: 0x0400000A RID: 10
		IdNotMatchKey = 28676,
		// Token: 0x0400000B RID: 11
		OsNotSupport,
		// Token: 0x0400000C RID: 12
		SdkExpired,
		// Token: 0x0400000D RID: 13
		WasActivated = 90114,
		// Token: 0x0400000E RID: 14
		SdkNotActivated,
		// Token: 0x0400000F RID: 15
		MachineKeyChanged = 90118,
		// Token: 0x04000010 RID: 16
		ImageSizeError = 90127,
		// Token: 0x04000011 RID: 17
		ActivationExpired = 98113,
		// Token: 0x04000012 RID: 18
		WrongActivateKey = 98310
	}
}
