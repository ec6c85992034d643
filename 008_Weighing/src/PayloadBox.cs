public sealed class PayloadBox
{
	public object Payload;

	public PayloadBox(object payload)
	{
		this.Payload = payload;
	}
}
