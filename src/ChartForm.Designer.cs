using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

partial class ChartForm
{
    private System.ComponentModel.IContainer components;
    private Chart chart;
    private Timer timer;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ChartArea chartArea = new ChartArea();
        Legend legend = new Legend();
        this.chart = new Chart();
        this.timer = new Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
        this.SuspendLayout();
        //
        // chart
        //
        chartArea.Name = StringResources.gwx(1031776816);
        this.chart.ChartAreas.Add(chartArea);
        legend.Name = StringResources.gwx(1031776803);
        this.chart.Legends.Add(legend);
        this.chart.Location = new System.Drawing.Point(-1, -1);
        this.chart.Name = StringResources.gwx(1031550049);
        this.chart.Size = new System.Drawing.Size(351, 288);
        this.chart.TabIndex = 0;
        this.chart.Text = StringResources.gwx(1031777019);
        //
        // timer
        //
        this.timer.Enabled = true;
        this.timer.Tick += new System.EventHandler(this.TimerTick);
        //
        // ChartForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(351, 287);
        this.Controls.Add(this.chart);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.gwx(1031550034);
        this.ShowInTaskbar = false;
        this.Text = StringResources.gwx(1031550034);
        this.Load += new System.EventHandler(this.ChartFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
        this.ResumeLayout(false);
    }
}
