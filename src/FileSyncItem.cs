/// <summary>
/// Describes one file to synchronise; all three values start as null.
/// </summary>
public sealed class FileSyncItem {
    private string md5;
    private string sourcePath;
    private string targetPath;
    public FileSyncItem() {
    }
    public string MD5 {
        get { return md5; }
        set { md5 = value; }
    }
    public string SourcePath {
        get { return sourcePath; }
        set { sourcePath = value; }
    }
    public string TargetPath {
        get { return targetPath; }
        set { targetPath = value; }
    }
}
