/*
 * Provides a modal one-line text prompt. The static Show builds the dialog, fills in the prompt,
 * title, default text and button captions, and runs it with ShowDialog. It returns the typed text
 * only when the dialog closed with OK, otherwise null. Enter and Escape go through the same click
 * handlers as the buttons.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Weighing.Comm
{
    public class InputBox : Form
    {
        private TextBox tbPrompt;
        private Label lbPrompt;
        private Button btnOK;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.Container components;

        /// <summary>
        /// DialogResult starts as Cancel, so closing the window from the title bar also makes Show
        /// return null.
        /// </summary>
        private InputBox()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
        }

        public string OKButtonText
        {
            get { return btnOK.Text; }
            set { btnOK.Text = value; }
        }

        public string CancelButtonText
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tbPrompt = new TextBox();
            lbPrompt = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tbPrompt
            // 
            tbPrompt.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(tbPrompt, 2);
            tbPrompt.Location = new Point(3, 29);
            tbPrompt.Name = "tbPrompt";
            tbPrompt.Size = new Size(308, 21);
            tbPrompt.TabIndex = 0;
            tbPrompt.KeyDown += tbPrompt_KeyDown;
            // 
            // lbPrompt
            // 
            lbPrompt.Anchor = AnchorStyles.Left;
            lbPrompt.AutoSize = true;
            lbPrompt.ForeColor = System.Drawing.Color.Blue;
            lbPrompt.Location = new Point(3, 6);
            lbPrompt.Name = "lbPrompt";
            lbPrompt.Size = new Size(53, 12);
            lbPrompt.TabIndex = 3;
            lbPrompt.Text = "lbPrompt";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnOK.Location = new Point(43, 58);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(70, 30);
            btnOK.TabIndex = 1;
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnCancel.Location = new Point(200, 58);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(70, 30);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "取消";
            btnCancel.Click += btnCancel_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(btnOK, 0, 2);
            tableLayoutPanel1.Controls.Add(tbPrompt, 0, 1);
            tableLayoutPanel1.Controls.Add(lbPrompt, 0, 0);
            tableLayoutPanel1.Controls.Add(btnCancel, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(10, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(314, 91);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // InputBox
            // 
            AutoScaleBaseSize = new Size(6, 14);
            ClientSize = new Size(334, 91);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputBox";
            Padding = new Padding(10, 0, 10, 0);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Input";
            KeyDown += InputBox_KeyDown;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private void tbPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btnOK_Click(btnOK, null);
        }

        /// <summary>
        /// KeyPreview is on, so the form sees Enter and Escape before the focused control does.
        /// </summary>
        private void InputBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)
            {
                btnCancel_Click(btnCancel, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(btnOK, null);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The text box is cleared on cancel, and Show also ignores its text when the result is
            // not OK.
            tbPrompt.Clear();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <param name="passwordChar">输入密码时设置,正常情况为'\0'</param>
        public static string Show(string prompt, string title = null, string defaultValue = null, Form owner = null,
            char passwordChar = '\0')
        {
            string strResult = null;
            using (var inputBox = new InputBox())
            {
                var mLang = MultiLanguage.Instance;
                inputBox.Owner = owner;
                // A null title falls back to the application's product name; the captions from
                // MultiLanguage.Trans replace the designer captions.
                inputBox.Text = title ?? Application.ProductName;
                inputBox.btnOK.Text = mLang.Trans("确定", "OK");
                inputBox.btnCancel.Text = mLang.Trans("取消", "Cancel");
                inputBox.lbPrompt.Text = prompt;
                inputBox.tbPrompt.Text = defaultValue;
                inputBox.tbPrompt.PasswordChar = passwordChar;
                inputBox.ShowDialog();
                if (inputBox.DialogResult == DialogResult.OK) strResult = inputBox.tbPrompt.Text;
            }

            return strResult;
        }
    }
}
