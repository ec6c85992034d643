namespace Weighing
{
    /// <summary>
    /// A yes/no flag kept as text: callers compare a field's text with the member name in lower case ("true").
    /// </summary>
    public enum StringBoolEnum
    {
        TRUE
    }
}
