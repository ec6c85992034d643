namespace ArcSoft.Pro
{
	/// <summary>
	/// Every field is pointer-sized and refers to native data, so values are read through
	/// marshalling, not directly.
	/// </summary>
	public struct ASF_ActiveFileInfo
	{
		// Token: 0x04000002 RID: 2
		public nint startTime;

		// Token: 0x04000003 RID: 3
		public nint endTime;

		// Token: 0x04000004 RID: 4
		public nint activeKey;

		// Token: 0x04000005 RID: 5
		public nint platform;

		// Token: 0x04000006 RID: 6
		public nint sdkType;

		// Token: 0x04000007 RID: 7
		public nint appId;

		// Token: 0x04000008 RID: 8
		public nint sdkKey;

		// Token: 0x04000009 RID: 9
		public nint sdkVersion;

		// Token: 0x0400000A RID: 10
		public nint fileVersion;
	}

	public struct ASF_AgeInfo
	{
		// Token: 0x0400000B RID: 11
		public nint ageArray;

		// Token: 0x0400000C RID: 12
		public int num;
	}

	/// <summary>
	/// ASF_ID_PHOTO follows implicitly as 2.
	/// </summary>
	public enum ASF_CompareModel
	{
		// Token: 0x0400000D RID: 13
		ASF_LIFE_PHOTO = 1,
		// Token: 0x0400000E RID: 14
		ASF_ID_PHOTO
	}

	public enum ASF_DetectModel
	{
		// Token: 0x04000010 RID: 16
		ASF_DETECT_MODEL_RGB = 1
	}

	/// <summary>
	/// Unlike the Free variant, this struct has no status or num field, so the two layouts differ.
	/// </summary>
	public struct ASF_Face3DAngle
	{
		// Token: 0x04000011 RID: 17
		public nint roll;

		// Token: 0x04000012 RID: 18
		public nint yaw;

		// Token: 0x04000013 RID: 19
		public nint pitch;
	}

	public struct ASF_FaceAttributeInfo
	{
		// Token: 0x04000014 RID: 20
		public nint wearGlasses;

		// Token: 0x04000015 RID: 21
		public nint leftEyeOpen;

		// Token: 0x04000016 RID: 22
		public nint rightEyeOpen;

		// Token: 0x04000017 RID: 23
		public nint mouthClose;
	}

	public struct ASF_FaceAttributeThreshold
	{
		// Token: 0x04000018 RID: 24
		public float eyeOpenThreshold;

		// Token: 0x04000019 RID: 25
		public float mouthCloseThreshold;

		// Token: 0x0400001A RID: 26
		public float wearGlassesThreshold;
	}

	public struct ASF_FaceDataInfo
	{
		// Token: 0x0400001B RID: 27
		public nint data;

		// Token: 0x0400001C RID: 28
		public int dataSize;
	}

	public struct ASF_FaceFeature
	{
		// Token: 0x0400001D RID: 29
		public nint feature;

		// Token: 0x0400001E RID: 30
		public int featureSize;
	}

	public struct ASF_GenderInfo
	{
		// Token: 0x0400001F RID: 31
		public nint genderArray;

		// Token: 0x04000020 RID: 32
		public int num;
	}

	/// <summary>
	/// An enum here but constants in ArcSoft.Free; the numeric values are the same in both.
	/// </summary>
	public enum ASF_ImagePixelFormat
	{
		// Token: 0x04000022 RID: 34
		ASVL_PAF_RGB24_B8G8R8 = 513,
		// Token: 0x04000023 RID: 35
		ASVL_PAF_GRAY = 1793
	}

	public struct ASF_LivenessInfo
	{
		// Token: 0x04000025 RID: 37
		public nint isLive;

		// Token: 0x04000026 RID: 38
		public int num;
	}

	public struct ASF_LivenessThreshold
	{
		// Token: 0x04000027 RID: 39
		public float thresholdmodel_BGR;

		// Token: 0x04000028 RID: 40
		public float thresholdmodel_IR;

		// Token: 0x04000029 RID: 41
		public float thresholdmodel_FQ;
	}

	public struct ASF_MaskInfo
	{
		// Token: 0x0400002A RID: 42
		public nint maskArray;

		// Token: 0x0400002B RID: 43
		public int num;
	}

	/// <summary>
	/// A static class of int constants rather than an enum, so mask values compare as plain int.
	/// </summary>
	public static class ASF_MaskOrNot
	{
		// Token: 0x0400002C RID: 44
		public const int ASF_NOT = 0;

		// Token: 0x0400002D RID: 45
		public const int ASF_MASK = 1;
	}

	/// <summary>
	/// faceNum comes first here, unlike the Free layout, and the attribute and angle structs are
	/// embedded inline rather than referenced.
	/// </summary>
	public struct ASF_MultiFaceInfo
	{
		// Token: 0x0400002F RID: 47
		public int faceNum;

		// Token: 0x04000030 RID: 48
		public nint faceRect;

		// Token: 0x04000031 RID: 49
		public nint faceOrient;

		// Token: 0x04000032 RID: 50
		public nint faceID;

		// Token: 0x04000033 RID: 51
		public nint faceDataInfoList;

		// Token: 0x04000034 RID: 52
		public nint faceIsWithinBoundary;

		// Token: 0x04000035 RID: 53
		public nint foreheadRect;

		// Token: 0x04000036 RID: 54
		public ASF_FaceAttributeInfo faceAttributeInfo;

		// Token: 0x04000037 RID: 55
		public ASF_Face3DAngle face3DAngleInfo;
	}

	/// <summary>
	/// ASF_OP_ALL_OUT is implicitly 5, the same number that Free assigns to ASF_OP_0_HIGHER_EXT.
	/// </summary>
	public enum ASF_OrientPriority
	{
		// Token: 0x04000039 RID: 57
		ASF_OP_0_ONLY = 1,
		// Token: 0x0400003A RID: 58
		ASF_OP_90_ONLY,
		// Token: 0x0400003B RID: 59
		ASF_OP_270_ONLY,
		// Token: 0x0400003C RID: 60
		ASF_OP_180_ONLY,
		// Token: 0x0400003D RID: 61
		ASF_OP_ALL_OUT
	}

	public enum ASF_RegisterOrNot
	{
		// Token: 0x0400003F RID: 63
		ASF_RECOGNITION,
		// Token: 0x04000040 RID: 64
		ASF_REGISTER
	}

	/// <summary>
	/// The inline faceDataInfo makes this larger than the Free ASF_SingleFaceInfo, so the two are
	/// not interchangeable.
	/// </summary>
	public struct ASF_SingleFaceInfo
	{
		// Token: 0x04000041 RID: 65
		public MRECT faceRect;

		// Token: 0x04000042 RID: 66
		public int faceOrient;

		// Token: 0x04000043 RID: 67
		public ASF_FaceDataInfo faceDataInfo;
	}

	/// <summary>
	/// Backed by uint so that IMAGE mode can hold uint.MaxValue.
	/// </summary>
	public enum DetectionMode : uint
	{
		// Token: 0x04000045 RID: 69
		ASF_DETECT_MODE_VIDEO,
		// Token: 0x04000046 RID: 70
		ASF_DETECT_MODE_IMAGE = uint.MaxValue
	}

	public struct MRECT
	{
		// Token: 0x04000047 RID: 71
		public int left;

		// Token: 0x04000048 RID: 72
		public int top;

		// Token: 0x04000049 RID: 73
		public int right;

		// Token: 0x0400004A RID: 74
		public int bottom;
	}
}
