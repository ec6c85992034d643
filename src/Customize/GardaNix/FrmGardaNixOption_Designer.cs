/*
 * Lays out a two-column table, one third for labels and two thirds for inputs. It has seven
 * 30-pixel rows plus a 20-pixel button row, and it wires the Load and Save events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Customize.GardaNix
{
	public partial class FrmGardaNixOption : Form
	{
		private System.ComponentModel.IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private Label lblAwardAddress;

		private Label lblAwardSchedule;

		private Label lblAwardPlan;

		private Label lblAwardPolicy;

		private Label lblAwardContent;

		private Label lblAwardLocation;

		private TextBox txtAwardContent;

		private TextBox txtAwardPolicy;

		private TextBox txtAwardPlan;

		private TextBox txtAwardSchedule;

		private TextBox txtAwardAddress;

		private TextBox txtAwardFee;

		private Label lblAwardFee;

		private Button btnOK;

		private TextBox txtAwardLocation;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Labels pair with text boxes by grid row, not by name. For example, row 0 puts the
		/// timer-interval label beside txtAwardFee, and row 5 puts the token label beside
		/// txtAwardSchedule.
		/// </summary>
		private void InitializeComponent()
		{
			tableLayoutPanel1 = new TableLayoutPanel();
			lblAwardFee = new Label();
			txtAwardAddress = new TextBox();
			txtAwardSchedule = new TextBox();
			txtAwardPlan = new TextBox();
			lblAwardAddress = new Label();
			lblAwardContent = new Label();
			lblAwardPolicy = new Label();
			lblAwardSchedule = new Label();
			txtAwardContent = new TextBox();
			lblAwardLocation = new Label();
			txtAwardFee = new TextBox();
			lblAwardPlan = new Label();
			txtAwardPolicy = new TextBox();
			btnOK = new Button();
			txtAwardLocation = new TextBox();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			tableLayoutPanel1.AllowDrop = true;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666f));
			tableLayoutPanel1.Controls.Add(lblAwardLocation, 0, 6);
			tableLayoutPanel1.Controls.Add(txtAwardPolicy, 1, 4);
			tableLayoutPanel1.Controls.Add(txtAwardPlan, 1, 3);
			tableLayoutPanel1.Controls.Add(txtAwardContent, 1, 2);
			tableLayoutPanel1.Controls.Add(lblAwardPolicy, 0, 2);
			tableLayoutPanel1.Controls.Add(lblAwardAddress, 0, 1);
			tableLayoutPanel1.Controls.Add(lblAwardSchedule, 0, 3);
			tableLayoutPanel1.Controls.Add(lblAwardPlan, 0, 4);
			tableLayoutPanel1.Controls.Add(txtAwardAddress, 1, 1);
			tableLayoutPanel1.Controls.Add(lblAwardContent, 0, 0);
			tableLayoutPanel1.Controls.Add(txtAwardFee, 1, 0);
			tableLayoutPanel1.Controls.Add(lblAwardFee, 0, 5);
			tableLayoutPanel1.Controls.Add(txtAwardSchedule, 1, 5);
			tableLayoutPanel1.Controls.Add(txtAwardLocation, 1, 6);
			tableLayoutPanel1.Controls.Add(btnOK, 1, 7);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 8;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableLayoutPanel1.Size = new Size(501, 294);
			tableLayoutPanel1.TabIndex = 1;
			lblAwardLocation.Anchor = AnchorStyles.Right;
			lblAwardLocation.AutoSize = true;
			lblAwardLocation.Location = new Point(146, 189);
			lblAwardLocation.Name = "label7";
			lblAwardLocation.Size = new Size(17, 12);
			lblAwardLocation.TabIndex = 20;
			lblAwardLocation.Text = "ID";
			txtAwardPolicy.Anchor = AnchorStyles.Left;
			txtAwardPolicy.Location = new Point(169, 124);
			txtAwardPolicy.Name = "txtAwardPolicy";
			txtAwardPolicy.Size = new Size(306, 21);
			txtAwardPolicy.TabIndex = 7;
			txtAwardPlan.Anchor = AnchorStyles.Left;
			txtAwardPlan.Location = new Point(169, 94);
			txtAwardPlan.Name = "txtAwardPlan";
			txtAwardPlan.Size = new Size(306, 21);
			txtAwardPlan.TabIndex = 6;
			txtAwardContent.Anchor = AnchorStyles.Left;
			txtAwardContent.Location = new Point(169, 64);
			txtAwardContent.Name = "txtAwardContent";
			txtAwardContent.Size = new Size(306, 21);
			txtAwardContent.TabIndex = 5;
			lblAwardPolicy.Anchor = AnchorStyles.Right;
			lblAwardPolicy.AutoSize = true;
			lblAwardPolicy.Location = new Point(38, 69);
			lblAwardPolicy.Name = "lblAwardPolicy";
			lblAwardPolicy.Size = new Size(125, 12);
			lblAwardPolicy.TabIndex = 2;
			lblAwardPolicy.Text = "热升图片上传api";
			lblAwardAddress.Anchor = AnchorStyles.Right;
			lblAwardAddress.AutoSize = true;
			lblAwardAddress.Location = new Point(98, 39);
			lblAwardAddress.Name = "lblAwardAddress";
			lblAwardAddress.Size = new Size(65, 12);
			lblAwardAddress.TabIndex = 0;
			lblAwardAddress.Text = "api域名";
			lblAwardSchedule.Anchor = AnchorStyles.Right;
			lblAwardSchedule.AutoSize = true;
			lblAwardSchedule.Location = new Point(38, 99);
			lblAwardSchedule.Name = "lblAwardSchedule";
			lblAwardSchedule.Size = new Size(125, 12);
			lblAwardSchedule.TabIndex = 1;
			lblAwardSchedule.Text = "检卡图片上传api";
			lblAwardPlan.Anchor = AnchorStyles.Right;
			lblAwardPlan.AutoSize = true;
			lblAwardPlan.Location = new Point(38, 129);
			lblAwardPlan.Name = "lblAwardPlan";
			lblAwardPlan.Size = new Size(125, 12);
			lblAwardPlan.TabIndex = 3;
			lblAwardPlan.Text = "料厂视频上传api";
			txtAwardAddress.Anchor = AnchorStyles.Left;
			txtAwardAddress.Location = new Point(169, 34);
			txtAwardAddress.Name = "txtAwardAddress";
			txtAwardAddress.Size = new Size(306, 21);
			txtAwardAddress.TabIndex = 4;
			lblAwardContent.Anchor = AnchorStyles.Right;
			lblAwardContent.AutoSize = true;
			lblAwardContent.Location = new Point(92, 9);
			lblAwardContent.Name = "lblAwardContent";
			lblAwardContent.Size = new Size(71, 12);
			lblAwardContent.TabIndex = 13;
			lblAwardContent.Text = "定时器间隔";
			txtAwardFee.Anchor = AnchorStyles.Left;
			txtAwardFee.Location = new Point(169, 4);
			txtAwardFee.Name = "txtAwardFee";
			txtAwardFee.Size = new Size(95, 21);
			txtAwardFee.TabIndex = 14;
			lblAwardFee.Anchor = AnchorStyles.Right;
			lblAwardFee.AutoSize = true;
			lblAwardFee.Location = new Point(128, 159);
			lblAwardFee.Name = "lblAwardFee";
			lblAwardFee.Size = new Size(35, 12);
			lblAwardFee.TabIndex = 15;
			lblAwardFee.Text = "token";
			txtAwardSchedule.Anchor = AnchorStyles.Left;
			txtAwardSchedule.Location = new Point(169, 154);
			txtAwardSchedule.Name = "txtAwardSchedule";
			txtAwardSchedule.Size = new Size(306, 21);
			txtAwardSchedule.TabIndex = 16;
			btnOK.Anchor = AnchorStyles.None;
			btnOK.Location = new Point(288, 235);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(90, 34);
			btnOK.TabIndex = 1;
			btnOK.Text = "保存";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			txtAwardLocation.AccessibleRole = AccessibleRole.None;
			txtAwardLocation.Location = new Point(169, 183);
			txtAwardLocation.Name = "txtAwardLocation";
			txtAwardLocation.Size = new Size(306, 21);
			txtAwardLocation.TabIndex = 21;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(501, 294);
			Controls.Add(tableLayoutPanel1);
			Name = "FrmAwardOption";
			Text = "Option";
			Load += new EventHandler(FrmAwardOption_Load);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
