using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Weighing.Tests
{
    /// <summary>The records grid under the field panel: paging, loading a record, its menu, the tiles, export.</summary>
    public class RecordsTests
    {
        private static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        /// <summary>Records 1..count of today, serial numbers counting up, net weight 10 kg per number.</summary>
        private static void AddRecords(MainHarness harness, int count, string status = "completed")
        {
            for (int i = 1; i <= count; i++)
                harness.Sql("INSERT INTO weight_information (id, serial_number, car_number, pound_type, gross_weight, tare_weight, net_weight, data_status) " +
                    "VALUES (@id, @serial, @plate, 'Purchase', '1000', '400', @net, @status)",
                    "@id", Guid.NewGuid().ToString(), "@serial", Today + i.ToString("00000"), "@plate", "京A" + i.ToString("00000"),
                    "@net", (i * 10).ToString(), "@status", status);
            harness.Main.Dataview("0");
        }

        private static string FirstSerial(MainHarness harness)
        {
            var grid = harness.Main.Dgv_WeighingMain;
            return grid.Rows.Count > 0 ? grid.Rows[0].Cells[0].Value?.ToString() : null;
        }

        /// <summary>
        /// Does what reloads the grid on a thread of its own, and waits until the grid has its new
        /// rows (set last) and the condition holds: a load left running would touch a closed window.
        /// </summary>
        private static void Reload(MainHarness harness, Action action, Func<bool> condition, string what)
        {
            object before = harness.Main.Dgv_WeighingMain.DataSource;
            action();
            Assert.True(harness.Until(() => harness.Main.Dgv_WeighingMain.DataSource != before && condition()), what + ": " + FirstSerial(harness));
        }

        /// <summary>Clicks a paging button and waits until the grid shows the page that starts with that record.</summary>
        private static void Page(MainHarness harness, string button, int firstRecord)
        {
            Reload(harness, () => harness.Invoke("DataSecelt_Click", new Button { Text = button }, EventArgs.Empty),
                () => FirstSerial(harness) == Today + firstRecord.ToString("00000"), button);
        }

        private static void PageBox(MainHarness harness, string typed, int firstRecord)
        {
            harness.Main.Txt_PageNumber.Text = typed;
            Reload(harness, () => harness.Invoke("Txt_PageNumber_Leave", harness.Main.Txt_PageNumber, EventArgs.Empty),
                () => FirstSerial(harness) == Today + firstRecord.ToString("00000"), typed);
        }

        [Fact]
        public void PagingButtons_MoveThroughThePages()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness, 125);
                var main = harness.Main;
                Assert.EndsWith("125", main.Lbl_TotalRecords.Text);
                Assert.Equal(10, main.Dgv_WeighingMain.Rows.Count);
                Assert.Equal(Today + "00125", FirstSerial(harness));

                Page(harness, ">", 115);
                Assert.Equal("2", main.Txt_PageNumber.Text);
                Page(harness, "》", 15);
                Assert.Equal("12", main.Txt_PageNumber.Text);
                Page(harness, "<", 25);
                Assert.Equal("11", main.Txt_PageNumber.Text);
                Page(harness, ">|", 5);
                Assert.Equal("13", main.Txt_PageNumber.Text);
                Assert.Equal(5, main.Dgv_WeighingMain.Rows.Count);
                Page(harness, "》", 5);
                Assert.Equal("13", main.Txt_PageNumber.Text);
                Page(harness, "《", 105);
                Assert.Equal("3", main.Txt_PageNumber.Text);
                Page(harness, "|<", 125);
                Assert.Equal("1", main.Txt_PageNumber.Text);
                Page(harness, "<", 125);
                Assert.Equal("1", main.Txt_PageNumber.Text);
            }
        }

        [Fact]
        public void PageBox_GoesToTheTypedPage_AndClampsANumberOutOfRange()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness, 25);
                PageBox(harness, "2", 15);
                Assert.Equal("2", harness.Main.Txt_PageNumber.Text);
                PageBox(harness, "99", 5);
                Assert.Equal("3", harness.Main.Txt_PageNumber.Text);
                PageBox(harness, "0", 25);
                Assert.Equal("1", harness.Main.Txt_PageNumber.Text);
                // A box left empty goes to the first page.
                PageBox(harness, "2", 15);
                PageBox(harness, "", 25);
                Assert.Equal("1", harness.Main.Txt_PageNumber.Text);
            }
        }

        [Fact]
        public void RowsPerPage_AndFilters_ReloadTheGrid()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness, 25);
                var main = harness.Main;
                Reload(harness, () => main.Cmb_PageRowCount.SelectedIndex = 1, () => main.Dgv_WeighingMain.Rows.Count == 20, "20 rows");

                harness.Sql("UPDATE weight_information SET data_status='undone' WHERE serial_number=@serial", "@serial", Today + "00007");
                Reload(harness, () => main.Cmb_DataType.SelectedIndex = 2,
                    () => main.Dgv_WeighingMain.Rows.Count == 1 && FirstSerial(harness) == Today + "00007" && main.Lbl_TotalRecords.Text.EndsWith("1"), "undone");

                // Records 1-10 moved to another year: the date filter 'all' shows them, 'today' does not.
                harness.Sql("UPDATE weight_information SET serial_number='20000101' || substr(serial_number, 9) WHERE serial_number < @serial", "@serial", Today + "00011");
                Reload(harness, () => main.Cmb_DataType.SelectedIndex = 0, () => main.Lbl_TotalRecords.Text.EndsWith("15"), "today");
                Reload(harness, () => main.Cmb_DataDate.SelectedIndex = 0, () => main.Lbl_TotalRecords.Text.EndsWith("25"), "all");
            }
        }

        [Fact]
        public void DoubleClickingARow_LoadsTheRecordIntoTheFields()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness, 3);
                var grid = harness.Main.Dgv_WeighingMain;
                grid.CurrentCell = grid.Rows[1].Cells[0];
                harness.Invoke("Dgv_WeighingMain_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 1));
                var fields = harness.Main.Pnl_FieldBox.Controls;
                Assert.Equal("京A00002", fields["Cmb_car_number"].Text);
                Assert.Equal("1000", fields["Cmb_gross_weight"].Text);
                Assert.Equal("400", fields["Cmb_tare_weight"].Text);
                Assert.Equal("20", fields["Cmb_net_weight"].Text);
            }
        }

        [Fact]
        public void ChangeTableSize_EnlargesTheGrid_AndShrinksItBack()
        {
            using (var harness = new MainHarness())
            {
                var grid = harness.Main.Dgv_WeighingMain;
                int height = grid.Height;
                var item = new ToolStripMenuItem { Name = "Tsmi_ChangeTtableSize" };
                harness.Invoke("Tsmi_MenuStrip_Click", item, EventArgs.Empty);
                Assert.True(grid.Height > grid.Parent.Height / 2);
                Assert.Equal(0, grid.Top);
                harness.Invoke("Tsmi_MenuStrip_Click", item, EventArgs.Empty);
                Assert.Equal(height, grid.Height);
            }
        }

        [Fact]
        public void StatisticsTile_ShowsTheChosenTotal_AndKeepsTheChoice()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness, 4);
                harness.Sql("UPDATE weight_information SET data_status='undone' WHERE serial_number=@serial", "@serial", Today + "00004");
                var main = harness.Main;
                main.Pnl_Clicked = main.Pnl_Statistics1;
                foreach (var (period, item, setting, shown) in new[]
                {
                    ("Tsmi_MonthTotal", "Tsmi_net_weight", "month_net_weight", "100"),
                    ("Tsmi_DayTotal", "Tsmi_UndoneCars", "day_UndoneCars", "1"),
                    ("Tsmi_YearTotal", "Tsmi_TotalCars", "year_TotalCars", "4"),
                })
                {
                    var owner = new ToolStripMenuItem { Name = period };
                    var choice = new ToolStripMenuItem { Name = item };
                    owner.DropDownItems.Add(choice);
                    harness.Invoke("ToolStripMenuItem_Click", choice, EventArgs.Empty);
                    Assert.Equal(setting, harness.Sql("SELECT string FROM SystemSettings WHERE Options='Statistics1'"));
                    Assert.Equal(shown, main.Lbl_Statistics1Num.Text);
                }
            }
        }

        [Fact]
        public void DataOutput_WritesTheGridToAnExcelFile()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness, 3);
                string file = Path.Combine(harness.Folder, "records.xlsx");
                string message = null;
                // Mono's file dialogs run in a CommonDialog.DialogForm; its owner is the SaveFileDialog.
                harness.WhenShown("DialogForm", form =>
                {
                    var dialog = typeof(FileDialog);
                    var name = (ComboBox)dialog.GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    name.Text = file;
                    var save = (Button)dialog.GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    save.PerformClick();
                });
                harness.WhenShown("MessageBoxForm", form => message = Screen.MessageText(form));
                harness.Invoke("Btn_DataOutput_Click", null, EventArgs.Empty);
                Assert.Equal(file + "，导出成功", message);
                using (var stream = File.OpenRead(file))
                {
                    var sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetSheetAt(0);
                    Assert.Equal(harness.Main.Dgv_WeighingMain.Columns[0].HeaderText, sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal(Today + "00003", sheet.GetRow(1).GetCell(0).StringCellValue);
                    Assert.Equal(Today + "00001", sheet.GetRow(3).GetCell(0).StringCellValue);
                }
            }
        }
    }
}
