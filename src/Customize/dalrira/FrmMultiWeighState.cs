/*
 * Shows a small fixed-size dialog that asks whether a multi-part weighing is finished. The caller
 * can preset WeighState and reads it back after the dialog closes. Confirming copies the checked
 * option into WeighState as Undone or Complete, then closes with OK. Both options share one
 * CheckedChanged handler that switches how they are drawn.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Weighing.Comm;

namespace Customize.dalrira
{
	public class FrmMultiWeighState : Form
	{
		/// <summary>
		/// Backing field for WeighState. Within this form, only OnConfirm changes it.
		/// </summary>
		MultiWeighState weighState;
		IContainer components = null;
		TableLayoutPanel tableLayoutPanel1;
		Button btnCancel;
		RadioButton rbnDone;
		RadioButton rbnUndone;
		Button btnOK;

		public FrmMultiWeighState()
		{
			InitializeComponent();
			this.TopMost = true;
			// Locks the size to the designer size. TopMost keeps the dialog above the main window.
			this.MaximumSize =
			this.MinimumSize = this.Size;
			// The green fill marks whichever option is checked while it is drawn as a button.
			rbnUndone.FlatAppearance.CheckedBackColor = rbnDone.FlatAppearance.CheckedBackColor = System.Drawing.Color.Green;
		}

		public MultiWeighState WeighState
		{
			get { return weighState; }
			set { weighState = value; }
		}

		void FormInputDialog_Load(object sender, EventArgs e)
		{

		}
		void FormInputDialog_Shown(object sender, EventArgs e)
		{

		}
		void FormInputDialog_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{

		}
		/// <summary>
		/// Closes without setting DialogResult, so callers do not see OK.
		/// </summary>
		void OnCancel(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Handles CheckedChanged for both options. The checked one is drawn as a button, and the
		/// other goes back to a plain radio.
		/// </summary>
		void RbnUndone_Clicked(object sender, EventArgs e)
		{
			try
			{
				(sender as RadioButton).Appearance = (sender as RadioButton).Checked?Appearance.Button:Appearance.Normal;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		
		/// <summary>
		/// If neither option is checked, WeighState keeps its earlier value but the result is still
		/// OK.
		/// </summary>
		void OnConfirm(object sender, EventArgs e)
		{
			if (rbnUndone.Checked)
				WeighState = MultiWeighState.Undone;
			if (rbnDone.Checked)
				WeighState = MultiWeighState.Complete;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a 384 by 161 client area split into a two-by-two table of equal cells, with the
		/// options on top and OK and Cancel below. Anchor None keeps each control centred in its
		/// cell.
		/// </summary>
		void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.btnCancel = new Button();
			this.rbnDone = new RadioButton();
			this.rbnUndone = new RadioButton();
			this.btnOK = new Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.rbnDone, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.rbnUndone, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 161);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.None;
			this.btnCancel.Location = new System.Drawing.Point(238, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 40);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.OnCancel);
			// 
			// rbnDone
			// 
			this.rbnDone.Anchor = AnchorStyles.None;
			this.rbnDone.AutoSize = true;
			this.rbnDone.FlatAppearance.BorderSize = 0;
			this.rbnDone.FlatStyle = FlatStyle.Flat;
			this.rbnDone.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.rbnDone.Location = new System.Drawing.Point(231, 24);
			this.rbnDone.Name = "rbnDone";
			this.rbnDone.Size = new System.Drawing.Size(113, 32);
			this.rbnDone.TabIndex = 1;
			this.rbnDone.Text = "称重完成";
			this.rbnDone.UseVisualStyleBackColor = true;
			this.rbnDone.CheckedChanged += new EventHandler(this.RbnUndone_Clicked);
			// 
			// rbnUndone
			// 
			this.rbnUndone.Anchor = AnchorStyles.None;
			this.rbnUndone.AutoSize = true;
			this.rbnUndone.FlatAppearance.BorderSize = 0;
			this.rbnUndone.FlatStyle = FlatStyle.Flat;
			this.rbnUndone.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.rbnUndone.Location = new System.Drawing.Point(50, 24);
			this.rbnUndone.Name = "rbnUndone";
			this.rbnUndone.Size = new System.Drawing.Size(92, 32);
			this.rbnUndone.TabIndex = 0;
			this.rbnUndone.Text = "未完成";
			this.rbnUndone.UseVisualStyleBackColor = true;
			this.rbnUndone.CheckedChanged += new EventHandler(this.RbnUndone_Clicked);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.None;
			this.btnOK.Location = new System.Drawing.Point(46, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 40);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.OnConfirm);
			// 
			// FrmMultiWeighState
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(384, 161);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMultiWeighState";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "多次称重状态";
			this.Load += new EventHandler(this.FormInputDialog_Load);
			this.Shown += new EventHandler(this.FormInputDialog_Shown);
			this.GiveFeedback += new GiveFeedbackEventHandler(this.FormInputDialog_GiveFeedback);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
