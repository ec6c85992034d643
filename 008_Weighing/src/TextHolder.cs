/// <summary>
/// Mutable wrapper around a single string so it can be shared and changed by reference.
/// </summary>
public sealed class TextHolder
{
    public string Text;

    public TextHolder(string a) => this.Text = a;
}
