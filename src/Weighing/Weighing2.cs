namespace Weighing
{
	public enum EM_ACCESSCTLCARD_AUTHORITY
	{
		// Token: 0x04000087 RID: 135
		UNKNOWN,
		// Token: 0x04000088 RID: 136
		ADMINISTRATORS,
		// Token: 0x04000089 RID: 137
		CUSTOMER
	}

	public enum EM_ACCESSCTLCARD_SEX
	{
		// Token: 0x04000099 RID: 153
		UNKNOWN,
		// Token: 0x0400009A RID: 154
		MALE,
		// Token: 0x0400009B RID: 155
		FEMALE
	}

	/// <summary>
	/// LOSE is 1 and LOGOFF 2; from FREEZE on, the values are powers of two: 4, 8, 16 and 32.
	/// </summary>
	public enum EM_ACCESSCTLCARD_STATE
	{
		// Token: 0x0400009D RID: 157
		UNKNOWN = -1,
		// Token: 0x0400009E RID: 158
		NORMAL,
		// Token: 0x0400009F RID: 159
		LOSE,
		// Token: 0x040000A0 RID: 160
		LOGOFF,
		// Token: 0x040000A1 RID: 161
		FREEZE = 4,
		// Token: 0x040000A2 RID: 162
		ARREARAGE = 8,
		// Token: 0x040000A3 RID: 163
		OVERDUE = 16,
		// Token: 0x040000A4 RID: 164
		PREARREARAGE = 32
	}

	/// <summary>
	/// UNKNOWN = -1 makes GENERAL 0 and POLLING 6, and MOTHERCARD jumps to 255.
	/// </summary>
	public enum EM_ACCESSCTLCARD_TYPE
	{
		// Token: 0x040000A6 RID: 166
		UNKNOWN = -1,
		// Token: 0x040000A7 RID: 167
		GENERAL,
		// Token: 0x040000A8 RID: 168
		VIP,
		// Token: 0x040000A9 RID: 169
		GUEST,
		// Token: 0x040000AA RID: 170
		PATROL,
		// Token: 0x040000AB RID: 171
		BLACKLIST,
		// Token: 0x040000AC RID: 172
		CORCE,
		// Token: 0x040000AD RID: 173
		POLLING,
		// Token: 0x040000AE RID: 174
		MOTHERCARD = 255
	}

	public enum EM_ACCESS_CTL_EVENT_TYPE
	{
		// Token: 0x040000C4 RID: 196
		UNKNOWN,
		// Token: 0x040000C5 RID: 197
		ENTRY,
		// Token: 0x040000C6 RID: 198
		EXIT
	}

	/// <summary>
	/// Same order as the card service, from INSERT = 0 to CLEAR = 4.
	/// </summary>
	public enum EM_ACCESS_CTL_FINGERPRINT_SERVICE
	{
		// Token: 0x040000C8 RID: 200
		INSERT,
		// Token: 0x040000C9 RID: 201
		GET,
		// Token: 0x040000CA RID: 202
		UPDATE,
		// Token: 0x040000CB RID: 203
		REMOVE,
		// Token: 0x040000CC RID: 204
		CLEAR
	}

	/// <summary>
	/// UNKNOWN is -1, so LOCAL is 0 and a zeroed value reads as LOCAL, not UNKNOWN.
	/// </summary>
	public enum EM_ACCESS_CTL_IMAGE_TYPE
	{
		// Token: 0x040000CE RID: 206
		UNKNOWN = -1,
		// Token: 0x040000CF RID: 207
		LOCAL,
		// Token: 0x040000D0 RID: 208
		SCENE,
		// Token: 0x040000D1 RID: 209
		FACE,
		// Token: 0x040000D2 RID: 210
		INFRARED
	}

	public enum EM_ACCESS_CTL_STATUS_TYPE
	{
		// Token: 0x040000D4 RID: 212
		UNKNOWN,
		// Token: 0x040000D5 RID: 213
		OPEN,
		// Token: 0x040000D6 RID: 214
		CLOSE,
		// Token: 0x040000D7 RID: 215
		ABNORMAL
	}

	/// <summary>
	/// There is no UPDATE, unlike the card and fingerprint services, so REMOVE is 2 and CLEAR is 3.
	/// </summary>
	public enum EM_ACCESS_CTL_USER_SERVICE
	{
		// Token: 0x040000D9 RID: 217
		INSERT,
		// Token: 0x040000DA RID: 218
		GET,
		// Token: 0x040000DB RID: 219
		REMOVE,
		// Token: 0x040000DC RID: 220
		CLEAR
	}

	/// <summary>
	/// 9 and 15 are skipped: PWD_CARD_FINGERPRINT is 8, PWD_FINGERPRINT 10, COERCE_PWD 14 and
	/// FACE_RECOGNITION 16.
	/// </summary>
	public enum EM_ACCESS_DOOROPEN_METHOD
	{
		// Token: 0x040000DE RID: 222
		UNKNOWN,
		// Token: 0x040000DF RID: 223
		PWD_ONLY,
		// Token: 0x040000E0 RID: 224
		CARD,
		// Token: 0x040000E1 RID: 225
		CARD_FIRST,
		// Token: 0x040000E2 RID: 226
		PWD_FIRST,
		// Token: 0x040000E3 RID: 227
		REMOTE,
		// Token: 0x040000E4 RID: 228
		BUTTON,
		// Token: 0x040000E5 RID: 229
		FINGERPRINT,
		// Token: 0x040000E6 RID: 230
		PWD_CARD_FINGERPRINT,
		// Token: 0x040000E7 RID: 231
		PWD_FINGERPRINT = 10,
		// Token: 0x040000E8 RID: 232
		CARD_FINGERPRINT,
		// Token: 0x040000E9 RID: 233
		PERSONS,
		// Token: 0x040000EA RID: 234
		KEY,
		// Token: 0x040000EB RID: 235
		COERCE_PWD,
		// Token: 0x040000EC RID: 236
		FACE_RECOGNITION = 16
	}

	public enum EM_ALARM_CHANNEL_TYPE
	{
		// Token: 0x040000EE RID: 238
		ALL,
		// Token: 0x040000EF RID: 239
		ALARMIN,
		// Token: 0x040000F0 RID: 240
		ALARMOUT,
		// Token: 0x040000F1 RID: 241
		ALARMBELL,
		// Token: 0x040000F2 RID: 242
		EXALARMIN,
		// Token: 0x040000F3 RID: 243
		EXALARMOUT
	}

	/// <summary>
	/// UNKNOWN = -1 puts DISARMING at 0, so a zeroed value reads as disarmed.
	/// </summary>
	public enum EM_ALARM_MODE
	{
		// Token: 0x040000F5 RID: 245
		UNKNOWN = -1,
		// Token: 0x040000F6 RID: 246
		DISARMING,
		// Token: 0x040000F7 RID: 247
		ARMING,
		// Token: 0x040000F8 RID: 248
		FORCEON,
		// Token: 0x040000F9 RID: 249
		PARTARMING
	}

	/// <summary>
	/// Members run from 0 to 19 in declaration order, ending with SOLARPOWER at 19.
	/// </summary>
	public enum EM_ALARM_SCADA_DEV_TYPE
	{
		// Token: 0x040000FB RID: 251
		UNKNOWN,
		// Token: 0x040000FC RID: 252
		LEAKAGE,
		// Token: 0x040000FD RID: 253
		THCONTROLLER,
		// Token: 0x040000FE RID: 254
		UPS,
		// Token: 0x040000FF RID: 255
		SWITCH,
		// Token: 0x04000100 RID: 256
		ELECTRICMETER,
		// Token: 0x04000101 RID: 257
		COMMERCIALPOWER,
		// Token: 0x04000102 RID: 258
		BATTERY,
		// Token: 0x04000103 RID: 259
		AIRCONDITION,
		// Token: 0x04000104 RID: 260
		ACCESS,
		// Token: 0x04000105 RID: 261
		SMOKINGSENSOR,
		// Token: 0x04000106 RID: 262
		INFRARED,
		// Token: 0x04000107 RID: 263
		CHEMICAL,
		// Token: 0x04000108 RID: 264
		PERIMETER,
		// Token: 0x04000109 RID: 265
		DOORMAGNETISM,
		// Token: 0x0400010A RID: 266
		DISTANCE,
		// Token: 0x0400010B RID: 267
		WINDSENSOR,
		// Token: 0x0400010C RID: 268
		LOCATION,
		// Token: 0x0400010D RID: 269
		ATMOSPHERE,
		// Token: 0x0400010E RID: 270
		SOLARPOWER
	}
}
