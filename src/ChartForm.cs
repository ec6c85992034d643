using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class ChartForm : Form
{
    private readonly WeighingMainForm mainForm = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;

    public ChartForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The series is created here under the same name the timer looks up; ticks before it exists
    /// fail and are swallowed.
    /// </summary>
    private void ChartFormLoad(object sender, EventArgs e)
    {
        string seriesName = StringResources.gwx(1031550064);
        Series series = chart.Series.Add(seriesName);
        series.MarkerColor = System.Drawing.Color.Red;
        series.LabelForeColor = System.Drawing.Color.Red;
        series.LabelAngle = -90;
        series.ChartType = SeriesChartType.Line;
        series.Color = System.Drawing.Color.Red;
    }

    /// <summary>
    /// Rebinds the whole chart to the main form's weight queue on each tick, so the plot always
    /// shows the current queue contents.
    /// </summary>
    private void TimerTick(object sender, EventArgs e)
    {
        try
        {
            Queue<float> weights = new Queue<float>();
            weights = mainForm.WeightQueue;
            chart.Series[StringResources.gwx(1031550064)].Points.DataBindY(weights);
        }
        catch (Exception)
        {
        }
    }
}
