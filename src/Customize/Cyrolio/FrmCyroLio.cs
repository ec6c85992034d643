using System;
using System.Drawing;
using System.Windows.Forms;
using Weighing;

namespace Customize.Cyrolio
{
    /// <summary>
    /// Options form of NorveZo (SettingForm): the NorveZo_* options and the upload interval.
    /// </summary>
    public class FrmCyroLio : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtDomain;
        private TextBox txtUser;
        private TextBox txtPassword;
        private CheckBox ckbUploadWeight;
        private CheckBox ckbUploadCarPlan;
        private TextBox txtInterval;
        private Button btnSave;
        private Button btnClose;

        private NorveZo ctx = NorveZo.Instance;

        public FrmCyroLio()
        {
            InitializeComponent();
        }

        private void FrmCyroLio_Load(object sender, EventArgs e)
        {
            txtDomain.Text = ctx.ApiDomain;
            txtUser.Text = ctx.ApiUser;
            txtPassword.Text = ctx.ApiPassword;
            ckbUploadWeight.Checked = ctx.IsUploadWeight;
            ckbUploadCarPlan.Checked = ctx.IsUploadCarPlan;
            txtInterval.Text = ctx.TimerInterval.ToString();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            ctx.ApiDomain = txtDomain.Text;
            ctx.ApiUser = txtUser.Text;
            ctx.ApiPassword = txtPassword.Text;
            ctx.IsUploadWeight = ckbUploadWeight.Checked;
            ctx.IsUploadCarPlan = ckbUploadCarPlan.Checked;
            ctx.TimerInterval = txtInterval.Text.ToInt32();
            var result = ctx.SaveDBOptions() > 0;
            MessageBox.Show(result ? "保存成功" : "保存失败");
            if (result)
            {
                Close();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddRow(int row, string text, Control control)
        {
            tableLayoutPanel1.Controls.Add(new Label { Text = text, Anchor = AnchorStyles.Right, AutoSize = true }, 0, row);
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.Controls.Add(control, 1, row);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 7, Padding = new Padding(10) };
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            txtDomain = new TextBox();
            txtUser = new TextBox();
            txtPassword = new TextBox { UseSystemPasswordChar = true };
            ckbUploadWeight = new CheckBox { Text = "上传称重记录", AutoSize = true };
            ckbUploadCarPlan = new CheckBox { Text = "上传车辆计划", AutoSize = true };
            txtInterval = new TextBox();
            btnSave = new Button { Text = "保存", Size = new Size(100, 35) };
            btnClose = new Button { Text = "关闭", Size = new Size(100, 35) };
            btnSave.Click += BtnSave_Click;
            btnClose.Click += BtnClose_Click;

            AddRow(0, "域名：", txtDomain);
            AddRow(1, "用户名：", txtUser);
            AddRow(2, "密码：", txtPassword);
            AddRow(3, string.Empty, ckbUploadWeight);
            AddRow(4, string.Empty, ckbUploadCarPlan);
            AddRow(5, "上传间隔：", txtInterval);
            tableLayoutPanel1.Controls.Add(btnSave, 0, 6);
            tableLayoutPanel1.Controls.Add(btnClose, 1, 6);

            ClientSize = new Size(480, 320);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "设置";
            Load += FrmCyroLio_Load;
        }
    }
}
