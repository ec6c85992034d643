/// <summary>
/// GetData returns object, so callers must cast it to whatever type the source produces.
/// </summary>
internal interface IStatusSource
{
	// Token: 0x06000A95 RID: 2709
	void Reset();

	// Token: 0x06000A96 RID: 2710
	object GetData();

	// Token: 0x06000A97 RID: 2711
	bool IsReady();
}
