using System;
using System.Runtime.InteropServices;

namespace Weighing
{
	/// <summary>
	/// Layout must match the native struct: stuFireWarningInfo holds exactly 4 entries and reserved
	/// holds 256 bytes, both marshalled inline.
	/// </summary>
	public struct ALARM_FIREWARNING_INFO_DETAIL
	{
		// Token: 0x04000070 RID: 112
		public int nChannel;

		// Token: 0x04000071 RID: 113
		public int nWarningInfoCount;

		// Token: 0x04000072 RID: 114
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public NET_FIREWARNING_INFO[] stuFireWarningInfo;

		// Token: 0x04000073 RID: 115
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public byte[] reserved;
	}

	/// <summary>
	/// byReserved is marshalled inline at 256 bytes, so an array of any other length cannot be
	/// marshalled into this layout.
	/// </summary>
	public struct CITIZEN_PICTURE_COMPARE_IMAGE_INFO
	{
		// Token: 0x04000059 RID: 89
		public uint dwOffSet;

		// Token: 0x0400005A RID: 90
		public uint dwFileLenth;

		// Token: 0x0400005B RID: 91
		public ushort wWidth;

		// Token: 0x0400005C RID: 92
		public ushort wHeight;

		// Token: 0x0400005D RID: 93
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public byte[] byReserved;
	}

	/// <summary>
	/// Same fields as CITIZEN_PICTURE_COMPARE_IMAGE_INFO plus a leading emType, with the reserved
	/// block cut to 64 bytes, so the two layouts are not interchangeable.
	/// </summary>
	public struct CITIZEN_PICTURE_COMPARE_IMAGE_INFO_EX
	{
		// Token: 0x0400005E RID: 94
		public NET_EM_CITIZEN_PICTURE_COMPARE_TYPE emType;

		// Token: 0x0400005F RID: 95
		public uint dwOffSet;

		// Token: 0x04000060 RID: 96
		public uint dwFileLenth;

		// Token: 0x04000061 RID: 97
		public ushort wWidth;

		// Token: 0x04000062 RID: 98
		public ushort wHeight;

		// Token: 0x04000063 RID: 99
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] byReserved;
	}

	/// <summary>
	/// Values follow declaration order: Varchar is 0, Decimal 6, None 7 and Text 8.
	/// </summary>
	public enum ColumnType
	{
		// Token: 0x04000069 RID: 105
		Varchar,
		// Token: 0x0400006A RID: 106
		Nvarchar,
		// Token: 0x0400006B RID: 107
		Bit,
		// Token: 0x0400006C RID: 108
		Int,
		// Token: 0x0400006D RID: 109
		Bigint,
		// Token: 0x0400006E RID: 110
		DateTime,
		// Token: 0x0400006F RID: 111
		Decimal,
		// Token: 0x04000070 RID: 112
		None,
		// Token: 0x04000071 RID: 113
		Text,
		// Members below are the ones that the ORM (DbContext), the entities and the BLL use.
		// The name is written as the SQL type by the adapters, e.g. String, Long, Image.
		String,
		Chars,
		Bytes,
		NUMBER,
		Long,
		Index,
		Image,
		IDENTITY,
		Double,
		Int16,
		Int32,
		Int64,
		Single,
		Byte,
		Guid,
		Bool,
		Boolean,
		Blob,
		Integer,
		LongText,
		Memo,
		Date
	}

	public enum CommingDirection
	{
		// Token: 0x04000073 RID: 115
		A,
		// Token: 0x04000074 RID: 116
		B
	}

	/// <summary>
	/// Local is 0, so an unset value means the local database.
	/// </summary>
	public enum DatabaseType
	{
		// Token: 0x04000076 RID: 118
		Local,
		// Token: 0x04000077 RID: 119
		SqlServer,
		// Token: 0x04000078 RID: 120
		MySql,
		// Token: 0x04000079 RID: 121
		Oracle,
		// Members below are the ones that 001, 008 and 015 use.
		Sqlite,
		Access,
		Postgresql,
		OleDb,
		SQLCE,
		SQLiteSugar
	}

	public enum DogVerType
	{
		// Token: 0x0400007B RID: 123
		Standard,
		// Token: 0x0400007C RID: 124
		Auto,
		// Token: 0x0400007D RID: 125
		Overload,
		// Token: 0x0400007E RID: 126
		Card,
		// Token: 0x0400007F RID: 127
		Query,
		中粮定制2023,
		DogVerTypeLpr
	}

	/// <summary>
	/// Members take implicit values from INSERT = 0 to CLEAR = 4, so reordering them changes their
	/// numbers.
	/// </summary>
	public enum EM_ACCESS_CTL_CARD_SERVICE
	{
		// Token: 0x04000081 RID: 129
		INSERT,
		// Token: 0x04000082 RID: 130
		GET,
		// Token: 0x04000083 RID: 131
		UPDATE,
		// Token: 0x04000084 RID: 132
		REMOVE,
		// Token: 0x04000085 RID: 133
		CLEAR
	}
}
