namespace Weighing
{
    /// <summary>
    /// The code's hidden-string table (DatabaseVer.CreateTables.cs). Its strings are not decoded here:
    /// Get returns an empty string.
    /// </summary>
    public static class StringPool
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Another hidden-string table (DataOptions, DatabaseVer.UpgradeTables, ThirdPartyBLL, JalleLix). Not
    /// decoded here: afp returns an empty string.
    /// </summary>
    public static class bf
    {
        public static string afp(int id)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// A third hidden-string table (OptionsHelper, NetPortManage). Not decoded here: af returns an
    /// empty string.
    /// </summary>
    public static class MsSql
    {
        public static string af(int id)
        {
            return string.Empty;
        }
    }
}
