/*
 * Lazily lists the lang-*.ini files in LangDir as pairs of a language key and a display name. The
 * display name comes from the Header section returned by ReadLangFile. Files are filtered by the
 * suffix of the key and by the language versions the current dongle allows. Any exception while
 * handling one file is logged, and only that file is skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Weighing
{
    public partial class IniLanguage : MultiLanguage
    {
        public override IEnumerable<KeyValuePair<string, string>> GetLanguageDict()
        {
            // This runs only when enumeration starts, and it sits outside the try, so a missing
            // directory throws to the caller.
            string[] files = Directory.GetFiles(this.LangDir, "lang-*.ini");
            var pair = default(KeyValuePair<string, string>);
            foreach (var file in files)
            {
                try
                {
                    // This drops the first nine characters of the base name, and a shorter name
                    // makes Substring throw, which the catch turns into a skipped file.
                    var lang = Path.GetFileNameWithoutExtension(file).Substring(9);
                    string name;
                    var dic = ReadLangFile(file);
                    if (!dic["Header"].TryGetValue("Name", out name))
                    {
                        name = lang;
                    }
                    // For example, key "zh" gives one part and an empty suffix, so no dongle check
                    // runs, while "zh-CN" gives the suffix "CN".
                    var temp =lang.Split('-','_');
                    string verStr = string.Empty;
                    if (temp.Length > 1)
                    {
                        verStr = temp[1];
                    }
                    if (temp.Length > 2 || verStr.Length > 2)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(verStr))
                    {
                        LogHelper.Trace($"当前语言文件{UserLoginManager.CurrentDogInfo?.LangVerList.ToString()}，对应文件【{verStr}】");
                        if (UserLoginManager.CurrentDogInfo != null
                            && !UserLoginManager.CurrentDogInfo.LangVerList.Contains(LanguageVer.All))
                        {
                            
                            // Enum.TryParse is case-sensitive here and also accepts numeric text,
                            // so the suffix must be an exact LanguageVer name or a number whose
                            // value is in the list.
                            if (!Enum.TryParse<LanguageVer>(verStr,out var ver)
                                || !UserLoginManager.CurrentDogInfo.LangVerList.Contains(ver))
                            {
                                continue;
                            }
                        }
                    }
                    // The pair is set inside the try but yielded after it, because C# forbids
                    // yield return inside a try block that has a catch clause.
                    pair = new KeyValuePair<string, string>(lang, name);
                }
                catch(Exception ex)
                {
                    LogHelper.Error("获取语言文件失败："+ file +ex.Message);
                    continue;
                }
                yield return pair;
            }
        }
    }
}
