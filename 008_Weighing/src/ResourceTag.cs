/// <summary>
/// Holds one label; the constructor stores it as given, null included.
/// </summary>
public sealed class ResourceTag {
	public string Label;

	public ResourceTag(string label) {
		Label = label;
	}
}
