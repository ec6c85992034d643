/*
 * Edits the one upload address held by the shared LansaLin instance. Load copies it into the text
 * box, and OK copies it back and saves it through SaveDBOptions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.bridatix
{
	public partial class FormSetting : Form
	{
		IContainer components = null;
		TableLayoutPanel tableLayoutPanel1;
		Label label1;
		TextBox textBox1;
		Button btnOK;

		LansaLin zhjg = LansaLin.Instance;
		public FormSetting()
		{
			InitializeComponent();
		}

		void FormSetting_Load(object sender, EventArgs e)
		{
			textBox1.Text = zhjg.ApiZHJGSendWeight;
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			zhjg.ApiZHJGSendWeight = textBox1.Text;
			// A result above zero counts as success. On failure the message is shown and the
			// dialog stays open, so the typed address is not lost.
			var result = zhjg.SaveDBOptions() > 0;
			MessageBox.Show(result ? "保存成功" : "保存失败");
			if (result)
			{
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.label1 = new Label();
			this.textBox1 = new TextBox();
			this.btnOK = new Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textBox1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 4);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.Size = new Size(433, 238);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(3, 28);
			this.label1.Name = "label1";
			this.label1.Size = new Size(107, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "称重单上传接口地址：";
			// 
			// textBox1
			// 
			this.textBox1.Anchor = AnchorStyles.Left;
			this.textBox1.Location = new Point(3, 49);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(418, 21);
			this.textBox1.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.None;
			this.btnOK.Location = new Point(170, 163);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(92, 34);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// FormSetting
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(433, 238);
			this.Controls.Add(this.tableLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetting";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "设置";
			this.Load += new EventHandler(this.FormSetting_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
