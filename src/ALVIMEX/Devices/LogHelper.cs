/*
 * Forwards trace and error messages unchanged to Weighing.LogHelper for code in this namespace.
 */
namespace ALVIMEX.Devices
{
    internal static class LogHelper
    {
        internal static void Trace(string msg)
        {
            Weighing.LogHelper.Trace(msg);
        }
        internal static void Error(string msg)
        {
            Weighing.LogHelper.Error(msg);
        }
    }
}
