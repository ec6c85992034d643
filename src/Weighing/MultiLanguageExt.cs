/*
 * Calls to both SaveLangDic overloads are dropped from builds without the DEBUG symbol, and their
 * bodies are empty; Trans forwards a LangWords value to MultiLanguage.Instance.
 */
using System.Windows.Forms;
using WeiDLL;

namespace Weighing
{
    public static class MultiLanguageExt
    {
        /// <summary>
        /// 仅在调试模式下有效，保存一份词组字典文件
        /// </summary>
        /// <param name="container"></param>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void SaveLangDic(this ContainerControl container)
        {
        }

        /// <summary>
        /// 仅在调试模式下有效，保存一份词组字典文件
        /// </summary>
        /// <param name="cms"></param>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void SaveLangDic(this ContextMenuStrip cms, string formName)
        {
        }

        public static string Trans(this LangWords key)
        {
           // The key's ToString() text is the lookup key, resolved by the INI or RESX
           // implementation chosen at startup.
           return MultiLanguage.Instance.Trans(key.ToString());
        }
    }
}
