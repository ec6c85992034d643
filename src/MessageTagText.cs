/// <summary>
/// Keys of the messages that WeighingMainForm translates with MultiLanguage.Translate; each key
/// is its own value.
/// </summary>
public static class MessageTagText
{
    public const string NoPrivilege = "NoPrivilege";
    public const string UserLogin = "UserLogin";
    public const string Restart = "Restart";
    public const string Languageswitching = "Languageswitching";
    public const string Scanner = "Scanner";
    public const string FaceRecognition = "FaceRecognition";
    public const string PLCControl = "PLCControl";
    public const string BroadcastConfig = "BroadcastConfig";
    public const string SOCKETConfig = "SOCKETConfig";
    public const string VICConfig = "VICConfig";
    public const string About = "About";
}
