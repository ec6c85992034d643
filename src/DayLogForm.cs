using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

/// <summary>
/// The day log (运行日志) of the WeighingMainForm version: the DayLog rows that DayLogBLL.WriteLog
/// writes, queried by time range, editor and text through DayLogBLL.QueryLog (newest first).
/// </summary>
public sealed class DayLogForm : Form
{
    private readonly DateTimePicker startPicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = Utils.DefaultDataTimeFormat, Width = 160 };
    private readonly DateTimePicker endPicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = Utils.DefaultDataTimeFormat, Width = 160 };
    private readonly TextBox editorBox = new TextBox { Width = 100 };
    private readonly TextBox keywordBox = new TextBox { Width = 160 };
    private readonly DataGridView logGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

    public DayLogForm()
    {
        Size = new System.Drawing.Size(900, 560);
        StartPosition = FormStartPosition.CenterParent;
        startPicker.Value = DateTime.Today;
        endPicker.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        var queryButton = new Button { Text = MultiLanguage.Translate("查询", string.Empty) };
        queryButton.Click += (sender, e) => QueryLog();
        var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
        bar.Controls.AddRange(new Control[]
        {
            startPicker, endPicker,
            new Label { Text = MultiLanguage.Translate("操作员", string.Empty), AutoSize = true }, editorBox,
            new Label { Text = MultiLanguage.Translate("关键字", string.Empty), AutoSize = true }, keywordBox,
            queryButton
        });
        Controls.Add(logGrid);
        Controls.Add(bar);
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
        Load += (sender, e) => QueryLog();
    }

    private void QueryLog()
    {
        var model = new DayLogQueryModel
        {
            StartTime = startPicker.Value,
            EndTime = endPicker.Value,
            Editor = editorBox.Text.Trim(),
            Keyword = keywordBox.Text.Trim()
        };
        logGrid.DataSource = DayLogBLL.Instance.QueryLog(model).ToList();
    }
}
