namespace ArcSoft.Free
{
	/// <summary>
	/// ageArray points to native memory holding num entries; the struct carries only the pointer,
	/// not the ages.
	/// </summary>
	public struct ASF_AgeInfo
	{
		// Token: 0x04000018 RID: 24
		public nint ageArray;

		// Token: 0x04000019 RID: 25
		public int num;
	}

	/// <summary>
	/// roll, yaw, pitch and status are native pointers, and num is the entry count.
	/// </summary>
	public struct ASF_Face3DAngle
	{
		// Token: 0x0400001D RID: 29
		public nint roll;

		// Token: 0x0400001E RID: 30
		public nint yaw;

		// Token: 0x0400001F RID: 31
		public nint pitch;

		// Token: 0x04000020 RID: 32
		public nint status;

		// Token: 0x04000021 RID: 33
		public int num;
	}

	public struct ASF_FaceFeature
	{
		// Token: 0x04000022 RID: 34
		public nint feature;

		// Token: 0x04000023 RID: 35
		public int featureSize;
	}

	public struct ASF_GenderInfo
	{
		// Token: 0x04000024 RID: 36
		public nint genderArray;

		// Token: 0x04000025 RID: 37
		public int num;
	}

	/// <summary>
	/// Constants rather than an enum, so pixel formats are passed as plain int; the numbers match
	/// the Pro enum.
	/// </summary>
	public struct ASF_ImagePixelFormat
	{
		// Token: 0x04000026 RID: 38
		public const int ASVL_PAF_RGB24_B8G8R8 = 513;

		// Token: 0x04000027 RID: 39
		public const int ASVL_PAF_GRAY = 1793;
	}

	public struct ASF_LivenessInfo
	{
		// Token: 0x04000029 RID: 41
		public nint isLive;

		// Token: 0x0400002A RID: 42
		public int num;
	}

	/// <summary>
	/// faceNum sits third here but first in the Pro MultiFaceInfo, so the two structs must not be
	/// swapped.
	/// </summary>
	public struct ASF_MultiFaceInfo
	{
		// Token: 0x0400002E RID: 46
		public nint faceRects;

		// Token: 0x0400002F RID: 47
		public nint faceOrients;

		// Token: 0x04000030 RID: 48
		public int faceNum;

		// Token: 0x04000031 RID: 49
		public nint faceID;
	}

	/// <summary>
	/// Codes are not in angle order: 90 is 2 and 270 is 3, both ahead of 180 at 4.
	/// </summary>
	public struct ASF_OrientCode
	{
		// Token: 0x04000032 RID: 50
		public const int ASF_OC_0 = 1;

		// Token: 0x04000033 RID: 51
		public const int ASF_OC_90 = 2;

		// Token: 0x04000034 RID: 52
		public const int ASF_OC_270 = 3;

		// Token: 0x04000035 RID: 53
		public const int ASF_OC_180 = 4;

		// Token: 0x04000036 RID: 54
		public const int ASF_OC_30 = 5;

		// Token: 0x04000037 RID: 55
		public const int ASF_OC_60 = 6;

		// Token: 0x04000038 RID: 56
		public const int ASF_OC_120 = 7;

		// Token: 0x04000039 RID: 57
		public const int ASF_OC_150 = 8;

		// Token: 0x0400003A RID: 58
		public const int ASF_OC_210 = 9;

		// Token: 0x0400003B RID: 59
		public const int ASF_OC_240 = 10;

		// Token: 0x0400003C RID: 60
		public const int ASF_OC_300 = 11;

		// Token: 0x0400003D RID: 61
		public const int ASF_OC_330 = 12;
	}

	public struct ASF_OrientPriority
	{
		// Token: 0x0400003E RID: 62
		public const int ASF_OP_0_ONLY = 1;

		// Token: 0x0400003F RID: 63
		public const int ASF_OP_90_ONLY = 2;

		// Token: 0x04000040 RID: 64
		public const int ASF_OP_270_ONLY = 3;

		// Token: 0x04000041 RID: 65
		public const int ASF_OP_180_ONLY = 4;

		// Token: 0x04000042 RID: 66
		public const int ASF_OP_0_HIGHER_EXT = 5;
	}

	public struct ASF_SingleFaceInfo
	{
		// Token: 0x04000043 RID: 67
		public MRECT faceRect;

		// Token: 0x04000044 RID: 68
		public int faceOrient;
	}

	/// <summary>
	/// Unlike the ArcSoft.ASF_VERSION with nint fields, these are managed strings that the runtime
	/// marshals.
	/// </summary>
	public struct ASF_VERSION
	{
		// Token: 0x04000045 RID: 69
		public string Version;

		// Token: 0x04000046 RID: 70
		public string BuildDate;

		// Token: 0x04000047 RID: 71
		public string CopyRight;
	}

	/// <summary>
	/// IMAGE mode is uint.MaxValue (0xFFFFFFFF), which reads as -1 if reinterpreted as int.
	/// </summary>
	public struct DetectionMode
	{
		// Token: 0x04000048 RID: 72
		public const uint ASF_DETECT_MODE_VIDEO = 0u;

		// Token: 0x04000049 RID: 73
		public const uint ASF_DETECT_MODE_IMAGE = 4294967295u;
	}

	public struct MRECT
	{
		// Token: 0x0400004A RID: 74
		public int left;

		// Token: 0x0400004B RID: 75
		public int top;

		// Token: 0x0400004C RID: 76
		public int right;

		// Token: 0x0400004D RID: 77
		public int bottom;
	}
}
