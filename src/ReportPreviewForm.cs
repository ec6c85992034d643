/*
 * Loads a report template from a file, binds a DataSet to it and shows the prepared pages in an
 * embedded preview. An added toolbar button opens a designer for the same template and data, and
 * confirmed print runs are counted for callers.
 */
using FastReport;
using FastReport.Preview;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Weighing;

public sealed class ReportPreviewForm : Form
{
	private DataSet dataSet;
	private string reportPath;
	private Report report;
	private int copies;
	private int printCount;
	private IContainer components;
	private PreviewControl previewControl;
	public ReportPreviewForm(DataSet data, string path)
	{
		this.InitializeComponent();
		LocalizationHelper.AddToolButton(this.previewControl.ToolBar, new EventHandler(this.OnDesignClick));
		this.dataSet = data;
		this.reportPath = path;
	}
	public int GetCopies()
	{
		return this.copies;
	}
	public int GetPrintCount()
	{
		return this.printCount;
	}
	private void ReportPreviewForm_Load(object sender, EventArgs e)
	{
		try
		{
			// A blank or missing path shows a message instead, and any failure while loading or
			// preparing is shown as its full exception text.
			if (!string.IsNullOrWhiteSpace(this.reportPath) && File.Exists(this.reportPath))
			{
				this.report = new Report();
				this.report.Preview = this.previewControl;
				this.report.Load(this.reportPath);
				this.report.RegisterData(this.dataSet);
				this.report.Prepare();
				this.report.ShowPrepared();
			}
			else
			{
				MessageBox.Show(StringResources.gwx(1031767621) + Path.GetFileName(this.reportPath) + StringResources.gwx(1031767600) + MultiLanguage.Translate(StringResources.gwx(1031767597), StringResources.gwx(1031767582)));
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
	}
	private void OnPrintClick(object sender, EventArgs e)
	{
		PrinterSettings printerSettings;
		// The counters change only when the dialog is confirmed; two prints of 2 copies each leave
		// copies at 4 and printCount at 2.
		if (this.report.ShowPrintDialog(out printerSettings))
		{
			this.copies += this.report.PrintSettings.Copies;
			this.printCount++;
			this.report.PrintPrepared(printerSettings);
		}
	}
	private void OnDesignClick(object sender, EventArgs e)
	{
		// When ActivateForm reports an open designer, no new one is created.
		if (FormHelper.ActivateForm<ReportDesignerForm>())
		{
			return;
		}
		ReportDesignerForm designerForm = new ReportDesignerForm(this.reportPath, this.dataSet);
		designerForm.Show();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ReportPreviewForm));
		this.previewControl = new PreviewControl();
		base.SuspendLayout();
		this.previewControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.previewControl.BackColor = SystemColors.AppWorkspace;
		this.previewControl.Font = new Font(StringResources.gwx(1031706560), 9f);
		this.previewControl.Location = new Point(2, 2);
		this.previewControl.Margin = new Padding(4, 2, 4, 2);
		this.previewControl.Name = StringResources.gwx(1031767565);
		this.previewControl.PageOffset = new Point(10, 10);
		this.previewControl.Size = new Size(703, 430);
		this.previewControl.TabIndex = 0;
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(707, 434);
		this.Controls.Add(this.previewControl);
		this.Icon = (Icon)componentResourceManager.GetObject(StringResources.gwx(1031702691));
		this.Name = StringResources.gwx(1031767556);
		this.ShowInTaskbar = false;
		this.Text = StringResources.gwx(1031720706);
		this.WindowState = FormWindowState.Maximized;
		base.Load += new EventHandler(this.ReportPreviewForm_Load);
		base.ResumeLayout(false);
	}
}
