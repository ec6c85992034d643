/// <summary>
/// Exposes an IStatusSource that is polled through IsReady and GetData.
/// </summary>
internal interface IStatusProvider
{
	// Token: 0x06000A9A RID: 2714
	IStatusSource GetStatusSource();
}
