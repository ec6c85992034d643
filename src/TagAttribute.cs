/// <summary>
/// Marker attribute with no members, as MarkerAttribute applies it.
/// </summary>
internal sealed class TagAttribute : System.Attribute
{
}
