using Weighing;

/// <summary>
/// Holds three strings filled straight from the constructor arguments, in their given order.
/// </summary>
public sealed class TextTriple
{
	public string first;

	public string second;

	public string third;

	public TextTriple(string path, string inner_path, string file_name)
	{
		first = path;
		second = inner_path;
		third = file_name;
	}
}
