/*
 * Shows a maximized, borderless list of large buttons, one per preset record, and reports which
 * one the user picks. A click stores the button's trimmed text in GlobalParas.Deliver, then clicks
 * the static oneBtn so that button's own handler can read the value, then closes the form. Because
 * oneBtn is static, the last button passed to the one-argument constructor is the one clicked for
 * every instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
namespace Customize.GarlaNia
{
    public class ScreenSecurity : Form
    {
        /// <summary>
        /// Shared by all instances. PerformClick on this button is the only way a selection is
        /// passed out.
        /// </summary>
        public static Button oneBtn = new Button();
        public delegate void BtnClickHander(object sender, EventArgs e);
        public event BtnClickHander BtnClickEvent;

        private IContainer components;

        public ScreenSecurity()
        {
            InitializeComponent();
            AddCustInfo();
        }
        public ScreenSecurity(Button value)
        {
            oneBtn = value;
        }
        private void AddCustInfo()
        {
            LogHelper.Trace("二级密码：开始设置按钮");
            // Each preset entry gives one auto-sized row and one button. An empty list leaves the
            // panel with no rows and the form with no buttons.
            var data = (new PresetInfo<PresetInfo1Entity>()).GetList();
            Button button;
            TableLayoutPanel layoutPanel = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                Height = 600,
                RowCount = data.Count,
                ColumnCount = 1
            };
            for (int i = 0; i < data.Count; i++)
            {
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            for (int i = 0; i < data.Count; i++)
            {
                button = new Button();
                button.Text = data[i]?.Field2;
                button.Size = new Size(500, 200);
                button.Dock = DockStyle.Top;
                button.Anchor = AnchorStyles.Top;
                button.Margin = new Padding(20);
                // Keeps the default font family but sets the size to 18 points.
                button.Font = new Font(button.Font.FontFamily, 18);
                button.Click += BtnClickEventHander;
                layoutPanel.Controls.Add(button, 0, i);
            }

            Controls.Add(layoutPanel);
            WindowState = FormWindowState.Maximized;
            FormBorderStyle = FormBorderStyle.None;
        }
        private void BtnClickEventHander(object sender, EventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn != null)
                {
                    LogHelper.Trace($"二级密码：用户选择了{btn.Text.Trim().ToUpper()}按钮");
                    // This is set before PerformClick so the handler behind oneBtn already sees
                    // the new value.
                    GlobalParas.Deliver = btn.Text.Trim();
                    oneBtn.PerformClick();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message ?? string.Empty);
            }
        }
        protected override void WndProc(ref Message m)
        {
            //禁止拖动标题栏移动窗体
            if (m.Msg == 0xA1)
            {
                // Dropping WM_NCLBUTTONDOWN when the hit test is HTCAPTION (2) stops a title-bar
                // drag from moving the form. All other messages go to the base handler.
                if (m.WParam.ToInt32() == 2)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {

            SuspendLayout();
            // 
            // ScreenSecurity
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Name = "ScreenSecurity";
            Text = "ScreenSecurity";
            DoubleClick += BtnClickEventHander;
            ResumeLayout(false);
        }
    }
}
