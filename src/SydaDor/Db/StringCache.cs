namespace SydaDor.Db
{
    /// <summary>
    /// The hidden string table that SysOptions takes its text defaults from. Its strings are not decoded here: every
    /// entry reads as empty.
    /// </summary>
    public static class StringCache
    {
        public static string dc(int id)
        {
            return string.Empty;
        }
    }
}
