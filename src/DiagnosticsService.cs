using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;

/// <summary>
/// A configuration package (the .dat/.json files of the about, update and layout screens): a header
/// (versions, station, export time, description), the clients it goes to (lines "a|b|c|d") and the
/// exported configuration tables (control process, field definitions, system settings), each as the
/// JSON its BLL exports and imports. GetInstance is the package of this
/// station; LoadFromFile reads one from a file.
/// </summary>
public sealed class DiagnosticsService
{
    private static DiagnosticsService instance;
    private static readonly object locker = new object();

    /// <summary>The configuration tables of a package, by name, with the BLL that exports and imports each.</summary>
    private static readonly Dictionary<string, IConfigIO> tables = new Dictionary<string, IConfigIO>
    {
        { nameof(ControlProcessBLL), ControlProcessBLL.Instance },
        { nameof(FieldDefinitionBLL), FieldDefinitionBLL.Instance },
        { nameof(SystemSettingsBLL), SystemSettingsBLL.Instance }
    };

    public ExportHeader Header { get; set; } = new ExportHeader(null);

    public List<string> Clients { get; set; } = new List<string>();

    public Dictionary<string, string> Configs { get; set; } = new Dictionary<string, string>();

    private EventHandler statusChanged;
    private EventHandler<MessageArgs> messageReceived;

    /// <summary>The package of this station; its header is the shared model that Export writes.</summary>
    public static DiagnosticsService GetInstance()
    {
        lock (locker)
        {
            if (instance == null)
            {
                instance = new DiagnosticsService();
            }
            SysOptions options = OptionsHelper.Options;
            instance.Header.AppVer = Application.ProductVersion;
            instance.Header.DogVer = UserLoginManager.CurrentDogInfo?.DogVerName;
            instance.Header.ConfigVer = options.AppVersion;
            instance.Header.StationName = options.StationName;
            return instance;
        }
    }

    /// <summary>Reads a package written by Export.</summary>
    public static DiagnosticsService LoadFromFile(string fileName)
    {
        return File.ReadAllText(fileName).ToObject<DiagnosticsService>();
    }

    /// <summary>Adds a listener for the progress texts (TextEventArgs) of Apply.</summary>
    public void AddStatusHandler(EventHandler handler)
    {
        statusChanged += handler;
    }

    /// <summary>The header of the package.</summary>
    public ExportHeader GetHeader()
    {
        return Header;
    }

    /// <summary>The clients of the package, one "a|b|c|d" line each.</summary>
    public List<string> GetClients()
    {
        return Clients;
    }

    public ExportHeader GetAboutModel()
    {
        return Header;
    }

    public ExportHeader GetUIConfig()
    {
        return Header;
    }

    /// <summary>Writes the header and this station's configuration tables to the file.</summary>
    public void Export(string fileName)
    {
        foreach (KeyValuePair<string, IConfigIO> table in tables)
        {
            Configs[table.Key] = table.Value.Export();
        }
        string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
        if (!Directory.Exists(folder))
        {
            Directory.CreateDirectory(folder);
        }
        File.WriteAllText(fileName, this.ToJson());
    }

    /// <summary>Saves the current configuration to the file, as Export does.</summary>
    public void UploadUIConfig(string fileName)
    {
        Export(fileName);
    }

    /// <summary>Adds a listener told when Apply has finished.</summary>
    public void AddMessageHandler(EventHandler<MessageArgs> handler)
    {
        messageReceived += handler;
    }

    /// <summary>The configuration tables of the package.</summary>
    public Dictionary<string, string> Load()
    {
        return Configs;
    }

    /// <summary>
    /// Imports each table into this station through its BLL (Import: -1 empty, 0 done, 1 failed),
    /// telling the progress, then tells the message listeners.
    /// </summary>
    public void Apply(Dictionary<string, string> configs)
    {
        List<string> results = new List<string>();
        foreach (KeyValuePair<string, string> config in configs)
        {
            IConfigIO table;
            if (!tables.TryGetValue(config.Key, out table))
            {
                continue;
            }
            int result = table.Import(config.Value);
            results.Add(config.Key + ":" + result);
            TextEventArgs args = new TextEventArgs();
            args.SetText(config.Key + ":" + result);
            statusChanged?.Invoke(this, args);
        }
        messageReceived?.Invoke(this, new MessageArgs(string.Join(",", results)));
    }
}
