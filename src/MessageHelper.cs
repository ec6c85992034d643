using Weighing;

/// <summary>
/// Short messages of the back-office forms (VipForm, UploadForm) that show
/// and close by themselves, as TipHelper shows them.
/// </summary>
public static class MessageHelper
{
    public static void Msg(string msg)
    {
        TipHelper.ShowOk(msg);
    }

    public static void MsgError(string msg)
    {
        TipHelper.ShowError(msg);
    }

    public static void ShowTip(string msg)
    {
        TipHelper.ShowOk(msg);
    }
}
