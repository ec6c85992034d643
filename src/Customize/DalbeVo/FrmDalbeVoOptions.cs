/*
 * Settings window for the DalbeVo customization: it shows and saves the upload address on the
 * shared DalbeVo instance and offers a button that rewrites the ticket field definitions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Weighing;

using Weighing.Entity;

namespace Customize.DalbeVo
{
    public class FrmDalbeVoOptions : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpBot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtApiUpload;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnResetFieldDefinition;

        /// <summary>
        /// Every settings window edits the one shared DalbeVo instance, so saved values take
        /// effect for the next upload run without a restart.
        /// </summary>
        DalbeVo _evrobex = DalbeVo.Instance;

        public FrmDalbeVoOptions()
        {
            InitializeComponent();
        }
        private void FrmDalbeVoOptions_Load(object sender, EventArgs e)
        {
            // Shows the value currently held in memory on the shared instance each time the window
            // loads.
            txtApiUpload.Text = _evrobex.ApiUploadWeight;
        }

        private void BtnReturn_Click(object sender, EventArgs e)
        {
            // Closes without writing anything back, so edits in the text box are discarded.
            Close();
        }
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Whitespace is trimmed before saving; an all-blank entry stores an empty address,
            // which turns uploading off.
            _evrobex.ApiUploadWeight = txtApiUpload.Text.Trim();
            _evrobex.SaveDBOptions();

            MessageBox.Show("保存成功");
            Close();
        }

        private void btnResetFieldDefinition_Click(object sender, EventArgs e)
        {
            // Overwrites the ticket field list and labels with the fixed set from DalbeVo, and
            // the count shown is the rows that call reported.
            var count = _evrobex.InitFieldDefinition();
            MessageBox.Show(string.Format("设置了 {0} 个字段定义", count));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a five-row grid: the label and address box in row 0, the field-reset button in
        /// row 1, and Save and Return side by side in row 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpBot = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtApiUpload = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnResetFieldDefinition = new System.Windows.Forms.Button();
            this.tlpBot.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBot
            // 
            this.tlpBot.ColumnCount = 3;
            this.tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBot.Controls.Add(this.label1, 0, 0);
            this.tlpBot.Controls.Add(this.txtApiUpload, 1, 0);
            this.tlpBot.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tlpBot.Controls.Add(this.btnResetFieldDefinition, 1, 1);
            this.tlpBot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBot.Location = new System.Drawing.Point(0, 0);
            this.tlpBot.Name = "tlpBot";
            this.tlpBot.RowCount = 5;
            this.tlpBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBot.Size = new System.Drawing.Size(458, 198);
            this.tlpBot.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "上传接口地址";
            // 
            // txtApiUpload
            // 
            this.txtApiUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiUpload.Location = new System.Drawing.Point(86, 9);
            this.txtApiUpload.Name = "txtApiUpload";
            this.txtApiUpload.Size = new System.Drawing.Size(349, 21);
            this.txtApiUpload.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnReturn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(83, 120);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(355, 40);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReturn.Location = new System.Drawing.Point(219, 3);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(93, 34);
            this.btnReturn.TabIndex = 1;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.BtnReturn_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(42, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(93, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnResetFieldDefinition
            // 
            this.btnResetFieldDefinition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnResetFieldDefinition.Location = new System.Drawing.Point(201, 43);
            this.btnResetFieldDefinition.Name = "btnResetFieldDefinition";
            this.btnResetFieldDefinition.Size = new System.Drawing.Size(119, 34);
            this.btnResetFieldDefinition.TabIndex = 3;
            this.btnResetFieldDefinition.Text = "重置界面字段定义";
            this.btnResetFieldDefinition.UseVisualStyleBackColor = true;
            this.btnResetFieldDefinition.Click += new System.EventHandler(this.btnResetFieldDefinition_Click);
            // 
            // FrmDalbeVoOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 198);
            this.Controls.Add(this.tlpBot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDalbeVoOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选项";
            this.Load += new System.EventHandler(this.FrmDalbeVoOptions_Load);
            this.tlpBot.ResumeLayout(false);
            this.tlpBot.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
