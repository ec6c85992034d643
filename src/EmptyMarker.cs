/// <summary>
/// Type with no members.
/// </summary>
internal sealed class EmptyMarker
{
}
