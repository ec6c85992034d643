/*
 * Defines the translation interface and picks its implementation. The static constructor reads the
 * language setting from sysinfo.ini once, and Instance returns the IniLanguage singleton when that
 * setting is true and the ResxLanguage one otherwise. Because the flag is only set there, the
 * choice stays fixed for the life of the process.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WeiDLL;

namespace Weighing
{
    /// <summary>
    /// 多语言抽象基类
    /// </summary>
    public abstract partial class MultiLanguage : IJsonRecoverable
    {
        private static bool isIniLang;
        public const string DEF_LANG = "code";

        /// <summary>Section of the language file that holds the general (unprefixed) words.</summary>
        public const string GENERAL_PREFIX = "General";

        public abstract string LangDir { get; set; }


        public abstract bool IsDefaultLang { get; }

        public abstract IEnumerable<KeyValuePair<string, string>> GetLangList();

        public abstract IEnumerable<KeyValuePair<string, string>> GetLanguageDict();

        public abstract void Refresh();

        public abstract string Trans(string key, string defVal = null);

        public abstract string TransWithPrefix(string prefix, string key, string defVal = null);

        public abstract void Trans(string ctlType, Control ctl, bool selfIncluded = true);

        public abstract void UpdateCustLang(IEnumerable<KeyValuePair<string, string>> newDic, string prefix = null);

        public abstract void UpdateCustLang(string key, string text, string prefix = null);

        public abstract void UpdateLang(string key, string text, string prefix = null);

        public abstract void UpdateLang(IEnumerable<KeyValuePair<string, string>> newDic, string prefix = null);

        public abstract void Import(string json);

        public abstract string Export();


        public static MultiLanguage Instance
        {
            get
            {
                // GetInstance is called on every access instead of being cached here, so the
                // chosen class controls its own instance.
                if (IsIniLang)
                    return IniLanguage.GetInstance();
                else
                    return ResxLanguage.GetInstance();
            }
        }


        public static bool IsIniLang
        {
            get { return isIniLang; }
        }

        static MultiLanguage()
        {
            var iniPath = @"sysinfo.ini";
            // Setting/language is read as a bool with false as the last argument; this runs before
            // any static member such as Instance or IsIniLang is first used.
            var iniUserSet = new IniFile(iniPath).Read("Setting", "language", false);

            SetIsIniLang(iniUserSet);
        }

        /// <summary>
        /// 设置是否使用Ini方式
        /// </summary>
        /// <param name="val"></param>
        private static void SetIsIniLang(bool val)
        {
            isIniLang = val;
        }

    }
}
