/*
 * Provides translated UI text from INI files through one shared instance obtained by GetInstance.
 * Setting a non-blank LangCode, or calling Refresh, rebuilds the in-memory section map. It reads
 * the default file for the code and then the custom file, so custom entries override default ones
 * key by key. Until that happens the map is empty and lookups return their fallback text. Trans
 * and TransWithPrefix look strings up in that map, and the control and ToolStrip overloads apply
 * them to WinForms controls by name. Custom edits, including JSON imports, are merged into the
 * custom file, the file is rewritten and the map is reloaded; Export reads that file back as JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Text;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// 配置文件的语言支持。
    /// </summary>
    public partial class IniLanguage : MultiLanguage
    {
        #region 静态变量

        /// <summary>
        /// Lazily created singleton; the constructor is private, so GetInstance is the only way to
        /// get an instance.
        /// </summary>
        private static IniLanguage instance;
        /// <summary>
        /// Guards creation in GetInstance so that concurrent first calls construct only one
        /// instance.
        /// </summary>
        private static readonly object syncLock = new object();

        #endregion

        #region 字段

        /// <summary>
        ///  字典。
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 语言文件夹。
        /// </summary>
        private string langDir = @"lang\";

        /// <summary>
        /// 语言代码。
        /// </summary>
        private string langCode = DEF_LANG;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数。
        /// </summary>
        private IniLanguage()
        {
        }

        #endregion

        #region 属性

        /// <summary>
        /// 语言文件夹。
        /// </summary>
        public override string LangDir
        {
            get { return langDir; }
            // Changing the folder reloads nothing: it affects DefaultLangFile and GetLangList, and
            // the loaded text changes only on the next LangCode assignment or Refresh.
            set { langDir = value; }
        }

        /// <summary>
        /// 语言代码。
        /// </summary>
        public new string LangCode
        {
            // Declared with new, so code holding a MultiLanguage reference reaches the base
            // class's LangCode instead of this property and does not trigger the reload below.
            get
            {
                return langCode;
            }
            set
            {
                // Null or blank codes are ignored. Any other code, even the current one, triggers
                // a full reload. langCode must be assigned before loading because DefaultLangFile
                // and CustomLangFile build their names from it.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    langCode = value;
                    this.CheckLangFiles();
                    this.LoadLangData();
                }
            }
        }

        /// <summary>
        /// 是否默认语言。
        /// </summary>
        public override bool IsDefaultLang
        {
            // Ordinal, case-sensitive comparison with DEF_LANG, so a code that differs only in
            // letter case is not treated as the default.
            get { return LangCode == DEF_LANG; }
        }

        /// <summary>
        /// 默认文件。
        /// </summary>
        public string DefaultLangFile
        {
            // Built from LangDir and the current code; for example, code fr names a file
            // default_fr.ini inside LangDir. GetFullPath resolves a relative LangDir against the
            // process's current directory.
            get { return System.IO.Path.GetFullPath(this.LangDir + @"\default_" + LangCode + ".ini"); }
        }

        /// <summary>
        /// 自定义语言文件。
        /// </summary>
        public string CustomLangFile
        {
            // Fixed to app\lang under the current directory and independent of LangDir;
            // UpdateCustLang, Export and LoadLangData all use this path.
            get { return System.IO.Path.GetFullPath(@"app\lang\custom_" + LangCode + ".ini"); }
        }

        /// <summary>
        /// 获取实例
        /// </summary>
        public static IniLanguage GetInstance()
        {
            // The unlocked check avoids taking the lock once the instance exists; the second check
            // inside the lock stops two threads that both saw null from each creating one.
            if (instance == null)
            {
                lock (syncLock)
                {
                    if (instance == null)
                    {
                        instance = new IniLanguage();
                    }
                }
            }

            return instance;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取可用的语言列表。
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetLangList()
        {
            // This is a lazy iterator, so the directory is read only when the result is
            // enumerated, and again on each enumeration. Every top-level .ini file is listed, with
            // its file name as both key and value. Nothing is yielded when LangDir is blank or
            // does not exist.
            if (!string.IsNullOrWhiteSpace(this.LangDir) && Directory.Exists(this.LangDir))
            {
                foreach (FileInfo file in new DirectoryInfo(this.LangDir).GetFiles("*.ini", SearchOption.TopDirectoryOnly))
                {
                    yield return new KeyValuePair<string, string>(file.Name, file.Name);
                }
            }
        }

        /// <summary>
        /// 重新加载字典文件。
        /// </summary>
        public override void Refresh()
        {
            // Rebuilds the whole map from the two files on disk.
            this.LoadLangData();
        }

        /// <summary>
        /// 更新自定义语言项。
        /// </summary>
        /// <param name="newDic">新的词典。</param>
        /// <param name="prefix">区段</param>
        public override void UpdateCustLang(IEnumerable<KeyValuePair<string, string>> newDic, string prefix = null)
        {
            // Does nothing for a null or empty sequence. The sequence is enumerated twice, once by
            // Count and once by the loop, so a lazy source must yield the same items both times.
            if (newDic != null && newDic.Count() > 0)
            {
                string filePath = this.CustomLangFile;
                string sPrefix = prefix ?? GENERAL_PREFIX;
                // Reads the current custom file, or an empty map if it is missing, so existing
                // sections and entries survive the rewrite.
                Dictionary<string, Dictionary<string, string>> fileIni = ReadLangFile(filePath);
                // Entries in a section already in the file are matched case-sensitively, because
                // ReadLangFile builds inner dictionaries with the default comparer; a section
                // created here matches case-insensitively.
                if (!fileIni.ContainsKey(sPrefix))
                {
                    fileIni[sPrefix] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                }

                Dictionary<string, string> tDic = fileIni[sPrefix];
                foreach (var item in newDic)
                {
                    // Blank keys are skipped, and a repeated key overwrites the earlier one, so
                    // the last occurrence in newDic wins.
                    if (!string.IsNullOrWhiteSpace(item.Key))
                    {
                        tDic[item.Key] = item.Value;
                    }
                }

                // Each call rewrites the whole file and then reloads both files; translations show
                // the change only after this Refresh.
                WriteCustLang(filePath, fileIni);
                this.Refresh();
            }
        }

        /// <summary>
        /// 更新自定义语言项。
        /// </summary>
        public override void UpdateCustLang(string key, string text, string prefix = null)
        {
            // A blank key is ignored; a null text is written as an empty value (key=) because
            // WriteCustLang concatenates it.
            if (!string.IsNullOrWhiteSpace(key))
            {
                Dictionary<string, string> newDic = new Dictionary<string, string>();
                newDic[key] = text;
                this.UpdateCustLang(newDic, prefix);
            }
        }

        /// <summary>
        /// 更新语言项。
        /// </summary>
        public override void UpdateLang(string key, string text, string prefix = null)
        {
        }

        /// <summary>
        /// 更新语言项。
        /// </summary>
        public override void UpdateLang(IEnumerable<KeyValuePair<string, string>> newDic, string prefix = null)
        {
        }

        /// <summary>
        /// 翻译一段文字。
        /// </summary>
        /// <param name="key">键值。</param>
        /// <param name="defVal">默认值，传null时为键值。</param>
        /// <returns>翻译的文字。</returns>
        public override string Trans(string key, string defVal = null)
        {
            // Looks only in the general section. When the key is missing there, the result is
            // defVal, or the key itself when defVal is null, so Trans of btnOk with no entry
            // returns btnOk.
            string transVal = defVal ?? key;
            if (this.sections.ContainsKey(GENERAL_PREFIX))
            {
                if (this.sections[GENERAL_PREFIX].TryGetValue(key, out string val))
                {
                    transVal = val;
                }
            }

            return transVal;
        }

        /// <summary>
        /// 按特定区域翻译一段文字.
        /// </summary>
        public override string TransWithPrefix(string prefix, string key, string defVal = null)
        {
            // Falls back to the general section only when the whole prefix section is missing. If
            // the section exists but lacks the key, the general section is not consulted and
            // defVal (or the key) is returned.
            string transVal = defVal ?? key;
            if (!this.sections.ContainsKey(prefix))
            {
                prefix = GENERAL_PREFIX;
            }

            if (this.sections.ContainsKey(prefix))
            {
                if (this.sections[prefix].TryGetValue(key, out string val))
                {
                    transVal = val;
                }
            }

            return transVal;
        }

        /// <summary>
        /// 翻译控件。
        /// </summary>
        /// <param name="ctlType">类型名称。</param>
        /// <param name="ctl">控件。</param>
        /// <param name="selfIncluded">包括子控件。</param>
        public override void Trans(string ctlType, Control ctl, bool selfIncluded = true)
        {
            // Null controls and blank type names are ignored. A ToolStrip is handled only by the
            // ToolStrip overload, so its child controls are not walked here.
            if (ctl != null && !string.IsNullOrWhiteSpace(ctlType))
            {
                if (ctl is ToolStrip ts)
                {
                    Trans(ts, ctlType);
                    return;
                }

                // The control's own text comes from the general section keyed by its type name,
                // not from that type's own section.
                if (selfIncluded && this.HasDefaultTrans(ctlType))
                {
                    // 取自身的翻译.
                    ctl.SetText(this.Trans(ctlType));
                }

                // Only direct children are visited. A UserControl child is translated recursively
                // from the section named after its own type, with selfIncluded false so its own
                // text stays. Other children are matched by Name in the ctlType section, and their
                // own children are not reached.
                foreach (Control sctl in ctl.Controls)
                {
                    if (sctl is UserControl)
                    {
                        Trans(sctl.GetType().Name, sctl, false);
                        continue;
                    }

                    string name = sctl.Name;
                    if (this.HasTrans(ctlType, sctl.Name))
                    {
                        string val = this.TransWithPrefix(ctlType, name);
                        sctl.SetText(val);
                    }
                }
            }
        }

        /// <summary>
        /// 翻译工具条。
        /// </summary>
        /// <param name="ts">工具条。</param>
        /// <param name="prefix">翻译节点前缀。</param>
        public void Trans(ToolStrip ts, string prefix)
        {
            if (ts != null)
            {
                // Nothing changes for an empty strip, a blank prefix, or a missing or empty
                // section. Items are matched by Name in the prefix section, and a missing or blank
                // translation leaves an item's text as it is.
                if (ts.Items?.Count > 0 && !string.IsNullOrWhiteSpace(prefix))
                {
                    var items = ts.SubMenuItems();
                    this.sections.TryGetValue(prefix, out Dictionary<string, string> pdic);
                    if (pdic != null && pdic.Count() > 0)
                    {
                        foreach (ToolStripDropDownItem item in items)
                        {
                            string key = item.Name;
                            pdic.TryGetValue(key, out string textTrans);
                            if (!string.IsNullOrWhiteSpace(textTrans))
                            {
                                item.Text = textTrans;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导入自定义语言.
        /// </summary>
        public override void Import(string json)
        {
            // Errors are logged, not thrown. A null or blank string deserializes to null and
            // changes nothing.
            try
            {
                // A JSON object is read as the section-to-entries map that Export writes, and
                // each section's entries go into that section.
                if (json?.TrimStart().StartsWith("{") == true)
                {
                    Dictionary<string, Dictionary<string, string>> secDic = json.DeserializeObject<Dictionary<string, Dictionary<string, string>>>();
                    if (secDic != null)
                    {
                        foreach (var sec in secDic)
                        {
                            // Each section goes through its own UpdateCustLang call, so an object
                            // with N sections rewrites the file and reloads N times;
                            // {"FormMain":{"btnOk":"OK"}} adds btnOk=OK under [FormMain].
                            this.UpdateCustLang(sec.Value, sec.Key);
                        }
                    }

                    return;
                }

                // Otherwise expects a JSON array of key/value pairs; every entry goes into the
                // general section.
                IEnumerable<KeyValuePair<string, string>> custDic = json.DeserializeObject<IEnumerable<KeyValuePair<string, string>>>();
                // The array form uses Newtonsoft's KeyValuePair shape, objects with Key and Value
                // properties such as [{"Key":"btnOk","Value":"OK"}], and every entry goes to the
                // general section.
                if (custDic != null && custDic.Count() > 0)
                {
                    this.UpdateCustLang(custDic);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("反序列化出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 导出自定义语言.
        /// </summary>
        public override string Export()
        {
            // Exports the custom file as a section-to-entries map, which Import also reads.
            Dictionary<string, Dictionary<string, string>> custDic = ReadLangFile(this.CustomLangFile);
            if (custDic == null)
            {
                return null;
            }

            // A missing custom file reads as an empty map and exports as {}; the output is the
            // object form that Import accepts.
            return custDic.SerializeObject();
        }
        #endregion

        private void LoadLangData()
        {
            try
            {
                // Clearing first makes entries removed from the files disappear. The general
                // section is created up front so that Trans has a section to search even when
                // neither file exists.
                this.sections.Clear();
                this.sections[GENERAL_PREFIX] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                // Order matters: the custom file is merged after the default one, so for the same
                // section and key the custom value wins; default [Main] title=A with custom [Main]
                // title=B leaves title=B.
                string[] langFiles = { DefaultLangFile, CustomLangFile };

                foreach (var file in langFiles)
                {
                    Dictionary<string, Dictionary<string, string>> fileIni = ReadLangFile(file);

                    Dictionary<string, string> tDic;
                    foreach (var item in fileIni)
                    {
                        if (!this.sections.ContainsKey(item.Key))
                        {
                            // Sections are rebuilt with a case-insensitive comparer, so lookups
                            // through the map ignore key case even though ReadLangFile's inner
                            // dictionaries do not.
                            this.sections[item.Key] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        }

                        tDic = this.sections[item.Key];
                        foreach (var kv in item.Value)
                        {
                            tDic[kv.Key] = kv.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part way through leaves whatever was merged before it, and the failure
                // is only logged.
                LogHelper.Error("LoadDic() --> " + ex.Message);
            }
        }

        #region Private

        /// <summary>
        /// 包含
        /// </summary>
        private bool HasDefaultTrans(string key)
        {
            return this.HasTrans(GENERAL_PREFIX, key);
        }

        /// <summary>
        /// 包含
        /// </summary>
        private bool HasTrans(string type, string name)
        {
            // False for an empty type or name, or for an unknown section. Section names and keys
            // both match case-insensitively, because LoadLangData builds every section that way.
            bool contains = false;
            if (!string.IsNullOrEmpty(type) && !string.IsNullOrEmpty(name) && this.sections.ContainsKey(type))
            {
                contains = this.sections[type].ContainsKey(name);
            }

            return contains;
        }

        /// <summary>
        /// 解析ini配置文件
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> ReadLangFile(string filePath)
        {
            // Parses a small INI dialect. Each line is trimmed; a line starting with [ and ending
            // with ] opens a section, and any other line containing = becomes an entry. Entries
            // before the first header, or after a blank header such as [], are dropped. A repeated
            // header continues the same section, and a later duplicate key replaces the earlier
            // one.
            string line;
            Dictionary<string, Dictionary<string, string>> dic = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            string prefix = string.Empty;
            try
            {
                if (File.Exists(filePath))
                {
                    foreach (string l in File.ReadAllLines(filePath, Encoding.UTF8))
                    {
                        line = l.Trim();
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            // 区块
                            if (line.First() ==  '[' && line.Last() == ']')
                            {
                                prefix = line.Substring(1, line.Length - 2).Trim();
                                if (!string.IsNullOrWhiteSpace(prefix) && !dic.ContainsKey(prefix))
                                {
                                    dic[prefix] = new Dictionary<string, string>();
                                }
                            }
                            else if (line.Contains("="))
                            {
                                // Only the first = splits, and key and value are not trimmed
                                // separately: a=b=c gives key a and value b=c, and name = Scale
                                // gives key "name " and value " Scale". A line like ;a=b is still
                                // an entry, with key ;a.
                                int index = line.IndexOf('=');
                                string key = line.Substring(0, index);
                                string val = line.Substring(index + 1);
                                if (!string.IsNullOrWhiteSpace(prefix))
                                {
                                    dic[prefix][key] = val;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A missing file is logged and yields an empty map, which callers treat as a
                    // file with no entries.
                    LogHelper.Error("语言文件不存在! " + filePath);                  
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("LoadDic() --> " + ex.Message);
            }

            // The returned map is never null, even when the file is missing or unreadable.
            return dic;
        }

        /// <summary>
        /// 写配置文件
        /// </summary>
        private static void WriteCustLang(string filePath, Dictionary<string, Dictionary<string, string>> dic)
        {
            // Writes nothing for a blank path or an empty map. The general section header comes
            // first even when the map has no such section. The other sections follow sorted by
            // name, each with its key=value lines sorted by key.
            if (!string.IsNullOrWhiteSpace(filePath) && dic != null && dic.Count() > 0)
            {
                try
                {
                    var pres = dic.Keys.OrderBy(p => p).ToList();
                    pres.Remove(GENERAL_PREFIX);
                    pres.Insert(0, GENERAL_PREFIX);

                    StringBuilder sb = new StringBuilder();
                    foreach (var pre in pres)
                    {
                        sb.AppendLine(string.Format("[{0}]", pre));
                        dic.TryGetValue(pre, out var tdic);
                        if (tdic != null && tdic.Count() > 0)
                        {
                            foreach (var kv in tdic.OrderBy(p => p.Key))
                            {
                                sb.AppendLine(kv.Key + @"=" + kv.Value);
                            }
                        }
                    }

                    // Written as UTF-8 to match ReadLangFile. The folder is not created here, so a
                    // missing app\lang folder makes the write fail, which is only logged.
                    File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("写配置文件出错：" + filePath + ";" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 检查语言文件.
        /// </summary>
        private void CheckLangFiles()
        {
            // Exceptions are logged and do not stop the LangCode setter from going on to load
            // data.
            try
            {
                string langFile = @"lang\" + this.langCode + @".ini";
                if (!File.Exists(langFile))
                {
                    langFile = @"lang\en-US.ini";
                }

                // 自定义语言文件.
                string custLang = @"app\lang\custom_" + this.langCode + @".ini";
                if (File.Exists(langFile))
                {
                    File.Exists(custLang);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        #endregion
    }
}
