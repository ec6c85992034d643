/*
 * Reads a settings file through MyIniFile to get an update directory and a previously recorded
 * version, and writes the running executable's name and product version back to it. The
 * constructor must run first, because it sets the fields that CheckForUpdate relies on.
 * CheckForUpdate loads a JSON manifest from the update directory. If the manifest's version is
 * newer than the product version and differs from the recorded one, it refreshes an updater file
 * through SyncUpdater, launches it and ends the current process. CheckInBackground runs all of
 * this on a thread-pool task.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Weighing;

public sealed class StartupHelper
{
    /// <summary>
    /// Stays null when the settings file is missing or the entry is blank, and CheckForUpdate then
    /// logs and returns.
    /// </summary>
    private readonly string updateDirectory;
    /// <summary>
    /// A manifest version equal to this value never launches the updater, even when it is newer.
    /// </summary>
    private readonly string configuredVersion;
    public StartupHelper()
    {
        string fullPath = Path.GetFullPath(StringResources.gwx(1031702907));
        MyIniFile myIniFile = new MyIniFile(fullPath, null, 10240);
        // On a missing file only defaults are written, so this instance has no update directory.
        if (File.Exists(fullPath))
        {
            string text = myIniFile.Read(StringResources.gwx(1031702890), StringResources.gwx(1031702873), string.Empty);
            if (!string.IsNullOrWhiteSpace(text))
            {
                updateDirectory = Path.GetFullPath(text);
                configuredVersion = myIniFile.Read(StringResources.gwx(1031702890), StringResources.gwx(1031702856), string.Empty);
            }
        }
        else
        {
            myIniFile.Write(StringResources.gwx(1031702890), StringResources.gwx(1031702873), string.Empty);
            myIniFile.Write(StringResources.gwx(1031702890), StringResources.gwx(1031702856), StringResources.gwx(1031702844));
        }
        // Runs in both branches, so these two entries are rewritten each time a helper is
        // constructed.
        myIniFile.Write(StringResources.gwx(1031702890), StringResources.gwx(1031702826), Path.GetFileName(Application.ExecutablePath));
        myIniFile.Write(StringResources.gwx(1031702890), StringResources.gwx(1031702808), Application.ProductVersion);
    }
    public void CheckForUpdate()
    {
        if (string.IsNullOrWhiteSpace(updateDirectory))
        {
            LogHelper.Trace(StringResources.gwx(1031702795));
            return;
        }
        string fullPath = Path.GetFullPath(updateDirectory + StringResources.gwx(1031703026));
        if (!File.Exists(fullPath))
        {
            return;
        }
        // Failures while parsing the manifest, copying the updater or starting the process are
        // logged and swallowed here.
        try
        {
            UpdateManifest manifest = JsonConvert.DeserializeObject<UpdateManifest>(File.ReadAllText(fullPath));
            if (manifest != null)
            {
                string productVersion = Application.ProductVersion;
                if (IsNewerVersion(manifest.Version, productVersion) && manifest.Version != configuredVersion)
                {
                    SyncUpdater(manifest.UpdaterMD5);
                    // This path is checked on its own, regardless of whether SyncUpdater copied
                    // anything.
                    string fullPath2 = Path.GetFullPath(StringResources.gwx(1031703010));
                    if (File.Exists(fullPath2))
                    {
                        Process.Start(fullPath2, StringResources.gwx(1031702997));
                        // The process ends right after launching, so nothing after this call runs.
                        ProcessHelpler.KillSelf();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031702976) + ex.Message);
        }
    }
    /// <summary>
    /// Copies the source file over the local path only when the source's salted hash equals the
    /// expected value and the local file is missing or its salted hash differs.
    /// </summary>
    private void SyncUpdater(string updaterMd5)
    {
        if (string.IsNullOrWhiteSpace(updaterMd5))
        {
            return;
        }
        string fullPath = Path.GetFullPath(updateDirectory + StringResources.gwx(1031702953));
        string fullPath2 = Path.GetFullPath(StringResources.gwx(1031702939));
        bool flag = false;
        string b = string.Empty;
        if (!File.Exists(fullPath))
        {
            return;
        }
        b = SaltedHash(Md5Helper.HashFile(fullPath));
        if (b != updaterMd5)
        {
            return;
        }
        if (!File.Exists(fullPath2))
        {
            flag |= true;
        }
        else
        {
            string text = SaltedHash(Md5Helper.HashFile(fullPath2));
            if (b != text)
            {
                flag |= true;
            }
        }
        if (flag)
        {
            File.Copy(fullPath, fullPath2, true);
        }
    }
    private bool IsNewerVersion(string remoteVersion, string localVersion)
    {
        bool result = false;
        if (string.IsNullOrWhiteSpace(remoteVersion))
        {
            return false;
        }
        if (string.IsNullOrWhiteSpace(localVersion))
        {
            return true;
        }
        int[] array = ParseVersion(remoteVersion);
        int[] array2 = ParseVersion(localVersion);
        if (array.Length == 4 && array2.Length == 4)
        {
            for (int i = 0; i < 4; i++)
            {
                if (array[i] > array2[i])
                {
                    result = true;
                    break;
                }
                if (array[i] < array2[i])
                {
                    break;
                }
            }
        }
        return result;
    }
    private int[] ParseVersion(string version)
    {
        // If any part fails int.Parse, as with "1.2.x.4" or "1..2", the empty catch returns this
        // empty array, which IsNewerVersion treats as not newer.
        int[] result = new int[0];
        version = version.Trim();
        try
        {
            if (!string.IsNullOrWhiteSpace(version))
            {
                result = (from part in version.Split('.')
                          select int.Parse(part)).ToArray();
            }
        }
        catch
        {
        }
        return result;
    }
    private string SaltedHash(string hash)
    {
        // Both hashes compared in SyncUpdater pass through this, so the salt has to match on each
        // side.
        return Md5Helper.HashString(hash + StringResources.gwx(1031702922) + hash, null);
    }
    /// <summary>
    /// Compares the file's unsalted MD5 with the given hash, and returns false when the file does
    /// not exist.
    /// </summary>
    private bool FileHashEquals(string path, string hash)
    {
        path = Path.GetFullPath(path);
        if (!File.Exists(path))
        {
            return false;
        }
        return Md5Helper.HashFile(path) == hash;
    }
    public static void CheckInBackground()
    {
        // The task is not awaited, so an exception thrown by the constructor is not observed by
        // the caller.
        Task.Run(delegate
        {
            new StartupHelper().CheckForUpdate();
        });
    }
}
