namespace Weighing
{
    /// <summary>
    /// Fixed words of the language library. ResxLanguage copies CUST_RESXFILE (the product's
    /// customer language file) to the current language's customer file on first use; fields that
    /// carry a Description attribute become default-language entries.
    /// </summary>
    public class LangWords
    {
        public const string CUST_RESXFILE = @"Language\custmoer.resx";
        public const string LIB_DIR = @"Language\";
    }
}
