using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class PaperCountControl
{
    private IContainer components = null;

    private Label lblRemainPaperNum;
    private Button btnSetRemainPaperSettings;
    private Button btnResetPaperCnt;
    private TableLayoutPanel tableLayoutPanel1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblRemainPaperNum = new Label();
        this.btnSetRemainPaperSettings = new Button();
        this.btnResetPaperCnt = new Button();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblRemainPaperNum
        // 
        this.lblRemainPaperNum.BackColor = Color.FromArgb(24, 70, 132);
        this.lblRemainPaperNum.Dock = DockStyle.Fill;
        this.lblRemainPaperNum.Font = new Font("微软雅黑", 20.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
        this.lblRemainPaperNum.ForeColor = Color.White;
        this.lblRemainPaperNum.Location = new Point(0, 0);
        this.lblRemainPaperNum.Margin = new Padding(0);
        this.lblRemainPaperNum.Name = "lblRemainPaperNum";
        this.tableLayoutPanel1.SetRowSpan(this.lblRemainPaperNum, 2);
        this.lblRemainPaperNum.Size = new Size(98, 53);
        this.lblRemainPaperNum.TabIndex = 0;
        this.lblRemainPaperNum.Text = "0";
        this.lblRemainPaperNum.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // btnSetRemainPaperSettings
        // 
        this.btnSetRemainPaperSettings.BackColor = Color.FromArgb(24, 70, 132);
        this.btnSetRemainPaperSettings.Dock = DockStyle.Fill;
        this.btnSetRemainPaperSettings.FlatAppearance.BorderSize = 0;
        this.btnSetRemainPaperSettings.FlatStyle = FlatStyle.Flat;
        this.btnSetRemainPaperSettings.Font = new Font("微软雅黑", 10f);
        this.btnSetRemainPaperSettings.ForeColor = Color.White;
        this.btnSetRemainPaperSettings.Location = new Point(100, 2);
        this.btnSetRemainPaperSettings.Margin = new Padding(2);
        this.btnSetRemainPaperSettings.Name = "btnSetRemainPaperSettings";
        this.btnSetRemainPaperSettings.Size = new Size(76, 22);
        this.btnSetRemainPaperSettings.TabIndex = 2;
        this.btnSetRemainPaperSettings.Text = "设置";
        this.btnSetRemainPaperSettings.UseVisualStyleBackColor = false;
        this.btnSetRemainPaperSettings.Click += new System.EventHandler(this.BtnSetRemainPaperSettings_Click);
        // 
        // btnResetPaperCnt
        // 
        this.btnResetPaperCnt.BackColor = Color.FromArgb(24, 70, 132);
        this.btnResetPaperCnt.Dock = DockStyle.Fill;
        this.btnResetPaperCnt.FlatAppearance.BorderSize = 0;
        this.btnResetPaperCnt.FlatStyle = FlatStyle.Flat;
        this.btnResetPaperCnt.Font = new Font("微软雅黑", 10f);
        this.btnResetPaperCnt.ForeColor = Color.White;
        this.btnResetPaperCnt.Location = new Point(100, 28);
        this.btnResetPaperCnt.Margin = new Padding(2);
        this.btnResetPaperCnt.Name = "btnResetPaperCnt";
        this.btnResetPaperCnt.Size = new Size(76, 23);
        this.btnResetPaperCnt.TabIndex = 3;
        this.btnResetPaperCnt.Text = "换纸";
        this.btnResetPaperCnt.UseVisualStyleBackColor = false;
        this.btnResetPaperCnt.Click += new System.EventHandler(this.BtnResetPaperCnt_Click);
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
        this.tableLayoutPanel1.Controls.Add(this.btnResetPaperCnt, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnSetRemainPaperSettings, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblRemainPaperNum, 0, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Margin = new Padding(0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        this.tableLayoutPanel1.Size = new Size(178, 53);
        this.tableLayoutPanel1.TabIndex = 4;
        // 
        // PaperCountControl
        // 
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.Transparent;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "PaperCountControl";
        this.Size = new Size(178, 53);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
