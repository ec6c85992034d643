namespace Weighing.Pribera
{
    /// <summary>
    /// Names shared by the platform uploads: NLogPribera is the prefix of their NLog logger
    /// names (Pribera/UpLoadRalvolinData: "_Process" and "_Exception" loggers).
    /// </summary>
    public static class GlobalContext
    {
        public const string NLogPribera = "Pribera";
    }
}
