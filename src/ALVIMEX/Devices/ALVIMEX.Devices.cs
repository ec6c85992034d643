namespace ALVIMEX.Devices
{
	public interface IDevice
	{
		bool Open();

		void Close();

		string DeviceID
		{
			get;
			set;
		}

		string DeviceName
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Values run in declaration order from Red = 0 to White = 6, so inserting a member renumbers
	/// all later ones.
	/// </summary>
	public enum LEDColor
	{
		// Token: 0x0400010F RID: 271
		Red,
		// Token: 0x04000110 RID: 272
		Green,
		// Token: 0x04000111 RID: 273
		Yellow,
		// Token: 0x04000112 RID: 274
		Blue,
		// Token: 0x04000113 RID: 275
		Purple,
		// Token: 0x04000114 RID: 276
		Cyan,
		// Token: 0x04000115 RID: 277
		White,
		// Names and flash modes used by the ALVIMEX LED drivers (HikLed, LSLED, LedHelper).
		Pink = Purple,
		Haze_Blue = Cyan,
		DoubleFlash,
		ContinuousFlash,
		TripleFlash,
		FullColor
	}

	/// <summary>
	/// UnKnow is 0, so a field left at its default reads as UnKnow.
	/// </summary>
	public enum LedShowColorType
	{
		// Token: 0x04000117 RID: 279
		UnKnow,
		// Token: 0x04000118 RID: 280
		FollorwRrafficLights,
		// Token: 0x04000119 RID: 281
		FullScreenSameColor,
		// Token: 0x0400011A RID: 282
		ColorfulAlternation,
		// The driver's own default colour handling (LSLED).
		defaultSetting,
		// Red and green (melmelio's RalroRoBigScale).
		红绿模式,
		// Green and yellow (melmelio's RalroRoBigScale).
		绿黄模式
	}
}
