/*
 * Turns the per-user DisableTaskMgr policy value on or off in the registry and reads it back,
 * logging each change. DisableCtrlAltDel and EnableCtrlAltDel write 1 or 0 to the same key that
 * IsDisable reads, so the check reports whichever write happened last.
 */
using Microsoft.Win32;
using Weighing;

namespace Customize.GarlaNia
{
    public class ControlCtrlAltDel { 
        
        public static void DisableCtrlAltDel() 
        {
            Weighing.LogHelper.Trace("设备：已禁用Ctrl+Alt+Del");

            //禁用Ctrl + Alt + Del
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System", "DisableTaskMgr", 1);

        }

        public static void EnableCtrlAltDel() 
        {
            Weighing.LogHelper.Trace("设备：已启用Ctrl+Alt+Del");

            //启用Ctrl + Alt + Del
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System", "DisableTaskMgr", 0);

        }
        /// <summary>
        /// 任务管理器是否已禁用
        /// </summary>
        /// <returns></returns>
        public static bool IsDisable()
        {
            try
            {
                object value = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Policies\System", "DisableTaskMgr", null);
                // A missing value returns null and counts as not disabled. A value of a
                // non-integer type makes the cast throw, and the catch turns that into false.
                if (value != null && (int)value == 1)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Weighing.LogHelper.Error("设备：检查任务管理器状态时发生错误： " + ex.Message);

                return false;
            }
        }
    }
}
