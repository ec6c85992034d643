namespace WeiDLL
{
    /// <summary>
    /// An object whose settings can be exported to JSON and restored from it (MultiLanguage).
    /// </summary>
    public interface IJsonRecoverable
    {
        void Import(string json);

        string Export();
    }
}
