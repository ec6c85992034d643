using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AutoRootWeighing
{
    public class MainFrm : Form
    {
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        public MainFrm()
        {
            InitializeComponent();
        }

        private void Btn_Close_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            int num = 0;
            foreach (Process process in Process.GetProcesses())
            {
                bool flag = process.ProcessName.ToString().ToLower() == "weighing";
                if (flag)
                {
                    num++;
                }
            }
            bool flag2 = num == 0;
            if (flag2)
            {
                Process.Start(Application.StartupPath + "\\Weighing.exe");
            }
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            SetVisibleCore(false);
            int num = 0;
            string iniFilePath = Application.StartupPath + "\\Config.ini";
            bool flag = File.Exists(iniFilePath);
            if (flag)
            {
                num = Convert.ToInt32(ReadIniData("Operation", "OperationSecond", "30", iniFilePath));
            }
            else
            {
                num = 30;
            }
            timer1.Interval = num * 1000;
            timer1.Enabled = true;
        }

        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            bool flag = File.Exists(iniFilePath);
            string result;
            if (flag)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(1024);
                GetPrivateProfileString(Section, Key, NoText, stringBuilder, 1024, iniFilePath);
                result = stringBuilder.ToString();
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && components != null;
            if (flag)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new Timer(components);
            label1 = new Label();
            Btn_Close = new Button();
            SuspendLayout();
            timer1.Interval = 10000;
            timer1.Tick += timer1_Tick;
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.Location = new Point(55, 78);
            label1.Name = "label1";
            label1.Size = new Size(262, 24);
            label1.TabIndex = 0;
            label1.Text = "称重软件监测.........";
            Btn_Close.Location = new Point(137, 272);
            Btn_Close.Name = "Btn_Close";
            Btn_Close.Size = new Size(109, 32);
            Btn_Close.TabIndex = 1;
            Btn_Close.Text = "关闭";
            Btn_Close.UseVisualStyleBackColor = true;
            Btn_Close.Click += Btn_Close_Click;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(406, 369);
            Controls.Add(Btn_Close);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MainFrm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "称重监控软件";
            WindowState = FormWindowState.Minimized;
            Load += MainFrm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components = null;

        private Timer timer1;

        private Label label1;

        private Button Btn_Close;
    }
}
