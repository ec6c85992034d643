/*
 * Runs shell commands and restarts the application. RunCmd starts a hidden cmd.exe on a task,
 * feeds it the command through redirected standard input and blocks the caller until the task
 * ends. RestartApp launches a new copy of the current executable with the same arguments and then
 * exits the current one.
 */
using NLog;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Weighing
{
    public class ExecuteHelper
    {
        /// <summary>
        /// 加载的应用程序名称
        /// </summary>
        private static string ExecuteApplicationName = "wpfui.exe";

        #region 执行CMD命令相关方法

        /// <summary>
        /// 执行CMD命令，不会最大化窗口
        /// </summary>
        public static void RunCmd(string command)
        {
            //Task启动新线程
            var task = new Task(() =>
            {
                Process p = new Process();
                p.StartInfo = new ProcessStartInfo()
                {
                    FileName = "cmd.exe"
                    ,
                    RedirectStandardInput = true,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden

                };
                p.Start();

                // Appending " &exit" makes cmd quit once the command finishes. WaitForExit allows
                // at most 500 ms, and Close only releases the Process object, so a slower command
                // keeps running.
                p.StandardInput.WriteLine(command + " &exit");

                p.StandardInput.AutoFlush = true;
                //指定超时
                p.WaitForExit(500);
                p.Close();
            });
            // Wait blocks until the task body returns. An exception such as a failed Start comes
            // back wrapped in an AggregateException.
            task.Start();

            //等待任务完成
            task.Wait();
        }

        #endregion

        #region B/S重启应用程序

        /// <summary>
        /// B/S重启应用程序
        /// </summary>
        public static void RestartApp()
        {
            string applicationPathName = Application.ExecutablePath;

            // Element 0 of GetCommandLineArgs is the program itself, so Skip(1) forwards only the
            // arguments.
            string args = string.Join(" ", Environment.GetCommandLineArgs().Skip(1));
            var startInfo = new ProcessStartInfo()
            {
                FileName = applicationPathName,
                Arguments = args,
                UseShellExecute = true
            };

            try
            {
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化应用程序失败:" + ex.Message, "重启.貅貔", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Exit runs whether or not Start succeeded, so a failed restart still closes the
                // app once the message box is dismissed.
                Application.Exit();
            }
        }

        #endregion
    }
}
