/*
 * Starts the Main form unless another instance already holds a named mutex keyed on the product
 * name, in which case it only shows a message box.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Weighing
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool isOpenMili = false;
            // isOpenMili is true only when this call created the mutex, so a second launch sees
            // false. The mutex is held until Main closes and is then released by Dispose in the
            // finally block.
            Mutex mutexObj = new Mutex(true, Application.ProductName, out isOpenMili);
            try
            {
                if (isOpenMili)
                    Application.Run(new Main());
                else
                    System.Windows.Forms.MessageBox.Show("该程序已经启动", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                mutexObj.Dispose();
            }
        }
    }
}
