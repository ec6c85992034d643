/// <summary>
/// Finds translation keys that the source files use but the Chinese resource file lacks, and adds a
/// debug menu entry. ShowUnusedResources calls FindUnlocalizedKeys, which compares the keys from
/// ScanSourceKeys with the keys loaded from lang\Weighing.zh-CN.resx. ScanSourceKeys finds
/// Weighing.exe.Config beside the executable and asks GetProjectFiles for paths built from its
/// probing entries. It then reads each path line by line and pulls out the first quoted argument of
/// each MultiLanguage.Translate call. A missing config gives null, and that null is passed along
/// until no dialog is shown.
/// </summary>
public static class FileMenuHelper {
    /// <summary>
    /// Calls to this method are removed at compile time unless the KDDEBUG symbol is defined where
    /// it is called.
    /// </summary>
    [System.Diagnostics.Conditional("KDDEBUG")]
    public static void AddDebugMenuItem(System.Windows.Forms.ContextMenuStrip contextMenuStrip) {
        ThemedMenuItem x = new ThemedMenuItem() {
            Name = "dEBUGToolStripMenuItem",
            Text = "DEBUG..."
        };
        x.Click += new System.EventHandler(FileMenuHelper.OnMenuClick_ShowDebugForm);
        contextMenuStrip.Items.Add(x);
    }
    private static void OnMenuClick_ShowDebugForm(object a, System.EventArgs b) {
        ResxEditorForm debugform = new ResxEditorForm();
        debugform.Show();
    }
    public static void ShowUnusedResources() {
        string[] array = FileMenuHelper.FindUnlocalizedKeys();
        // The dialog opens only when at least one missing key was found; null or empty means
        // nothing is shown.
        if (array != null && array.Length > 0) {
            ExportForm dialog = new ExportForm {
                Text = "插入可能缺少的语言设置.."
            };
            dialog.SetContent(array);
            dialog.ShowDialog();
        }
    }
    public static string[] ScanSourceKeys() {
        int tint;
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        string str;
        string text = System.IO.Path.GetFullPath(System.Windows.Forms.Application.StartupPath + "\\Weighing.exe.Config");
        if (!System.IO.File.Exists(text)) {
            System.Windows.Forms.MessageBox.Show("指定路径下不存在Weighing.exe.Config文件。");
            // The null return goes through FindUnlocalizedKeys unchanged, so no comparison is
            // made.
            return null;
        }
        foreach (string key in FileMenuHelper.GetProjectFiles(text)) {
            string[] readAllLines = System.IO.File.ReadAllLines(key, System.Text.Encoding.UTF8);
            for (int j = 0; j < readAllLines.Length; j++) {
                tint = readAllLines[j].IndexOf("MultiLanguage.Translate(\"");
                // Lines without the call are skipped, and so are lines where it starts at column
                // zero.
                if (tint <= 0) {
                    continue;
                }
                // The line is kept if the cast text is absent or appears only after the call.
                if (!readAllLines[j].Contains("(DateTime?)(object)") || readAllLines[j].IndexOf("(DateTime?)(object)") > tint) {
                    // The offset moves the start past the matched text, and the key
                    // is read from there up to the next quote, comma and space.
                    tint += 25;
                    // Example: in x = MultiLanguage.Translate("Save", "Save"), the match is at 4
                    // and the key starts at 29, so the closing quote is found right after Save.
                    int num3 = readAllLines[j].IndexOf("\", ", tint);
                    // An empty key ("") makes num3 equal tint, so it is not added.
                    if (num3 > tint) {
                        str = readAllLines[j].Substring(tint, num3 - tint);
                        // The list.Contains test keeps each key only once.
                        if (!str.Contains("^\\d+$") && !str.Contains("^\\w+\\.\\w+$") && !list.Contains(str)) {
                            list.Add(str);
                        }
                    }
                }
            }
        }
        if (list != null) {
            // Sorting with the default string comparer gives the result a stable order.
            list.Sort();
        }
        return list.ToArray();
    }
    public static string[] FindUnlocalizedKeys() {
        string[] result = null;
        System.Collections.Generic.Dictionary<string, string> dictionary = Weighing.ResxHelper.ResxToDic("lang\\Weighing.zh-CN.resx");
        string[] candidateDictionaryNames = FileMenuHelper.ScanSourceKeys();
        if (dictionary != null && candidateDictionaryNames != null) {
            // Except gives the distinct source keys that are not resource keys. For example,
            // source {A, B, C} and resource {A, C} give {B}.
            result = System.Linq.Enumerable.ToArray<string>(System.Linq.Enumerable.Except<string>(candidateDictionaryNames, dictionary.Keys));
        }
        return result;
    }
    public static string[] GetProjectFiles(string filePath) {
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        System.Xml.XmlNamespaceManager xmlNamespaceManager;
        string directoryName = System.IO.Path.GetDirectoryName(filePath);
        if (!System.IO.File.Exists(filePath)) {
            // A missing config gives an empty array, not null.
            return list.ToArray();
        }
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        document.Load(filePath);
        xmlNamespaceManager = new System.Xml.XmlNamespaceManager(document.NameTable);
        // The prefix is needed because the XPath must match elements in the assembly-binding
        // namespace.
        xmlNamespaceManager.AddNamespace("ns", "urn:schemas-microsoft-com:asm.v1");
        foreach (System.Xml.XmlNode selectNode in document.SelectNodes("//ns:assemblyBinding/ns:probing/@privatePath", xmlNamespaceManager)) {
            // Each privatePath attribute value is resolved against the config's directory.
            list.Add(System.IO.Path.Combine(directoryName, selectNode.Value));
        }
        return list.ToArray();
    }
}
