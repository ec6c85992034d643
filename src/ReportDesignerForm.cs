using System;
using System.Windows.Forms;

public partial class ReportDesignerForm : Form
{
    private string reportFile;
    private System.Data.DataSet reportDataSet;

    public ReportDesignerForm(string rptFile, System.Data.DataSet rptDataSet)
    {
        reportFile = rptFile;
        reportDataSet = rptDataSet;
        InitializeComponent();
    }

    /// <summary>
    /// Builds a fresh report on every load; the designer is given a report only when a file path
    /// was passed, otherwise it keeps its own empty one.
    /// </summary>
    void DataViewFormLoad(object sender, System.EventArgs e)
    {
        try
        {
            FastReport.Report report = new FastReport.Report();
            if (reportFile != string.Empty)
            {
                report.Load(reportFile);

                if (reportDataSet != null)
                    report.RegisterData(reportDataSet);

                _ = designer.Report = report;
            }

            // Any load or registration error is shown as a message instead of stopping the form
            // from opening.
            designer.RefreshLayout();
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message);
        }
    }
}
