namespace Weighing.Entity
{
    /// <summary>Kinds of device and service errors.</summary>
    public enum SysServerEnum
    {
        Exception
    }

    /// <summary>Records the errors of the station's devices (into the error log).</summary>
    public sealed class SysErrorEntityManage
    {
        private static readonly SysErrorEntityManage _instance = new SysErrorEntityManage();

        private SysErrorEntityManage() { }

        public static SysErrorEntityManage Instance()
        {
            return _instance;
        }

        public void AddErrorLog(string deviceId, SysServerEnum type, string message)
        {
            LogHelper.Error(string.Format(Weighing.Comm.Extensions.JoinStr(), deviceId, type, message));
        }
    }
}
