namespace Customize.美的小地磅
{
    partial class FormSetting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_tips = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_defaultCarNumber = new System.Windows.Forms.TextBox();
            this.cb_ShowZtWeight = new System.Windows.Forms.CheckBox();
            this.cb_SetDefaultCarNumber = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.18447F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.81554F));
            this.tableLayoutPanel1.Controls.Add(this.tb_tips, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_defaultCarNumber, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_ShowZtWeight, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_SetDefaultCarNumber, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(412, 286);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tb_tips
            // 
            this.tb_tips.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_tips.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.tb_tips, 2);
            this.tb_tips.Location = new System.Drawing.Point(3, 131);
            this.tb_tips.Name = "tb_tips";
            this.tb_tips.ReadOnly = true;
            this.tb_tips.Size = new System.Drawing.Size(406, 18);
            this.tb_tips.TabIndex = 5;
            this.tb_tips.Text = "提示：未填写车牌时使用默认车牌";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(200, 221);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(124, 44);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "默认车牌";
            // 
            // tb_defaultCarNumber
            // 
            this.tb_defaultCarNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tb_defaultCarNumber.Location = new System.Drawing.Point(115, 87);
            this.tb_defaultCarNumber.Name = "tb_defaultCarNumber";
            this.tb_defaultCarNumber.Size = new System.Drawing.Size(163, 25);
            this.tb_defaultCarNumber.TabIndex = 3;
            // 
            // cb_ShowZtWeight
            // 
            this.cb_ShowZtWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_ShowZtWeight.AutoSize = true;
            this.cb_ShowZtWeight.Location = new System.Drawing.Point(115, 8);
            this.cb_ShowZtWeight.Name = "cb_ShowZtWeight";
            this.cb_ShowZtWeight.Size = new System.Drawing.Size(119, 23);
            this.cb_ShowZtWeight.TabIndex = 1;
            this.cb_ShowZtWeight.Text = "稳定后显示重量";
            this.cb_ShowZtWeight.UseVisualStyleBackColor = true;
            // 
            // cb_SetDefaultCarNumber
            // 
            this.cb_SetDefaultCarNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_SetDefaultCarNumber.AutoSize = true;
            this.cb_SetDefaultCarNumber.Location = new System.Drawing.Point(115, 48);
            this.cb_SetDefaultCarNumber.Name = "cb_SetDefaultCarNumber";
            this.cb_SetDefaultCarNumber.Size = new System.Drawing.Size(106, 23);
            this.cb_SetDefaultCarNumber.TabIndex = 2;
            this.cb_SetDefaultCarNumber.Text = "启用默认车牌";
            this.cb_SetDefaultCarNumber.UseVisualStyleBackColor = true;
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(432, 306);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormSetting";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FormDeviceSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cb_ShowZtWeight;
        private System.Windows.Forms.CheckBox cb_SetDefaultCarNumber;
        private System.Windows.Forms.TextBox tb_defaultCarNumber;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tb_tips;
        private System.Windows.Forms.Label label1;
    }
}
