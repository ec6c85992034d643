/*
 * Enumerates lang-*.resx files in LangDir the same way as the INI listing. The display name comes
 * from a top-level Name entry returned by ReadResxFile, and each yielded pair is logged as JSON. A
 * key is split on '-' or '_' and kept only if its suffix passes the shape and dongle checks. A
 * failure on one file is logged and skips only that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Weighing
{
    public partial class ResxLanguage : MultiLanguage
    {
        public override IEnumerable<KeyValuePair<string, string>> GetLanguageDict()
        {
            string[] files = Directory.GetFiles(this.LangDir, "lang-*.resx");
            var pair = default(KeyValuePair<string, string>);
            foreach (var file in files)
            {
                try
                {
                    // A base name shorter than nine characters makes Substring throw, and the
                    // catch then skips the file.
                    var lang = Path.GetFileNameWithoutExtension(file).Substring(9);
                    string name;
                    var dic = ReadResxFile(file);
                    // If the resx has no Name entry, the key itself becomes the display name.
                    if (!dic.TryGetValue("Name", out name))
                    {
                        name = lang;
                    }
                    var temp = lang.Split('-', '_');
                    string verStr = string.Empty;
                    if (temp.Length > 1)
                    {
                        verStr = temp[1];
                    }
                    // A key like "xx-yy-zz" or a suffix such as "solmeren" is dropped before any dongle
                    // check.
                    if (temp.Length > 2 || verStr.Length > 2)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(verStr))
                    {
                        LogHelper.Trace($"当前语言文件{Json.ToJson(UserLoginManager.CurrentDogInfo?.LangVerList)}，对应文件【{verStr}】");
                        // Filtering applies only when a dongle is present and its list lacks
                        // LanguageVer.All, so with no dongle every well-formed key is yielded.
                        if (UserLoginManager.CurrentDogInfo != null
                            && !UserLoginManager.CurrentDogInfo.LangVerList.Contains(LanguageVer.All))
                        {
                            if (!Enum.TryParse<LanguageVer>(verStr, out var v)
                                || !UserLoginManager.CurrentDogInfo.LangVerList.Contains(v))
                            {
                                continue;
                            }
                        }
                    }
                    // The pair is assigned here and yielded below the catch, since C# does not
                    // allow yield return inside a try that has a catch.
                    pair = new KeyValuePair<string, string>(lang, name);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("获取语言文件失败：" + file + ex.Message);
                    continue;
                }
               LogHelper.Debug( Json.ToJson(pair));
                // Items are produced one at a time, so a caller that stops early never reads the
                // remaining files.
                yield return pair;
            }
        }
    }
}
