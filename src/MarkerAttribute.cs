/// <summary>
/// Attribute with no data; only its presence on a target matters.
/// </summary>
[TagAttribute]
internal sealed class MarkerAttribute : System.Attribute
{
    public MarkerAttribute()
    {
    }
}
