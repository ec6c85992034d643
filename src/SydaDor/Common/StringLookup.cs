namespace SydaDor.Common
{
    /// <summary>
    /// The hidden string table of DatabaseHelper. Its strings are not decoded here: every entry reads as empty.
    /// </summary>
    public static class StringLookup
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
