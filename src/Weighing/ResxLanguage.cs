/*
 * Keeps a case-insensitive key-to-text translation table for a WinForms app and uses it to
 * translate strings, controls and menus. The table is built from .resx files and held by a single
 * lazily created instance. Setting LangCode or calling Refresh rebuilds the table: it is cleared,
 * the language's lib file (or the default language's lib file) is loaded, and then the customer
 * file is loaded, so later sources override earlier ones. UpdateCustLang and Import write edits
 * both to the customer file and to the live table, and Export serializes that customer file to
 * JSON. The constructor only copies seed files, so the table stays empty until LangCode is set or
 * Refresh is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Resources;
using System.Reflection;
namespace Weighing
{
    public partial class ResxLanguage : MultiLanguage
    {
        /// <summary>
        /// Instance field initializers run before this body, so CustLangFile here resolves with the
        /// initial "en-US" code.
        /// </summary>
        private ResxLanguage()
        {
            //将默认和自定义语言文件复制到执行路径
            CopyDefaultFiles();
        }
        #region  变量

        /// <summary>
        /// Created by GetInstance under instanceLock.
        /// </summary>
        public static ResxLanguage _instance;
        private static readonly object instanceLock = new object();
        /// <summary>
        /// Case-insensitive, so a lookup of "FRMMAIN\btnok" finds an entry stored as
        /// "FrmMain\btnOk". ReloadLanguage clears and refills it, and UpdateCustLang writes into it
        /// directly.
        /// </summary>
        private readonly Dictionary<string, string> translations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Paths are built by plain concatenation, as in LangDir + "lib-" + code + ".resx", so the
        /// value needs its trailing backslash. It is relative, so Path.GetFullPath resolves it
        /// against the current working directory.
        /// </summary>
        private string langDirectory = @"Language\";
        private string currentLangCode = "en-US";
        #endregion

        #region 属性

        /// <summary>
        /// Inside this class LangCode means the property declared here, because the new property
        /// hides the base one.
        /// </summary>
        public override bool IsDefaultLang => LangCode == DEF_LANG;
        public override string LangDir { get => langDirectory; set => langDirectory = value; }
        /// <summary>
        /// Declared with new, so code holding the object as MultiLanguage reads the base member and
        /// never triggers ReloadLanguage; set it through a ResxLanguage reference.
        /// </summary>
        public new string LangCode
        {
            get => currentLangCode;
            set
            {
                // Blank values are ignored and the current language stays. Any other value, even
                // the current one, triggers a full reload.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    currentLangCode = value;
                    //switch 当前语言代码
                    ReloadLanguage();
                }
            }
        }
        /// <summary>
        /// 用户自定义语言文件
        /// </summary>
        public string CustLangFile => $"Language\\custmoer-{LangCode}.resx";

        #endregion

        #region 方法
        public static ResxLanguage GetInstance()
        {
            if (_instance == null)//双重检验锁
            {//同一时间只能有一个线程获得到临界资源
                lock (instanceLock)
                {
                    // The second check inside the lock stops two threads that both passed the
                    // first check from each creating an instance.
                    if (_instance == null)
                    {
                        _instance = new ResxLanguage();
                    }
                }
            }

            return _instance;
        }
        /// <summary>
        /// 获取语言列表
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<KeyValuePair<string, string>> GetLangList()
        {
            return new LanguageCodeSortedCollection { { "102B:zh-cn", "中文(简体)" }, { "102F:en-US", "English(US)" } };
        }
        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="key">key:value</param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        public override string Trans(string key, string defVal = null)
        {
            // The fallback is defVal when given, otherwise the key itself; for example,
            // Trans("Save") with no entry returns "Save". A blank key skips the lookup and returns
            // this fallback.
            string retVal = defVal ?? key;
            if (!string.IsNullOrWhiteSpace(key))
            {
                if (translations.TryGetValue(key, out string result))
                {
                    retVal = result;
                }
                else if (!string.IsNullOrWhiteSpace(defVal))
                {//若翻译不存在，则将默认值加入
                    UpdateLang(key, defVal);
                }
            }
            return retVal;
        }
        /// <summary>
        /// 带前缀翻译
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="key"></param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        public override string TransWithPrefix(string prefix, string key, string defVal = "")
        {
            // The result starts as defVal when defVal has non-blank text, otherwise as the key.
            string retVal = key;
            if (!string.IsNullOrWhiteSpace(defVal))
            {
                retVal = defVal;
            }
            if (!string.IsNullOrWhiteSpace(key))
            {
                //进行带前缀翻译                
                var prefixKey = $"{prefix}\\{key}";
                var prefixUnderLineKey = $"{prefix}{key}";
                // Lookup order is prefix\key, then prefix+key, then the key alone, and the first
                // match wins. With prefix "FrmMain" and key "btnOk" the keys tried are
                // "FrmMain\btnOk", "FrmMainbtnOk" and "btnOk".
                if (translations.ContainsKey(prefixKey))
                {
                    retVal = translations[prefixKey];
                }
                else if (translations.ContainsKey(prefixUnderLineKey))
                {
                    retVal = translations[prefixUnderLineKey];
                }
                else if (translations.ContainsKey(key))
                {
                    retVal = translations[key];
                }
                // A matched entry with empty text falls back to the key rather than blanking the
                // caption.
                if (string.IsNullOrEmpty(retVal))
                {
                    retVal = key;
                }
            }
            return retVal;
        }
        /// <summary>
        /// 翻译控件(翻译顶级控件本身(默认开启),翻译顶级控件内部所有子控件)
        /// </summary>
        /// <param name="ctlType">控件类型全名空间</param>
        /// <param name="ctl">控件</param>
        /// <param name="selfIncluded">顶级控件自身是否翻译(默认：true)</param>
        /// <returns></returns>
        public override void Trans(string ctlType, Control ctl, bool selfIncluded = true)
        {
            // A null control is ignored.
            if (ctl != null)
            {
                //如果是ToolStrip 则必须进行特殊处理
                ToolStrip ts = ctl as ToolStrip;
                // ToolStrips return early: only their menu items are translated, with ctlType as
                // prefix. The strip's own text is left alone even when selfIncluded is true.
                if (ts != null)
                {//菜单按钮
                    Trans(ts, ctlType);
                    return;
                }
                //begin text 语言文件中存在顶级控件翻译，则进行翻译
                if (selfIncluded && translations.Keys.Contains(ctlType))
                {
                    // The top-level control's text is looked up with the bare ctlType as its key.
                    ctl.BeginSetText(translations[ctlType]);
                }

                //翻译控件
                foreach (var item in ctl.SubControls(false))
                {
                    // Child keys are ctlType + "\" + the child's Name, for example
                    // "Weighing.FrmMain\btnSave". Children whose entry is missing or blank keep
                    // their current text.
                    var key = ctlType + "\\" + item.Name;
                    translations.TryGetValue(key, out string val);//使用trygetvalue 避免多次判断
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        item.SetText(val);
                    }
                }
            }
        }
        /// <summary>
        /// MenuStrip翻译
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="prefix">语言文件前缀</param>
        public void Trans(ToolStrip ts, string prefix)
        {
            // Requires a strip with at least one item and a non-blank prefix; otherwise nothing
            // changes. Item keys use the same prefix\Name form as child controls.
            if (ts != null && ts.Items?.Count > 0 && !string.IsNullOrWhiteSpace(prefix))
            {
                var ctls = ts.SubMenuItems();
                foreach (var item in ctls)
                {
                    var name = prefix + "\\" + item.Name;
                    translations.TryGetValue(name, out string val);
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        item.Text = val;
                    }
                }
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        public override void Refresh()
        {
            //重载自定义languageCode 及当前LangCode
            ReloadLanguage();
        }

        public bool ContainsKey(string key)
        {//此方法公共组件永久保留
            bool val = false;
            // Dictionary.ContainsKey throws on null, so a null or empty key returns false instead.
            if (!string.IsNullOrEmpty(key))
            {
                val = translations.ContainsKey(key);
            }
            return val;
        }

        public override void UpdateLang(string key, string text, string prefix = null)
        {//此方法公共组件永久保留
        }

        public override void UpdateLang(IEnumerable<KeyValuePair<string, string>> newDic, string prefix = null)
        {//此方法公共组件永久保留
        }
        /// <summary>
        /// 更新自定义语言字典
        /// </summary>
        /// <param name="key"></param>
        /// <param name="text"></param>
        public override void UpdateCustLang(string key, string text, string prefix = null)
        {
            // Blank keys are ignored. Empty text is passed through and removes the key, because
            // the list overload handles removal.
            if (!string.IsNullOrWhiteSpace(key))
            {
                Dictionary<string, string> newDic = new Dictionary<string, string>();
                newDic[key] = text;
                UpdateCustLang(newDic, prefix);
            }
        }
        /// <summary>
        /// 更新自定义语言字典
        /// </summary>
        /// <param name="newDic"></param>
        /// <param name="prefix"></param>
        public override void UpdateCustLang(IEnumerable<KeyValuePair<string, string>> newDic, string prefix = null)
        {
            // newDic is enumerated twice, once by Count and once by the loop, so it must yield the
            // same pairs both times.
            if (newDic != null && newDic.Count() > 0)
            {
                //写入文件
                string custKey;
                Dictionary<string, string> custFile_DIC;
                string text;
                string custPath = CustLangFile;
                // The existing customer file is read first so that entries not in newDic survive
                // the rewrite. A missing file gives an empty dictionary.
                custFile_DIC = ReadResxFile(custPath);
                bool kvChanged = false;
                foreach (var kv in newDic)
                {
                    // Keys are trimmed and, when a prefix is given, become prefix\key; for
                    // example, prefix "FrmMain" and key " btnOk " give "FrmMain\btnOk". Blank keys
                    // are skipped.
                    custKey = kv.Key?.Trim();
                    text = kv.Value;
                    if (!string.IsNullOrWhiteSpace(custKey))
                    {
                        if (!string.IsNullOrWhiteSpace(prefix))
                        {
                            custKey = prefix + "\\" + custKey;
                        }
                        // Only null or empty text removes a key; whitespace-only text is stored as
                        // a translation.
                        if (string.IsNullOrEmpty(text))
                        {//移除指定key
                            // Removal touches only the file dictionary. The old text stays in
                            // translations until the Refresh below reloads the table from disk.
                            custFile_DIC.Remove(custKey);
                            kvChanged = true;
                        }
                        else
                        {
                            // Added or changed entries go into both the live table and the file
                            // dictionary, so they take effect without a reload.
                            translations[custKey] = text;
                            custFile_DIC[custKey] = text;
                        }
                    }
                }
                //保存-重新生成文件（目的在于有序化）
                WriteResxFile(custFile_DIC, custPath, true);
                // Refresh runs after the write so that the reload reads the file without the
                // removed keys.
                if (kvChanged)
                {//发生变化
                    Refresh();
                }
            }
        }

        /// <summary>
        /// 导入语言
        /// </summary>
        /// <param name="json"></param>
        public override void Import(string json)
        {

            // Exceptions raised inside UpdateCustLang, such as a failed file write, are also
            // caught and logged here.
            try
            {
                // A JSON object, as Export writes it, is read as a key-to-text map; otherwise a JSON
                // list of key/value pairs is expected. Parse errors are logged and nothing is imported.
                var veg = json?.TrimStart().StartsWith("{") == true ? JsonExt.DeserializeObject<Dictionary<string, string>>(json, false) :
                    JsonExt.DeserializeObject<IEnumerable<KeyValuePair<string, string>>>(json, false);//不排序                
                // Entries are written to the customer file with no prefix, and pairs with empty
                // text remove those keys.
                if (veg != null && veg.Count() > 0)
                {
                    UpdateCustLang(veg);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"{nameof(ResxLanguage)}.Load" + ex.Message);
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        public override string Export()
        {
            //从custmer-languagecode.resx文件中读取出来 此文件是导出的唯一剧本
            Dictionary<string, string> lang_dic = ReadResxFile(CustLangFile);//不排序
            if (lang_dic == null)
            {
                return null;
            }
            else
            {
                // The output is a JSON object, which Import reads through its dictionary branch,
                // so exported text can be imported back.
                string json = JsonExt.SerializeObject(lang_dic, false, "\x0009");//格式化后的
                return json;
            }
        }
        /// <summary>
        /// LoadDirectoryLang
        /// </summary>
        private void ReloadLanguage()
        {
            //1.获取libang文件-resx文件
            string filepath = Path.GetFullPath(LangDir + @"lib-" + LangCode + ".resx");
            // If no lib file exists for the current code, the default language's lib file is used.
            // For example, LangCode "fr-FR" without Language\lib-fr-FR.resx loads the DEF_LANG lib
            // file, while the customer file is still custmoer-fr-FR.resx.
            if (!File.Exists(filepath))
            {
                filepath = Path.GetFullPath(LangDir + @"lib-" + DEF_LANG + ".resx");
            }
            // Clearing first drops entries from the previous language and keys removed from the
            // customer file.
            translations.Clear();
            LoadDefaultLangFromWords();
            if (File.Exists(filepath))
            {
                var dic = ReadResxFile(filepath);
                foreach (var kv in dic)
                {
                    // Indexer assignment overwrites, so a lib entry replaces any earlier entry
                    // with the same key.
                    translations[kv.Key] = kv.Value;
                }
            }
            //2.获取customer文件  
            LoadCustomLang();
        }
        /// <summary>
        /// LoadCustDic
        /// </summary>
        private void LoadCustomLang()
        {//环境中如果存在 就一定要加载
            // Loaded last, so customer entries override lib entries with the same key. Its path is
            // built from a fixed Language\ folder rather than from LangDir.
            string custPath = Path.GetFullPath(CustLangFile);
            if (File.Exists(custPath))
            {
                var cust_dic = ReadResxFile(custPath);
                foreach (var key in cust_dic.Keys)
                {
                    translations[key] = cust_dic[key];
                }
            }
        }
        /// <summary>
        /// 从文件中获取字典
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static Dictionary<string, string> ReadResxFile(string filePath)
        {
            // Case-insensitive like translations, so keys that differ only in case collapse into
            // one entry, and the last one read wins.
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (File.Exists(filePath))
                {
                    ResXResourceReader rsxr = new ResXResourceReader(filePath);
                    // With data nodes on, each entry's value is a ResXDataNode. Its GetValue
                    // returns the stored object, which is turned into text here with ToString.
                    rsxr.UseResXDataNodes = true;
                    //循环取出名称和值
                    foreach (DictionaryEntry d in rsxr)
                    {
                        var v = d.Value as ResXDataNode;
                        if (!string.IsNullOrEmpty(v.Name))
                        {
                            dic[v.Name] = v.GetValue((AssemblyName[])null).ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Read errors are shown to the user, and any entries read before the error are
                // returned, so callers never get null.
                MessageBox.Show(e.Message);
            }

            return dic;
        }
        /// <summary>
        /// SaveLang
        /// </summary>
        /// <param name="newDic"></param>
        /// <param name="filePath"></param>
        private static void WriteResxFile(Dictionary<string, string> newDic, string filePath, bool ordered)
        {
            // An empty dictionary writes a file with no entries, replacing the old one on disk.
            if (newDic != null)
            {
                // 1.在内存中创建对象
                var rsw = new ResXResourceWriter(filePath);

                // Dispose in finally closes the file even when adding a resource throws.
                try
                {
                    //排序
                    List<string> keys = newDic.Keys.ToList();
                    // Keys are sorted ascending, and ordered false reverses them to descending.
                    // The file is rewritten from newDic alone, so entries missing from newDic are
                    // dropped from disk.
                    keys.Sort();
                    if (!ordered)
                    {
                        keys.Reverse();
                    }
                    // 2.按键和值的形式循环写入到文件中
                    foreach (var key in keys)
                    {
                        rsw.AddResource(key, newDic[key]);
                    }
                    //3.生成文件
                    rsw.Generate();
                }
                finally
                {
                    rsw.Dispose();
                }
            }
        }
        /// <summary>
        /// AddLangWord2ResXFile
        /// </summary>
        private void LoadDefaultLangFromWords()
        {
            //使用反射机制获取langwords类里面的所有描述
            if (IsDefaultLang)
            {
                // Runs only when the default language is active. It takes the DescriptionAttribute
                // text of each public field of LangWords, keyed by the field name, and skips
                // fields without a description.
                Type langWords = typeof(LangWords);
                //反射添加到资源文件中
                Dictionary<string, string> defLibDic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var fi in langWords.GetFields())
                {
                    var key = fi.Name;
                    if (!ContainsKey(key))
                    {
                        //从特性中获取描述
                        DescriptionAttribute da = fi.GetCustomAttribute<DescriptionAttribute>();
                        var val = da?.Description;
                        if (!string.IsNullOrEmpty(val))
                        {//默认语言字典文件添加键值对
                            defLibDic[key] = val;
                        }
                    }
                }
                UpdateLang(defLibDic);//默认字典中不存在才进行添加(UpdateLang中会进行检验)
            }
        }
        /// <summary>
        /// 将产品目录下： \Language\custmoer-xxx.resx文件 复制到执行环境目录下 以保证媒介文件总被访问。
        /// </summary>
        private void CopyDefaultFiles()
        {
            // Failures are logged rather than thrown, so construction still completes.
            try
            {
                Dictionary<string, string> pairs = new Dictionary<string, string>();
                //custmoer.resx
                pairs[LangWords.CUST_RESXFILE] = CustLangFile;
                //lib-xxx.resx
                pairs[LangWords.LIB_DIR] = LangWords.LIB_DIR;
                //Language
                pairs[LangDir + "lib-zh-CN.resx"] = LangDir + "lib-en-US.resx";
                // Each pair maps a source to a target. A copy happens only when the source exists
                // and the target does not, so existing files are never overwritten.
                foreach (var kv in pairs)
                {
                    var src = kv.Key;
                    var target = kv.Value;
                    if (File.Exists(src) && !File.Exists(target))
                    {
                        File.Copy(src, target);
                    }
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
