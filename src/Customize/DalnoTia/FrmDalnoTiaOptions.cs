/*
 * Edits the two integration flags on the shared DalnoTia instance. On Load, the checkboxes take
 * the current flag values. Save writes them back, calls SaveDBOptions, and closes only when it
 * reports a nonzero count; otherwise the form stays open with a message. Cancel closes without
 * touching the flags. All controls, layout and event wiring are built in code by
 * InitializeComponentEx.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Customize.DalnoTia
{
    /// <summary>
    /// 对接系统设置窗体
    /// </summary>
    public class FrmDalnoTiaOptions : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The same object ReuploadData reads, so a saved change to DhdzCanEditData affects the
        /// next re-upload pass.
        /// </summary>
        DalnoTia DongGuanCaldaTia = DalnoTia.Instance;
        public FrmDalnoTiaOptions()
        {
            // Must run first: it creates every control and wires the Load and button Click
            // handlers that the other methods depend on.
            InitializeComponentEx();
        }

        private void FrmDalnoTiaOptions_Load(object sender, EventArgs e)
        {
            // Copies the current values in, so opening and saving without changes writes the same
            // values back.
            chkEnable.Checked = DongGuanCaldaTia.DhdzEnable;
            chkCanEditData.Checked = DongGuanCaldaTia.DhdzCanEditData;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The properties are set before SaveDBOptions so that the saved values are the
            // checkbox states.
            DongGuanCaldaTia.DhdzEnable = chkEnable.Checked;
            DongGuanCaldaTia.DhdzCanEditData = chkCanEditData.Checked;
            // The returned count is shown as the number of changed options. A count of 0 keeps the
            // form open so the user can retry or cancel.
            int modifyCount = DongGuanCaldaTia.SaveDBOptions();
            if (modifyCount > 0)
            {
                MessageBox.Show($"保存成功,共修改了 {modifyCount} 个配置!");
                this.Close();
            }
            else
            {
                MessageBox.Show("保存未修改任何配置!");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The flags are only assigned in btnSave_Click, so closing here leaves them unchanged.
            this.Close();

        }
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so this test keeps Dispose from calling
            // through null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Button btnSave;
        private Button btnClose;
        private Label label1;
        private Label label2;
        private CheckBox chkEnable;
        private CheckBox chkCanEditData;

        private void InitializeComponentEx()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            btnSave = new Button();
            btnClose = new Button();
            chkEnable = new CheckBox();
            chkCanEditData = new CheckBox();
            // Layout is suspended while controls are added and sized and resumed at the end, so it
            // is computed once.
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            // Three equal columns: labels in column 0, checkboxes in column 1, and the Save and
            // Cancel buttons in columns 1 and 2 of the last row.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(btnSave, 1, 6);
            tableLayoutPanel1.Controls.Add(btnClose, 2, 6);
            tableLayoutPanel1.Controls.Add(chkEnable, 1, 0);
            tableLayoutPanel1.Controls.Add(chkCanEditData, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(10);
            // Seven 40-pixel rows, of which only rows 0, 1 and 6 hold controls. 7 × 40 = 280 plus
            // 20 of padding is 300, which fits the 315-pixel height.
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.Size = new Size(466, 315);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Right;
            // With the label anchored right and its checkbox anchored left, the label text ends
            // against the checkbox column.
            label1.AutoSize = true;
            label1.Location = new Point(48, 24);
            label1.Name = "label1";
            label1.Size = new Size(107, 12);
            label1.TabIndex = 0;
            label1.Text = "启用示例电子称";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(54, 64);
            label2.Name = "label2";
            label2.Size = new Size(101, 12);
            label2.TabIndex = 4;
            label2.Text = "已上传数据可编辑";
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.None;
            btnSave.Location = new Point(182, 260);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(99, 35);
            btnSave.TabIndex = 1;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            // Handlers are attached here, so the buttons do nothing if InitializeComponentEx is
            // not called.
            btnSave.Click += btnSave_Click;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.None;
            btnClose.Location = new Point(331, 260);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(99, 35);
            btnClose.TabIndex = 2;
            btnClose.Text = "取消";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // chkEnable
            // 
            chkEnable.Anchor = AnchorStyles.Left;
            chkEnable.AutoSize = true;
            chkEnable.Location = new Point(161, 22);
            chkEnable.Name = "chkEnable";
            chkEnable.Size = new Size(48, 16);
            chkEnable.TabIndex = 10;
            chkEnable.Text = "启用";
            chkEnable.UseVisualStyleBackColor = true;
            // 
            // chkCanEditData
            // 
            chkCanEditData.Anchor = AnchorStyles.Left;
            chkCanEditData.AutoSize = true;
            chkCanEditData.Location = new Point(161, 62);
            chkCanEditData.Name = "chkCanEditData";
            chkCanEditData.Size = new Size(48, 16);
            chkCanEditData.TabIndex = 11;
            chkCanEditData.Text = "启用";
            chkCanEditData.UseVisualStyleBackColor = true;
            // 
            // FrmDalnoTiaOptions
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            // Font scaling uses the 6×12 base dimensions set above, so the fixed pixel sizes grow
            // with a larger system font.
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(466, 315);
            Controls.Add(tableLayoutPanel1);
            Name = "FrmDalnoTiaOptions";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "示例电子系统设置";
            // Wired here so the checkboxes show the instance's values before the form first
            // appears.
            Load += FrmDalnoTiaOptions_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            // Layout resumes after the panel's own PerformLayout has positioned the controls.
            ResumeLayout(false);
        }
    }
}
