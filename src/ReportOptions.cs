/// <summary>
/// Stores a report's title and its visible and enabled flags through paired get and set methods,
/// which store values without checks.
/// </summary>
public sealed class ReportOptions
{
    private string _title;
    private bool _visible;
    private bool _enabled;

    /// <summary>
    /// Assigns nothing, so the title starts null and both flags false.
    /// </summary>
    public ReportOptions()
    {
    }

    public string GetTitle()
    {
        return _title;
    }

    public void SetTitle(string value)
    {
        _title = value;
    }

    public bool GetVisible()
    {
        return _visible;
    }

    public void SetVisible(bool value)
    {
        _visible = value;
    }

    public bool GetEnabled()
    {
        return _enabled;
    }

    public void SetEnabled(bool value)
    {
        _enabled = value;
    }
}
