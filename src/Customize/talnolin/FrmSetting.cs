/*
 * Lets a user view and edit the API domain, company code and company name held on the shared
 * TeldeNex instance. Load copies the three values into text boxes. The save button writes them
 * back, calls SaveDBOptions to persist them, and reports the result before closing. The close
 * button shuts the form without assigning anything to the instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Customize.talnolin {
    public class FrmSetting : Form {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private TextBox txtDOmain;
        private Button btn保存;
        private Button btn关闭;
        private Label label3;
        private TextBox txtCompanyCode;
        private TextBox txtCompanyName;

        /// <summary>
        /// Binds to the shared TeldeNex instance, so edits reach the running customizer directly.
        /// </summary>
        private readonly TeldeNex ctx = TeldeNex.Instanse;

        public FrmSetting() {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the fields show the current values before the
        /// form appears.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            this.txtCompanyName.Text = ctx.ELVIRELCompanyName;
            this.txtCompanyCode.Text = ctx.ELVIRELCompanyCode;
            this.txtDOmain.Text = ctx.ApiDomain;
        }

        /// <summary>
        /// Assigns the typed values to the instance before saving; they stay in memory even if
        /// nothing is stored.
        /// </summary>
        private void Btn保存_Click(object sender, EventArgs e) {
            ctx.ELVIRELCompanyName = this.txtCompanyName.Text;
            ctx.ELVIRELCompanyCode = this.txtCompanyCode.Text;
            ctx.ApiDomain = this.txtDOmain.Text;
            var rt = ctx.SaveDBOptions();
            // A positive count means at least one option was written; zero shows the not-saved
            // message.
            if ( rt > 0) {

                MessageBox.Show("保存成功。");
            }
            else {
                MessageBox.Show("未保存设置。");
            }
            // The window closes after either outcome, so a failed save gives no chance to retry
            // with the same input.
            Close();
        }

        /// <summary>
        /// Discards anything typed since Load, because nothing is assigned back to the instance.
        /// </summary>
        private void Btn关闭_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 0 and 5 stay empty, the text boxes span columns 1 to 3, and the last column is a
        /// fixed 20 pixels wide.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtDOmain = new TextBox();
            this.btn保存 = new Button();
            this.btn关闭 = new Button();
            this.label3 = new Label();
            this.txtCompanyCode = new TextBox();
            this.txtCompanyName = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.27273F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.58953F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDOmain, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn保存, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn关闭, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtCompanyCode, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtCompanyName, 1, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Size = new Size(384, 261);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 49);
            this.label1.Margin = new Padding(3, 6, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "接口地址：";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(31, 92);
            this.label2.Margin = new Padding(3, 6, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "企业编码：";
            // 
            // txtDOmain
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtDOmain, 3);
            this.txtDOmain.Dock = DockStyle.Fill;
            this.txtDOmain.Location = new Point(102, 46);
            this.txtDOmain.Name = "txtDOmain";
            this.txtDOmain.Size = new Size(258, 21);
            this.txtDOmain.TabIndex = 2;
            // 
            // btn保存
            // 
            this.btn保存.Anchor = AnchorStyles.None;
            this.btn保存.Location = new Point(102, 182);
            this.btn保存.Name = "btn保存";
            this.btn保存.Size = new Size(75, 23);
            this.btn保存.TabIndex = 4;
            this.btn保存.Text = "保存";
            this.btn保存.UseVisualStyleBackColor = true;
            this.btn保存.Click += new EventHandler(this.Btn保存_Click);
            // 
            // btn关闭
            // 
            this.btn关闭.Anchor = AnchorStyles.None;
            this.btn关闭.Location = new Point(189, 182);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new Size(75, 23);
            this.btn关闭.TabIndex = 5;
            this.btn关闭.Text = "关闭";
            this.btn关闭.UseVisualStyleBackColor = true;
            this.btn关闭.Click += new EventHandler(this.Btn关闭_Click);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(31, 135);
            this.label3.Margin = new Padding(3, 6, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "企业名称：";
            // 
            // txtCompanyCode
            // 
            this.txtCompanyCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtCompanyCode, 3);
            this.txtCompanyCode.Location = new Point(102, 89);
            this.txtCompanyCode.Name = "txtCompanyCode";
            this.txtCompanyCode.Size = new Size(258, 21);
            this.txtCompanyCode.TabIndex = 7;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.txtCompanyName, 3);
            this.txtCompanyName.Location = new Point(102, 132);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(258, 21);
            this.txtCompanyName.TabIndex = 8;
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 261);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmSetting";
            this.Text = "设置";
            this.Load += new EventHandler(this.Form_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
