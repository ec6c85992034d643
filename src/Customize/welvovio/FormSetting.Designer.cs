namespace Customize.welvovio
{
    partial class FormSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textPort;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelHost;
        private System.Windows.Forms.Button buttonConfirm;
        private System.Windows.Forms.ComboBox comboHost;
        private System.Windows.Forms.Label labelText2;
        private System.Windows.Forms.TextBox textInterval;
        private System.Windows.Forms.Label labelText1;
        private System.Windows.Forms.TextBox textQuery;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelHost = new System.Windows.Forms.Label();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.comboHost = new System.Windows.Forms.ComboBox();
            this.labelText2 = new System.Windows.Forms.Label();
            this.textInterval = new System.Windows.Forms.TextBox();
            this.labelText1 = new System.Windows.Forms.Label();
            this.textQuery = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.72854F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.27146F));
            this.tableLayoutPanel1.Controls.Add(this.textPort, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPort, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelHost, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboHost, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelText2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textInterval, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelText1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textQuery, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonConfirm, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(501, 246);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textPort
            // 
            this.textPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textPort.Location = new System.Drawing.Point(181, 49);
            this.textPort.Name = "textPort";
            this.textPort.Size = new System.Drawing.Size(211, 21);
            this.textPort.TabIndex = 3;
            this.textPort.Text = "2210";
            // 
            // labelPort
            // 
            this.labelPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(110, 54);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(65, 12);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "服务端口：";
            // 
            // labelHost
            // 
            this.labelHost.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelHost.AutoSize = true;
            this.labelHost.Location = new System.Drawing.Point(98, 14);
            this.labelHost.Name = "labelHost";
            this.labelHost.Size = new System.Drawing.Size(77, 12);
            this.labelHost.TabIndex = 0;
            this.labelHost.Text = "本机IP地址：";
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonConfirm.Location = new System.Drawing.Point(181, 163);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(80, 34);
            this.buttonConfirm.TabIndex = 4;
            this.buttonConfirm.Text = "保存设置";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // comboHost
            // 
            this.comboHost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboHost.FormattingEnabled = true;
            this.comboHost.Location = new System.Drawing.Point(181, 10);
            this.comboHost.Name = "comboHost";
            this.comboHost.Size = new System.Drawing.Size(211, 20);
            this.comboHost.TabIndex = 6;
            // 
            // labelText2
            // 
            this.labelText2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelText2.AutoSize = true;
            this.labelText2.Location = new System.Drawing.Point(56, 134);
            this.labelText2.Name = "labelText2";
            this.labelText2.Size = new System.Drawing.Size(119, 12);
            this.labelText2.TabIndex = 7;
            this.labelText2.Text = "定时发送附加单据(秒)：";
            // 
            // textInterval
            // 
            this.textInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textInterval.Location = new System.Drawing.Point(181, 129);
            this.textInterval.Name = "textInterval";
            this.textInterval.Size = new System.Drawing.Size(211, 21);
            this.textInterval.TabIndex = 8;
            // 
            // labelText1
            // 
            this.labelText1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelText1.AutoSize = true;
            this.labelText1.Location = new System.Drawing.Point(104, 94);
            this.labelText1.Name = "labelText1";
            this.labelText1.Size = new System.Drawing.Size(71, 12);
            this.labelText1.TabIndex = 9;
            this.labelText1.Text = "工地查询(秒)：";
            // 
            // textQuery
            // 
            this.textQuery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textQuery.Location = new System.Drawing.Point(181, 89);
            this.textQuery.Name = "textQuery";
            this.textQuery.Size = new System.Drawing.Size(211, 21);
            this.textQuery.TabIndex = 10;
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 246);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "本机设置";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
