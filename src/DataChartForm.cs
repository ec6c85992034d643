/*
 * Shows a DataTable as a line chart whose series the user picks at run time. The load handler
 * binds the chart to the table and builds one panel row per column, holding a name label, a check
 * box and a colour button. All three controls share the column name behind the prefixes "lbl",
 * "chk" and "btn". The click handlers swap the prefix to find sibling controls in the same row.
 * Ticking a box adds a line series named after the column, and choosing a colour recolours that
 * series if it exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class DataChartForm : Form
{
    /// <summary>
    /// Set before InitializeComponent runs and read only once the Load event fires, so it must be
    /// non-null by then.
    /// </summary>
    private DataTable dtSource;

    public DataChartForm(DataTable dt)
    {
        this.dtSource = dt;
        InitializeComponent();
    }

    private void Form2_Load(object sender, EventArgs e)
    {
        chart1.DataSource = this.dtSource;
        // Rows start at y=30, under the header labels at y=6, and are 30 px apart: column 0 sits
        // at 30 and column 2 at 90. Each control copies its x from a header label so it lines up
        // under that header.
        for (int i = 0; i < dtSource.Columns.Count; i++)
        {
            string text = dtSource.Columns[i].ColumnName;

            Label label = new Label
            {
                Name = "lbl" + text,
                Text = text,
                Location = new Point(lbl3.Location.X, i * 30 + 30),
                AutoSize = true
            };
            panel1.Controls.Add(label);
            CheckBox checkBox = new CheckBox
            {
                Name = "chk" + text,
                Location = new Point(lbl1.Location.X, i * 30 + 30),
                AutoSize = true
            };
            // Click is used, and a CheckBox toggles Checked before raising Click, so the handler
            // sees the new state.
            checkBox.Click += CheckBox1_CheckedChanged;
            panel1.Controls.Add(checkBox);
            checkBox.BringToFront();
            Button button = new Button
            {
                Name = "btn" + text,
                Location = new Point(lbl2.Location.X, i * 30 + 30),
                BackColor = this.RandomColor(),
                Text = "点击选择颜色",
                Size = new System.Drawing.Size(lbl2.Width, 20)
            };
            button.Click += Button_Click;
            panel1.Controls.Add(button);
            button.BringToFront();
        }
    }

    private void Button_Click(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        ColorDialog colorDialog = new ColorDialog();
        if (colorDialog.ShowDialog() == DialogResult.OK)
        {
            Color color = colorDialog.Color;
            button.BackColor = color;
            // Series are named after the label text, which equals the column name, so this maps
            // the button back to its series. A column not currently plotted has no series, and
            // then only the button colour changes.
            string seriesname = button.Parent.Controls.Find(button.Name.Replace("btn", "lbl"), false)[0].Text;
            Series series = this.chart1.Series.FindByName(seriesname);
            if (series != null)
            {
                series.MarkerColor = color;
                series.LabelForeColor = color;
                series.Color = color;
            }
        }       
    }

    private void RadioButton1_CheckedChanged(object sender, EventArgs e)
    {
        RadioButton radioButton = (RadioButton)sender;
        // Expects radio buttons named "rdb" plus a column name, and applies that column as X
        // values to the first series only.
        string memberXvalue = radioButton.Name.Replace("rdb", string.Empty);
        if (this.chart1.Series.Count > 0)
        {
            this.chart1.Series[0].XValueMember = memberXvalue;
        }
    }

    public Color RandomColor()
    {
        // The second generator is seeded after a random 0–49 ms pause, so its tick-based seed
        // usually differs from the first one's.
        Random random = new Random((int)DateTime.Now.Ticks);
        System.Threading.Thread.Sleep(random.Next(50));
        Random random2 = new Random((int)DateTime.Now.Ticks);
        int num = random.Next(256);
        int num2 = random2.Next(256);
        // Blue fills up to 400 minus red plus green, capped at 255. For example, r=100 and g=50
        // give 250, r=10 and g=20 give 370 which is capped to 255, and any r+g above 400 gives 0.
        int num3 = num + num2 <= 400 ? 400 - num - num2 : 0;
        num3 = (num3 > 255 ? 255 : num3);
        return System.Drawing.Color.FromArgb(num, num2, num3);
    }

    private void CheckBox1_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox checkBox = (CheckBox)sender;
        bool flag = checkBox.Checked;
        string seriesname = checkBox.Parent.Controls.Find(checkBox.Name.Replace("chk", "lbl"), false)[0].Text;
        if (flag)
        {
            // The new series takes the colour currently shown on the row's button and plots that
            // column's values as Y through the bound table.
            Color mColor = checkBox.Parent.Controls.Find(checkBox.Name.Replace("chk", "btn"), false)[0].BackColor;
            string memberYvalue = checkBox.Name.Replace("chk", string.Empty);
            Series series = this.chart1.Series.Add(seriesname);
            series.MarkerColor = mColor;
            series.LabelForeColor = mColor;
            series.Color = mColor;
            series.LabelAngle = -90;
            series.ChartType =SeriesChartType.Line;
            series.YValueMembers = memberYvalue;
        }
        else
        {
            Series series = this.chart1.Series.FindByName(seriesname);
            this.chart1.Series.Remove(series); //移除指定的图例名称
        }
    }
}
