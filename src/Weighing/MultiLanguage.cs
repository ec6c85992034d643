/*
 * Translates UI text through one static, case-insensitive dictionary that maps keys to text. The
 * dictionary is loaded lazily: each Translate overload calls EnsureReady, which reads the Loaded
 * property. On first use, that read loads Resources/{LangCode}.resx and then lays the entries of
 * Resources\RchPrint.resx over it. SwitchLanguage clears the loaded instance so that the next call
 * reloads for the new code, and the update methods write changed entries back to resx files sorted
 * by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Diagnostics;

namespace Weighing
{
    public partial class MultiLanguage
    {
        /// <summary>
        /// 多语言翻译
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        public static string Translate(string key, string defVal = "")
        {
            // An empty key gives an empty string, not the default.
            if (key.IsNullOrEmpty()) return string.Empty;

            // The fallback is defVal when given and otherwise the key itself; for example, key
            // Save with no entry and no default returns Save.
            string val = defVal.IsNullOrEmpty() ? key : defVal;

            EnsureReady();

            //load custome 
            if (MultiLanguageDict.Count > 0)
            {
                if (MultiLanguageDict.ContainsKey(key))
                {
                    string tmp = MultiLanguageDict[key];
                    // An entry with empty text is ignored, so the fallback is kept.
                    if (!string.IsNullOrEmpty(tmp)) val = tmp;
                }
            }

            return val;
        }

        public static void Translate(string ctlType, Control ctl, bool selfIncluded = true)
        {
            if (ctl == null) return;

            EnsureReady();

            // With selfIncluded, the control's own text is looked up under the bare prefix.
            if (selfIncluded && MultiLanguageDict.Keys.Contains(ctlType))
            {
                ctl.BeginSetText(MultiLanguageDict[ctlType]);
            }

            foreach (Control item in ctl.SubControls(false))
            {
                // Each child returned by SubControls is looked up under prefix.Name.
                string key = ctlType + "." + item.Name;
                if (MultiLanguageDict.Keys.Contains(key))
                {
                    item.BeginSetText(MultiLanguageDict[key]);
                }

                // When the parent is a ToolStrip, its menu items are also translated through the
                // ToolStrip overload with the same prefix.
                if (ctl is ToolStrip)
                {
                    var ts = ctl as ToolStrip;
                    Translate(ctlType, ts);
                }
            }
        }

        public static void Translate(string frmName, ToolStrip ts)
        {
            if (ts == null || frmName.IsNullOrWhiteSpace()) return;

            EnsureReady();

            List<ToolStripDropDownItem> menus = ts.SubMenuItems();

            foreach (var item in menus)
            {
                string key = frmName + "." + item.Name;
                if (MultiLanguageDict.Keys.Contains(key))
                {
                    // Menu items are set directly through Text, whereas the control overload goes
                    // through BeginSetText.
                    item.Text = MultiLanguageDict[key];
                }
            }
        }

        /// <summary>
        /// Calls to this method are compiled only in builds that define DEBUG and are removed
        /// elsewhere.
        /// </summary>
        [Conditional("DEBUG")]
        public void UpdateLang(string key, string text)
        {
            key = key.Trim();
            text = text.Trim();
            if (key.IsNullOrEmpty() || text.IsNullOrEmpty()) return;

            // Updates the in-memory entry and then writes the base file of the current language,
            // not the customer file.
            MultiLanguageDict[key] = text;

            //res
            string resFile = Path.GetFullPath($@"Resources/{LangCode}.resx");
            Dictionary<string, string> oldDict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            if (File.Exists(resFile))
            {
                var res = LoadDictionary(resFile);
                oldDict = res;
            }

            if (!text.IsNullOrEmpty())
            {
                oldDict[key] = text;
            }

            // The whole file is rewritten from the merged dictionary, with keys in ascending
            // order.
            WriteResource(oldDict, resFile, true);
        }

        public void UpdateCustLang(Dictionary<string, string> newDic)
        {
            if (newDic == null || newDic.Count < 1) return;

            // A missing customer file gives an empty dictionary, so the first update creates the
            // file.
            Dictionary<string, string> oldDict = LoadDictionary(CustLangFile);

            foreach (var item in newDic)
            {
                oldDict[item.Key] = item.Value;
            }

            WriteResource(oldDict, CustLangFile, true);
            // Reloads the base file and the customer overrides so that the in-memory dictionary
            // matches the files.
            RefreshCurrLang();
        }

        public bool UpdateCustLang(string key, string text)
        {
            key = key.Trim();
            text = text.Trim();
            if (key.IsNullOrEmpty()) return false;

            // Set before the file is touched; when the text is empty, the reload at the end
            // replaces this empty value with the base translation.
            MultiLanguageDict[key] = text;

            //res
            string resFile = Path.GetFullPath(CustLangFile);
            Dictionary<string, string> oldDict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            bool refresh = false;

            if (File.Exists(resFile))
            {
                var res = LoadDictionary(resFile);
                oldDict = res;
            }

            // Empty text removes the customer override, and the refresh below brings back the base
            // file's text.
            if (string.IsNullOrEmpty(text))
            {
                if (oldDict.Keys.Contains(key))
                {
                    oldDict.Remove(key);
                }
                refresh = true;
            }
            else
            {
                oldDict[key] = text;
                MultiLanguageDict[key] = text;
            }

            WriteResource(oldDict, resFile, true);

            if (refresh) RefreshCurrLang();

            // Returns false only for an empty key.
            return true;
        }

        public static void SwitchLanguage(string langCode)
        {
            // Clearing _instance makes the next EnsureReady reload the dictionary; until then the
            // old language's entries stay in use.
            LangCode = langCode;
            _instance = null;
        }

        #region static
        /// <summary>
        /// 根据控件类型得到指定翻译
        /// </summary>
        /// <param name="c"></param>
        public static bool IsAutoTransType(Control c)
        {
            // True for Label, TabPage, ButtonBase, GroupBox and CheckBox; CheckBox derives from
            // ButtonBase, so the earlier branch already catches it.
            bool selfTranslateok = false;
            if (c is Label)
            {
                selfTranslateok = true;
            }
            else if (c is TabPage)
            {
                selfTranslateok = true;
            }
            else if (c is ButtonBase)
            {
                selfTranslateok = true;
            }
            else if (c is GroupBox)
            {
                selfTranslateok = true;

            }
            else if (c is CheckBox)
            {
                selfTranslateok = true;
            }
            return selfTranslateok;
        }
        #endregion

        #region help

        private static void EnsureReady()
        {
            // Reading Loaded performs the first load, and the null test only forces that read.
            if (MultiLanguage.Loaded == null) return;
        }

        public void RefreshCurrLang()
        {
            PrepareTransData();
        }

        private void PrepareTransData()
        {
            if (string.IsNullOrEmpty(MultiLanguage.LangCode))
            {
                // An empty code falls back to zh-CN, and the fallback is written back to LangCode.
                MultiLanguage.LangCode = DefaultCode;
            }

            string resFile = Path.GetFullPath($@"Resources/{MultiLanguage.LangCode}.resx");
            // A code without a matching file, such as fr-FR when Resources/fr-FR.resx is absent,
            // also falls back to zh-CN.
            if (!File.Exists(resFile))
            {
                MultiLanguage.LangCode = DefaultCode;
                resFile = Path.GetFullPath($@"Resources/{MultiLanguage.LangCode}.resx");
            }

            MultiLanguageDict = LoadDictionary(resFile);
            // Customer overrides are applied only after the base file is loaded, because
            // LoadDictionary replaces the whole dictionary.
            LoadCustDict();
        }


        private void LoadCustDict()
        {
            if (MultiLanguageDict == null)
            {
                MessageBox.Show("没有找到对应的多语言资源文件,请检查");
                return;
            }

            string custFile = Path.GetFullPath(CustLangFile);
            if (File.Exists(custFile))
            {
                var dic = LoadDictionary(custFile);
                foreach (string key in dic.Keys)
                {
                    // Customer entries replace base entries with the same key, matched ignoring
                    // case.
                    MultiLanguageDict[key] = dic[key];
                }
            }
        }

        /// <summary>
        /// 加载字典
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private static Dictionary<string, string> LoadDictionary(string file)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(file))
            {
                return dict;
            }

            ResXResourceReader resr = new ResXResourceReader(file);
            // With data nodes enabled, each entry's value is a ResXDataNode, whose name and value
            // are read below.
            resr.UseResXDataNodes = true;
            try
            {
                foreach (System.Collections.DictionaryEntry item in resr)
                {
                    var node = item.Value as ResXDataNode;
                    if (!node.Name.IsNullOrEmpty())
                    {
                        // A later entry with the same name, ignoring case, overwrites an earlier
                        // one.
                        dict[node.Name] = node.GetValue((System.ComponentModel.Design.ITypeResolutionService)null).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error is shown in a message box, and the entries read so far are
                // returned.
                MessageBox.Show(ex.Message);
            }

            return dict;
        }

        private static void WriteResource(Dictionary<string, string> dict, string file, bool asc = false)
        {
            if (dict == null) return;

            ResXResourceWriter resw = new ResXResourceWriter(file);

            try
            {
                var list = dict.Keys.ToList();
                // Keys are sorted with the default string comparer, and asc false reverses that
                // order.
                list.Sort();

                if (!asc) list.Reverse();

                foreach (var item in list)
                {
                    resw.AddResource(item, dict[item]);
                }
                // Generate writes the file and replaces its previous content; Dispose in finally
                // runs even when writing fails.
                resw.Generate();
            }
            finally
            {
                resw.Dispose();
            }
        }

        #endregion

        #region 单例
        protected MultiLanguage()
        {
        }
        private static MultiLanguage _instance = null;
        private static readonly object Locker = new object();
        private readonly string DefaultCode = "zh-CN";
        /// <summary>
        /// Double-checked lock: the first reader takes Instance under Locker and loads the
        /// translation data once. Later reads return the same object until SwitchLanguage clears
        /// it.
        /// </summary>
        private static MultiLanguage Loaded
        {
            get
            {
                if (_instance == null)
                {
                    lock (Locker)
                    {
                        if (_instance == null)
                        {
                            _instance = Instance;
                            _instance.PrepareTransData();
                        }
                    }
                }
                return _instance;
            }
        }

        static string _currLangCode = "zh-CN";
        public static string LangCode
        {
            get { return MultiLanguage._currLangCode; }
            set { MultiLanguage._currLangCode = value; }
        }
        /// <summary>
        /// Shared by all instances; PrepareTransData replaces it as a whole, and the update methods
        /// change it in place.
        /// </summary>
        private static Dictionary<string, string> MultiLanguageDict;

        /// <summary>The folder of the language resource files (Resources, as EnsureReady reads them).</summary>
        public static string LanguageResourceDir => Path.GetFullPath("Resources");

        /// <summary>The file pattern of the language resource files.</summary>
        public static string LanguageResourceSuffix => "*.resx";

        /// <summary>The part of a language file's name that is not the language; a hidden string.</summary>
        public static string LanguageResourceDicKey => Weighing.Comm.Extensions.JoinStr();

        #endregion

        private readonly string LangPath = @"Resources\";
        /// <summary>
        /// A relative path, resolved against the current working directory by Path.GetFullPath.
        /// </summary>
        private readonly string CustLangFile = $@"Resources\RchPrint.resx";

        /// <summary>
        /// Does not call EnsureReady, so it reads whatever dictionary is loaded at that moment.
        /// </summary>
        public static bool ContainsKey(string key) => MultiLanguageDict.ContainsKey(key);
    }
}
