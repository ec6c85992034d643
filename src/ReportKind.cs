/// <summary>
/// Report shown by ReportViewerForm; the values are the indexes of its report tabs.
/// </summary>
public enum ReportKind
{
    Detail = 0,
    Statistical = 1
}
