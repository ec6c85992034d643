namespace Weighing
{
    /// <summary>
    /// A language the licence grants (DogInfo.LangVerList). Licences carry them as two-digit
    /// numbers and language files as a name suffix; All grants every language.
    /// </summary>
    public enum LanguageVer
    {
        中文 = 1,
        英文 = 2,
        乙方语言 = 3,
        蒙古语 = 4,
        自定义 = 5,
        All = 99,
    }
}
