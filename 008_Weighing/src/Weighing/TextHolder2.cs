namespace Weighing
{
    /// <summary>
    /// Mutable holder for a single string, which may be null.
    /// </summary>
    public sealed class TextHolder2
    {
        public string Text;
        public TextHolder2(string value)
        {
            Text = value;
        }
    }

}
