using System;

partial class DeductionForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeductionForm));
        this.panel2 = new System.Windows.Forms.Panel();
        this.tlpConditions = new System.Windows.Forms.TableLayoutPanel();
        this.cmbRowCount = new System.Windows.Forms.ComboBox();
        this.lblTip = new System.Windows.Forms.Label();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.panel1 = new System.Windows.Forms.Panel();
        this.btnReset = new System.Windows.Forms.Button();
        this.btnRecalculate = new System.Windows.Forms.Button();
        this.panel2.SuspendLayout();
        this.tlpConditions.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel2
        // 
        this.panel2.AutoScroll = true;
        this.panel2.Controls.Add(this.tlpConditions);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(495, 396);
        this.panel2.TabIndex = 12;
        // 
        // tlpConditions
        // 
        this.tlpConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tlpConditions.ColumnCount = 2;
        this.tlpConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
        this.tlpConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
        this.tlpConditions.Controls.Add(this.cmbRowCount, 0, 0);
        this.tlpConditions.Controls.Add(this.lblTip, 1, 0);
        this.tlpConditions.Location = new System.Drawing.Point(34, 23);
        this.tlpConditions.Name = "tlpConditions";
        this.tlpConditions.RowCount = 1;
        this.tlpConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
        this.tlpConditions.Size = new System.Drawing.Size(428, 33);
        this.tlpConditions.TabIndex = 1;
        // 
        // cmbRowCount
        // 
        this.cmbRowCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cmbRowCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbRowCount.FormattingEnabled = true;
        this.cmbRowCount.Location = new System.Drawing.Point(3, 6);
        this.cmbRowCount.Name = "cmbRowCount";
        this.cmbRowCount.Size = new System.Drawing.Size(39, 23);
        this.cmbRowCount.TabIndex = 0;
        this.cmbRowCount.TabStop = false;
        this.toolTip1.SetToolTip(this.cmbRowCount, "选择有几个筛选条件");
        this.cmbRowCount.SelectedIndexChanged += new System.EventHandler(this.cmbRowCount_SelectedIndexChanged);
        // 
        // lblTip
        // 
        this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblTip.AutoSize = true;
        this.lblTip.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblTip.Location = new System.Drawing.Point(163, 9);
        this.lblTip.Name = "lblTip";
        this.lblTip.Size = new System.Drawing.Size(67, 15);
        this.lblTip.TabIndex = 0;
        this.lblTip.Text = "您现在修改的是";
        this.toolTip1.SetToolTip(this.lblTip, "您现在修改的是");
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnCancel.Location = new System.Drawing.Point(368, 29);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(106, 37);
        this.btnCancel.TabIndex = 23;
        this.btnCancel.Text = "取消(Esc)";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnSave
        // 
        this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnSave.Location = new System.Drawing.Point(237, 29);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(106, 37);
        this.btnSave.TabIndex = 22;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // toolTip1
        // 
        this.toolTip1.AutoPopDelay = 5000;
        this.toolTip1.InitialDelay = 100;
        this.toolTip1.IsBalloon = true;
        this.toolTip1.ReshowDelay = 100;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.btnReset);
        this.panel1.Controls.Add(this.btnRecalculate);
        this.panel1.Controls.Add(this.btnCancel);
        this.panel1.Controls.Add(this.btnSave);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 396);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(495, 93);
        this.panel1.TabIndex = 24;
        // 
        // btnReset
        // 
        this.btnReset.Location = new System.Drawing.Point(125, 29);
        this.btnReset.Name = "btnReset";
        this.btnReset.Size = new System.Drawing.Size(106, 37);
        this.btnReset.TabIndex = 24;
        this.btnReset.Text = "批量重置";
        this.btnReset.UseVisualStyleBackColor = true;
        this.btnReset.Visible = false;
        this.btnReset.Click += new System.EventHandler(this.bntReset_Click);
        // 
        // btnRecalculate
        // 
        this.btnRecalculate.Location = new System.Drawing.Point(12, 29);
        this.btnRecalculate.Name = "btnRecalculate";
        this.btnRecalculate.Size = new System.Drawing.Size(106, 37);
        this.btnRecalculate.TabIndex = 24;
        this.btnRecalculate.Text = "重新计算";
        this.btnRecalculate.UseVisualStyleBackColor = true;
        this.btnRecalculate.Visible = false;
        this.btnRecalculate.Click += new System.EventHandler(this.btnRecalculate_Click);
        // 
        // DeductionForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(495, 489);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.Name = "ModifyChangeCustomerForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "按条件设置客户名称";
        this.Load += new System.EventHandler(this.MaxValueModifyForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PlatfmModifyOptionsForm_KeyDown);
        this.panel2.ResumeLayout(false);
        this.tlpConditions.ResumeLayout(false);
        this.tlpConditions.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Label lblTip;
    private System.Windows.Forms.ComboBox cmbRowCount;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.TableLayoutPanel tlpConditions;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Button btnRecalculate;
}
