/// <summary>
/// Holds a text value and an enabled flag; the constructor argument names differ from the fields
/// they fill.
/// </summary>
public sealed class TextFlag
{
    public string Text;
    public bool IsEnabled;

    public TextFlag(string taskId, bool timeTask)
    {
        Text = taskId;
        IsEnabled = timeTask;
    }
}
