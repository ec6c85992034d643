using System;
using System.Windows.Forms;

namespace Weighing
{
    public static class FormExt
    {
        /// <summary>
        /// 按 ESC 後離開視窗
        /// </summary>
        /// <param name="frm"></param>
        public static void EscapeToQuit(this Form frm)
        {
            if (frm == null) return;
            frm.KeyPreview = true;
            // 先移除再註冊, 避免重複註冊
            frm.KeyDown -= Frm_KeyDown;
            frm.KeyDown += Frm_KeyDown;
        }
        /// <summary>
        /// 按 ini 設定視窗大小: the size kept for the form in the program's ini file
        /// (Config.configfile) is applied. Its section and key names are not shown: hidden strings.
        /// </summary>
        /// <param name="frm"></param>
        public static void ConfigSizeByIni(this Form frm)
        {
            if (frm == null) return;
            var ini = new IniFile(Config.configfile);
            string section = global::Weighing.Comm.Extensions.JoinStr(frm.GetType().Name);
            int width = ini.Read(section, global::Weighing.Comm.Extensions.JoinStr(), 0);
            int height = ini.Read(section, global::Weighing.Comm.Extensions.JoinStr(), 0);
            if (width > 0 && height > 0)
            {
                frm.Size = new System.Drawing.Size(width, height);
            }
        }
        /// <summary>
        /// 介面自動關閉計時器
        /// </summary>
        /// <param name="frm">目標介面</param>
        /// <param name="timeout">幾秒後關閉(預設 180)</param>
        public static void AutoClose(this Form frm, int timeout = 180)
        {
            if (frm == null) return;
            frm.Invoke(new Action(() =>
            {
                Timer timer = new Timer();
                EventHandler t = (ss, ee) =>
                {
                    timeout--;
                    if (timeout <= 0)
                    {
                        timer.Dispose();
                        frm.BeginInvoke(new Action(delegate ()
                        {
                            frm.Close();
                        }));
                    }
                };
                timer.Interval = 1000;
                timer.Tick += t;
                frm.FormClosed += (ss, ee) => timer.Dispose();
                timer.Start();
            }));
        }
        /// <summary>
        /// 跳脫出視窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Frm_KeyDown(object sender, KeyEventArgs e)
        {
            Form frm = sender as Form;
            if (e.KeyCode == Keys.Escape)
            {
                frm?.Close();
            }
        }
    }

}
