using System;
using System.Windows.Forms;
namespace Customize.CyneRex
{
    partial class FormSetting
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_content = new System.Windows.Forms.TableLayoutPanel();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_ForeColor = new System.Windows.Forms.Label();
            this.btn_foreColor = new System.Windows.Forms.Button();
            this.lbl_timeOut = new System.Windows.Forms.Label();
            this.tb_timeout = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel_content.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_content
            // 
            this.tableLayoutPanel_content.ColumnCount = 2;
            this.tableLayoutPanel_content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_content.Controls.Add(this.btn_confirm, 0, 4);
            this.tableLayoutPanel_content.Controls.Add(this.btn_cancel, 1, 4);
            this.tableLayoutPanel_content.Controls.Add(this.lbl_ForeColor, 0, 1);
            this.tableLayoutPanel_content.Controls.Add(this.btn_foreColor, 1, 1);
            this.tableLayoutPanel_content.Controls.Add(this.lbl_timeOut, 0, 0);
            this.tableLayoutPanel_content.Controls.Add(this.tb_timeout, 1, 0);
            this.tableLayoutPanel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_content.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel_content.Name = "tableLayoutPanel_content";
            this.tableLayoutPanel_content.RowCount = 5;
            this.tableLayoutPanel_content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_content.Size = new System.Drawing.Size(394, 251);
            this.tableLayoutPanel_content.TabIndex = 0;
            // 
            // btn_confirm
            // 
            this.btn_confirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_confirm.Location = new System.Drawing.Point(48, 185);
            this.btn_confirm.Name = "button_save";
            this.btn_confirm.Size = new System.Drawing.Size(100, 40);
            this.btn_confirm.TabIndex = 0;
            this.btn_confirm.Text = "保存";
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Click += new System.EventHandler(this.Btn_confirm_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_cancel.Location = new System.Drawing.Point(245, 185);
            this.btn_cancel.Name = "button_close";
            this.btn_cancel.Size = new System.Drawing.Size(100, 40);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.Btn_cancel_Click);
            // 
            // lbl_ForeColor
            // 
            this.lbl_ForeColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_ForeColor.AutoSize = true;
            this.lbl_ForeColor.Location = new System.Drawing.Point(73, 50);
            this.lbl_ForeColor.Name = "lbl_ForeColor";
            this.lbl_ForeColor.Size = new System.Drawing.Size(121, 20);
            this.lbl_ForeColor.TabIndex = 3;
            this.lbl_ForeColor.Text = "超时显示颜色:";
            // 
            // btn_foreColor
            // 
            this.btn_foreColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_foreColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_foreColor.Location = new System.Drawing.Point(200, 43);
            this.btn_foreColor.Name = "btn_foreColor";
            this.btn_foreColor.Size = new System.Drawing.Size(100, 34);
            this.btn_foreColor.TabIndex = 4;
            this.btn_foreColor.UseVisualStyleBackColor = true;
            this.btn_foreColor.Click += new System.EventHandler(this.Btn_foreColor_Click);
            // 
            // lbl_timeOut
            // 
            this.lbl_timeOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_timeOut.AutoSize = true;
            this.lbl_timeOut.Location = new System.Drawing.Point(53, 10);
            this.lbl_timeOut.Name = "lbl_timeOut";
            this.lbl_timeOut.Size = new System.Drawing.Size(141, 20);
            this.lbl_timeOut.TabIndex = 5;
            this.lbl_timeOut.Text = "超时判定时间(分):";
            // 
            // tb_timeout
            // 
            this.tb_timeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tb_timeout.Location = new System.Drawing.Point(200, 7);
            this.tb_timeout.Name = "tb_timeout";
            this.tb_timeout.Size = new System.Drawing.Size(100, 25);
            this.tb_timeout.TabIndex = 6;
            this.tb_timeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(414, 271);
            this.Controls.Add(this.tableLayoutPanel_content);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "FormSetting";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例工地";
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel_content.ResumeLayout(false);
            this.tableLayoutPanel_content.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_content;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label lbl_ForeColor;
        private System.Windows.Forms.Button btn_foreColor;
        private System.Windows.Forms.Label lbl_timeOut;
        private System.Windows.Forms.TextBox tb_timeout;
    }
}
