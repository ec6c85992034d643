public sealed class FlagBox
{
	public bool Flag;

	public FlagBox(bool flag)
	{
		this.Flag = flag;
	}
}
