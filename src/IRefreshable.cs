/// <summary>
/// Single-method contract, so any type can take part in a refresh.
/// </summary>
internal interface IRefreshable
{
	// Token: 0x06000AA8 RID: 2728
	void Refresh();
}
