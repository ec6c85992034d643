namespace Weighing.View
{
    /// <summary>
    /// The kinds of result that DownloadData.cs reports through SendResultLog.
    /// </summary>
    public class SocketClient
    {
        public enum ReceiveType
        {
            Plan,
            Pic
        }
    }
}
