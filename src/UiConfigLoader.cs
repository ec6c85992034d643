/*
 * Builds lists of UI scheme descriptors, either from a remote service or from local XML files.
 * LoadRemoteConfigs fetches JSON and maps each entry of its Results array to a SourceInfo,
 * returning null on any failure. LoadLocalConfigs maps each scheme file to one. GetInstance hands
 * out a shared instance created lazily under a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Weighing;

public sealed class UiConfigLoader
{
    public UiConfigLoader() { }

    private static UiConfigLoader instance = null;
    private static readonly object lockhelper = new object();
    /// <summary>
    /// Double-checked locking: the outer check skips the lock once the instance exists, and the
    /// inner check stops two threads that both saw null from each creating an instance.
    /// </summary>
    public static UiConfigLoader GetInstance()
    {
        if (instance == null)
        {
            lock (lockhelper)
            {
                if (instance == null)
                    instance = new UiConfigLoader();
            }
        }
        return instance;
    }

    public List<SourceInfo> LoadRemoteConfigs()
    {
        try
        {
            // The request URL is the configured download address with the key appended.
            string serverStatus = Weighing.Comm.HttpHelper.HttpGet(OptionsHelper.Options.DownloadUIConfigUrl + "YOUR_APP_KEY", null);
            JObject jsonObj = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(serverStatus);

            SourceInfo item;
            List<SourceInfo> list = new List<SourceInfo>();

            // A missing Results key makes members null, and Count then throws into the catch
            // below.
            JToken members = jsonObj["Results"];

            if (members.Count() > 0)
            {
                foreach (var jtk in members)
                {
                    item = new SourceInfo();

                    // SchemeName fills both path and label; PanelList is split on semicolons, so
                    // "A;B" becomes two tags.
                    item.SetName(jtk["SchemeEditor"].ToString());
                    item.SetPath(jtk["SchemeName"].ToString());
                    item.SetLabel(jtk["SchemeName"].ToString());
                    item.SetTags(Utils.SplitToList(jtk["PanelList"].ToString(), ";"));

                    list.Add(item);
                }
            }

            return list;
        }
        catch (Exception ex)
        {
            LogHelper.Error("获取服务器上的UI方案失败:", ex);
        }

        // Reached only after an exception, so null means failure, while an empty list means the
        // server returned no schemes.
        return null;
    }

    public List<SourceInfo> LoadLocalConfigs()
    {
        List<SourceInfo> list = new List<SourceInfo>();

        // There is no catch here, so file-system errors propagate to the caller.
        foreach (string uiScheme in Utils.GetFileNames("XmlFile\\UIScheme", "*.xml", false))
        {
            FileInfo fileInfo = new FileInfo(uiScheme);

            SourceInfo item = new SourceInfo();

            // The label keeps the string exactly as GetFileNames returns it, while name and path
            // use only the file name with its extension.
            item.SetLabel(uiScheme);
            item.SetName(fileInfo.Name);
            item.SetPath(fileInfo.Name);

            list.Add(item);
        }

        return list;
    }
}
