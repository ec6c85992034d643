using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

partial class DataChartForm
{
    private IContainer components = null;

    private Chart chart1;
    private Panel panel1;
    private Label lbl2;
    private Label lbl1;
    private Label lbl3;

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
        ChartArea chartArea1 = new ChartArea();
        Legend legend1 = new Legend();
        this.chart1 = new Chart();
        this.panel1 = new Panel();
        this.lbl2 = new Label();
        this.lbl1 = new Label();
        this.lbl3 = new Label();
        ((ISupportInitialize)this.chart1).BeginInit();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // chart1
        // 
        this.chart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        chartArea1.Name = "ChartArea1";
        this.chart1.ChartAreas.Add(chartArea1);
        legend1.Name = "Legend1";
        this.chart1.Legends.Add(legend1);
        this.chart1.Location = new Point(2, 12);
        this.chart1.Name = "chart1";
        this.chart1.Size = new Size(809, 438);
        this.chart1.TabIndex = 0;
        this.chart1.Text = "chart1";
        // 
        // panel1
        // 
        this.panel1.AutoScroll = true;
        this.panel1.Controls.Add(this.lbl2);
        this.panel1.Controls.Add(this.lbl1);
        this.panel1.Controls.Add(this.lbl3);
        this.panel1.Location = new Point(817, 13);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(218, 437);
        this.panel1.TabIndex = 1;
        this.panel1.Text = "panel1";
        // 
        // lbl2
        // 
        this.lbl2.AutoSize = true;
        this.lbl2.Location = new Point(163, 6);
        this.lbl2.Name = "lbl2";
        this.lbl2.Size = new Size(29, 12);
        this.lbl2.TabIndex = 3;
        this.lbl2.Text = "颜色";
        // 
        // lbl1
        // 
        this.lbl1.AutoSize = true;
        this.lbl1.Location = new Point(91, 6);
        this.lbl1.Name = "lbl1";
        this.lbl1.Size = new Size(29, 12);
        this.lbl1.TabIndex = 2;
        this.lbl1.Text = "显示";
        // 
        // lbl3
        // 
        this.lbl3.AutoSize = true;
        this.lbl3.Location = new Point(3, 6);
        this.lbl3.Name = "lbl3";
        this.lbl3.Size = new Size(29, 12);
        this.lbl3.TabIndex = 0;
        this.lbl3.Text = "名称";
        // 
        // DataChartForm
        // 
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1036, 450);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.chart1);
        this.Name = "DataChartForm";
        this.Text = "DataChartForm";
        this.Load += new System.EventHandler(this.Form2_Load);
        ((ISupportInitialize)this.chart1).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);
    }
}
