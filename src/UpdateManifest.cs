/*
 * Plain data holder for an update manifest's app GUID, version, updater hash and files.
 */
using System.Collections.Generic;

public sealed class UpdateManifest
{
    public UpdateManifest()
    {
    }

    public string AppGUID { get; set; }

    public string Version { get; set; }

    public string UpdaterMD5 { get; set; }

    public List<FileSyncItem> FileList { get; set; }
}
