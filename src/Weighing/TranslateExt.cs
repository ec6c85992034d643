using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// The string-receiver forms of MultiLanguage.Translate that the forms of other versions call:
    /// key.Translate(defVal) and formName.Translate(form, selfIncluded).
    /// </summary>
    public static class TranslateExt
    {
        public static string Translate(this string key, string defVal = "")
        {
            return MultiLanguage.Translate(key, defVal);
        }

        public static void Translate(this string ctlType, Control ctl, bool selfIncluded = true)
        {
            MultiLanguage.Translate(ctlType, ctl, selfIncluded);
        }
    }
}
