using Weighing.Comm;

sealed partial class WeighingRecordForm
{

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeighingRecordForm));
        this.panelTop = new System.Windows.Forms.Panel();
        this.panelFields = new System.Windows.Forms.Panel();
        this.panelTimes = new System.Windows.Forms.Panel();
        this.dtpQRCodeTime = new System.Windows.Forms.DateTimePicker();
        this.dtpAuditTime = new System.Windows.Forms.DateTimePicker();
        this.dtpAuditingTime = new System.Windows.Forms.DateTimePicker();
        this.dtpReportTime = new System.Windows.Forms.DateTimePicker();
        this.dtpReportingTime = new System.Windows.Forms.DateTimePicker();
        this.dtpReportingDate = new System.Windows.Forms.DateTimePicker();
        this.lbSignTime = new System.Windows.Forms.Label();
        this.lbReportTime = new System.Windows.Forms.Label();
        this.lbQRCodeTime = new System.Windows.Forms.Label();
        this.lbAuditTime = new System.Windows.Forms.Label();
        this.lbAuditingTime = new System.Windows.Forms.Label();
        this.lbReportingTime = new System.Windows.Forms.Label();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.panelButtons = new System.Windows.Forms.Panel();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnSubmit = new System.Windows.Forms.Button();
        this.panelTop.SuspendLayout();
        this.panelTimes.SuspendLayout();
        this.panelButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panelTop.Controls.Add(this.panelFields);
        this.panelTop.Controls.Add(this.panelTimes);
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTop.Location = new System.Drawing.Point(0, 0);
        this.panelTop.Name = "panel1";
        this.panelTop.Size = new System.Drawing.Size(1198, 413);
        this.panelTop.TabIndex = 0;
        // 
        // panel3
        // 
        this.panelFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelFields.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelFields.Location = new System.Drawing.Point(355, 0);
        this.panelFields.Name = "panel3";
        this.panelFields.Size = new System.Drawing.Size(843, 413);
        this.panelFields.TabIndex = 168;
        // 
        // panel2
        // 
        this.panelTimes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelTimes.Controls.Add(this.dtpQRCodeTime);
        this.panelTimes.Controls.Add(this.dtpAuditTime);
        this.panelTimes.Controls.Add(this.dtpAuditingTime);
        this.panelTimes.Controls.Add(this.dtpReportTime);
        this.panelTimes.Controls.Add(this.dtpReportingTime);
        this.panelTimes.Controls.Add(this.dtpReportingDate);
        this.panelTimes.Controls.Add(this.lbSignTime);
        this.panelTimes.Controls.Add(this.lbReportTime);
        this.panelTimes.Controls.Add(this.lbQRCodeTime);
        this.panelTimes.Controls.Add(this.lbAuditTime);
        this.panelTimes.Controls.Add(this.lbAuditingTime);
        this.panelTimes.Controls.Add(this.lbReportingTime);
        this.panelTimes.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelTimes.Location = new System.Drawing.Point(0, 0);
        this.panelTimes.Name = "panel2";
        this.panelTimes.Size = new System.Drawing.Size(355, 413);
        this.panelTimes.TabIndex = 167;
        // 
        // dtpQRCodeTime
        // 
        this.dtpQRCodeTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpQRCodeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.dtpQRCodeTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpQRCodeTime.Location = new System.Drawing.Point(162, 247);
        this.dtpQRCodeTime.Name = "dtpQRCodeTime";
        this.dtpQRCodeTime.Size = new System.Drawing.Size(180, 23);
        this.dtpQRCodeTime.TabIndex = 177;
        this.dtpQRCodeTime.Value = new System.DateTime(2020, 4, 15, 18, 40, 0, 0);
        this.dtpQRCodeTime.Visible = false;
        // 
        // dtpAuditTime
        // 
        this.dtpAuditTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpAuditTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.dtpAuditTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpAuditTime.Location = new System.Drawing.Point(162, 203);
        this.dtpAuditTime.Name = "dtpAuditTime";
        this.dtpAuditTime.Size = new System.Drawing.Size(180, 23);
        this.dtpAuditTime.TabIndex = 176;
        this.dtpAuditTime.Visible = false;
        // 
        // dtpAuditingTime
        // 
        this.dtpAuditingTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpAuditingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.dtpAuditingTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpAuditingTime.Location = new System.Drawing.Point(162, 161);
        this.dtpAuditingTime.Name = "dtpAuditingTime";
        this.dtpAuditingTime.Size = new System.Drawing.Size(180, 23);
        this.dtpAuditingTime.TabIndex = 175;
        this.dtpAuditingTime.Visible = false;
        // 
        // dtpReportTime
        // 
        this.dtpReportTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpReportTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.dtpReportTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpReportTime.Location = new System.Drawing.Point(162, 115);
        this.dtpReportTime.Name = "dtpReportTime";
        this.dtpReportTime.Size = new System.Drawing.Size(180, 23);
        this.dtpReportTime.TabIndex = 174;
        this.dtpReportTime.Visible = false;
        // 
        // dtpReportingTime
        // 
        this.dtpReportingTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpReportingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.dtpReportingTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpReportingTime.Location = new System.Drawing.Point(162, 70);
        this.dtpReportingTime.Name = "dtpReportingTime";
        this.dtpReportingTime.Size = new System.Drawing.Size(180, 23);
        this.dtpReportingTime.TabIndex = 173;
        // 
        // dtpReportingDate
        // 
        this.dtpReportingDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dtpReportingDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.dtpReportingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpReportingDate.Location = new System.Drawing.Point(162, 31);
        this.dtpReportingDate.Name = "dtpReportingDate";
        this.dtpReportingDate.Size = new System.Drawing.Size(180, 23);
        this.dtpReportingDate.TabIndex = 166;
        // 
        // lbSignTime
        // 
        this.lbSignTime.AutoSize = true;
        this.lbSignTime.ForeColor = System.Drawing.Color.White;
        this.lbSignTime.Location = new System.Drawing.Point(27, 33);
        this.lbSignTime.Name = "lbSignTime";
        this.lbSignTime.Size = new System.Drawing.Size(55, 15);
        this.lbSignTime.TabIndex = 172;
        this.lbSignTime.Text = "SignTime";
        // 
        // lbReportTime
        // 
        this.lbReportTime.AutoSize = true;
        this.lbReportTime.ForeColor = System.Drawing.SystemColors.ControlLightLight;
        this.lbReportTime.Location = new System.Drawing.Point(27, 78);
        this.lbReportTime.Name = "lbReportTime";
        this.lbReportTime.Size = new System.Drawing.Size(55, 15);
        this.lbReportTime.TabIndex = 171;
        this.lbReportTime.Text = "ReportTime";
        // 
        // lbQRCodeTime
        // 
        this.lbQRCodeTime.AutoSize = true;
        this.lbQRCodeTime.ForeColor = System.Drawing.Color.White;
        this.lbQRCodeTime.Location = new System.Drawing.Point(27, 116);
        this.lbQRCodeTime.Name = "lbQRCodeTime";
        this.lbQRCodeTime.Size = new System.Drawing.Size(55, 15);
        this.lbQRCodeTime.TabIndex = 170;
        this.lbQRCodeTime.Text = "QRCodeTime";
        this.lbQRCodeTime.Visible = false;
        // 
        // lbAuditTime
        // 
        this.lbAuditTime.AutoSize = true;
        this.lbAuditTime.ForeColor = System.Drawing.Color.White;
        this.lbAuditTime.Location = new System.Drawing.Point(27, 247);
        this.lbAuditTime.Name = "lbAuditTime";
        this.lbAuditTime.Size = new System.Drawing.Size(63, 15);
        this.lbAuditTime.TabIndex = 169;
        this.lbAuditTime.Text = "AuditTime";
        this.lbAuditTime.Visible = false;
        // 
        // lbAuditingTime
        // 
        this.lbAuditingTime.AutoSize = true;
        this.lbAuditingTime.ForeColor = System.Drawing.Color.White;
        this.lbAuditingTime.Location = new System.Drawing.Point(27, 206);
        this.lbAuditingTime.Name = "lbAuditingTime";
        this.lbAuditingTime.Size = new System.Drawing.Size(55, 15);
        this.lbAuditingTime.TabIndex = 168;
        this.lbAuditingTime.Text = "AuditingTime";
        this.lbAuditingTime.Visible = false;
        // 
        // lbReportingTime
        // 
        this.lbReportingTime.AutoSize = true;
        this.lbReportingTime.ForeColor = System.Drawing.Color.White;
        this.lbReportingTime.Location = new System.Drawing.Point(24, 162);
        this.lbReportingTime.Name = "lbReportingTime";
        this.lbReportingTime.Size = new System.Drawing.Size(55, 15);
        this.lbReportingTime.TabIndex = 167;
        this.lbReportingTime.Text = "ReportingTime";
        this.lbReportingTime.Visible = false;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
        // 
        // panel3
        // 
        this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right))));
        this.panelButtons.Controls.Add(this.btnCancel);
        this.panelButtons.Controls.Add(this.btnSubmit);
        this.panelButtons.Location = new System.Drawing.Point(0, 413);
        this.panelButtons.Name = "panel3";
        this.panelButtons.Size = new System.Drawing.Size(1198, 108);
        this.panelButtons.TabIndex = 2;
        // 
        // btnReprint
        // 
        this.btnCancel.Location = new System.Drawing.Point(772, 39);
        this.btnCancel.Name = "btnReprint";
        this.btnCancel.Size = new System.Drawing.Size(105, 37);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnSubmit
        // 
        this.btnSubmit.Location = new System.Drawing.Point(530, 39);
        this.btnSubmit.Name = "btnSubmit";
        this.btnSubmit.Size = new System.Drawing.Size(99, 37);
        this.btnSubmit.TabIndex = 2;
        this.btnSubmit.Text = "提交";
        this.btnSubmit.UseVisualStyleBackColor = true;
        this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
        // 
        // frmSumbit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.ClientSize = new System.Drawing.Size(1198, 521);
        this.Controls.Add(this.panelButtons);
        this.Controls.Add(this.panelTop);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "frmSumbit";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "磅单修改";
        this.Load += new System.EventHandler(this.WeighingRecordForm_Load);
        this.panelTop.ResumeLayout(false);
        this.panelTimes.ResumeLayout(false);
        this.panelTimes.PerformLayout();
        this.panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSubmit;
    private System.Windows.Forms.Panel panelFields;
    private System.Windows.Forms.Panel panelTimes;
    private System.Windows.Forms.DateTimePicker dtpQRCodeTime;
    private System.Windows.Forms.DateTimePicker dtpAuditTime;
    private System.Windows.Forms.DateTimePicker dtpAuditingTime;
    private System.Windows.Forms.DateTimePicker dtpReportTime;
    private System.Windows.Forms.DateTimePicker dtpReportingTime;
    private System.Windows.Forms.DateTimePicker dtpReportingDate;
    private System.Windows.Forms.Label lbSignTime;
    private System.Windows.Forms.Label lbReportTime;
    private System.Windows.Forms.Label lbQRCodeTime;
    private System.Windows.Forms.Label lbAuditTime;
    private System.Windows.Forms.Label lbAuditingTime;
    private System.Windows.Forms.Label lbReportingTime;
}
