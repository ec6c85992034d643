using System;
using System.Windows.Forms;

namespace Customize.ZkSupplyChain
{
    /// <summary>
    /// 中控供应链设置: the options of ZkSupplyChain (JobUrl, WeightUrl, Zk_OpenGateIfJobExists).
    /// </summary>
    public class ZkSupplyChainForm : Form
    {
        private readonly ZkSupplyChain customer = ZkSupplyChain.Instance;

        private TableLayoutPanel tableLayoutPanel;
        private Label label1;
        private Label label2;
        private TextBox tbJobUrl;
        private TextBox tbWeightUrl;
        private CheckBox cbOpenGateIfJobExists;
        private Button button_save;
        private Button button_close;

        public ZkSupplyChainForm()
        {
            InitializeComponent();
        }
        void ZkSupplyChainForm_Load(object sender, EventArgs e)
        {
            tbJobUrl.Text = customer.JobUrl;
            tbWeightUrl.Text = customer.WeightUrl;
            cbOpenGateIfJobExists.Checked = customer.OpenGateIfJobExists;
        }
        private void Button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void ButtonSave_Click(object sender, EventArgs e)
        {
            customer.JobUrl = tbJobUrl.Text.Trim();
            customer.WeightUrl = tbWeightUrl.Text.Trim();
            customer.OpenGateIfJobExists = cbOpenGateIfJobExists.Checked;
            var ret = customer.SaveDBOptions() > 0 ? "成功" : "失败";

            MessageBox.Show("保存" + ret);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbJobUrl = new TextBox();
            this.tbWeightUrl = new TextBox();
            this.cbOpenGateIfJobExists = new CheckBox();
            this.button_save = new Button();
            this.button_close = new Button();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tbJobUrl, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.tbWeightUrl, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.cbOpenGateIfJobExists, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.button_save, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.button_close, 2, 3);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.label1.Anchor = AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Text = "任务接口地址:";
            this.label2.Anchor = AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Text = "计量接口地址:";
            this.tbJobUrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.tbJobUrl, 2);
            this.tbWeightUrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.tbWeightUrl, 2);
            this.cbOpenGateIfJobExists.Anchor = AnchorStyles.Left;
            this.cbOpenGateIfJobExists.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.cbOpenGateIfJobExists, 2);
            this.cbOpenGateIfJobExists.Text = "有任务时开闸";
            this.button_save.Anchor = AnchorStyles.None;
            this.button_save.Size = new System.Drawing.Size(75, 28);
            this.button_save.Text = "保存";
            this.button_save.Click += new EventHandler(this.ButtonSave_Click);
            this.button_close.Anchor = AnchorStyles.None;
            this.button_close.Size = new System.Drawing.Size(75, 28);
            this.button_close.Text = "关闭";
            this.button_close.Click += new EventHandler(this.Button_close_Click);
            this.ClientSize = new System.Drawing.Size(468, 170);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "中控供应链设置";
            this.Load += new EventHandler(this.ZkSupplyChainForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
