using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Weighing.Tests.Screen;

namespace Weighing.Tests
{
    /// <summary>The report screens: statistics report, pound list design, pictures and videos, the log folder.</summary>
    public class ReportsTests
    {
        private static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        private static void AddRecords(MainHarness harness)
        {
            harness.Sql("INSERT INTO weight_information (id, serial_number, car_number, pound_type, gross_weight, tare_weight, net_weight, gross_weight_time, tare_weight_time, data_status) VALUES " +
                "('a', @s1, '京A00001', 'Purchase', '1000', '400', '600', '2026-03-05 10:00:00', '2026-03-05 09:30:00', 'completed'), " +
                "('b', @s2, '京A00002', 'Sales', '2000', '500', '1500', '2026-03-06 08:00:00', '2026-03-06 11:00:00', 'completed')",
                "@s1", Today + "00001", "@s2", Today + "00002");
            harness.Main.Dataview("0");
        }

        [Fact]
        public void ReportPrinting_PreviewsTheDefaultTemplate_OverTheGridsRecords()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness);
                harness.Invoke("Btn_ReportPrinting_Click", null, EventArgs.Empty);
                var report = (StatisticalReport)Application.OpenForms["StatisticalReport"];
                Assert.NotNull(report);
                using (report)
                {
                    Assert.Equal(harness.Main, report.Owner);
                    var list = Get<ListBox>(report, "Lst_TemplateList");
                    Assert.Equal(new[] { "Statistical.frx" }, list.Items.Cast<string>());
                    Assert.Equal("Statistical.frx", list.SelectedItem);
                    var shown = Get<FastReport.Preview.PreviewControl>(report, "Pvc_PoundPreview").Report;
                    Assert.EndsWith("Statistical.frx", shown.FileName);
                    Assert.Equal(2, report.FDataSet.Tables[0].Rows.Count);
                    Assert.Equal(new DateTime(2026, 3, 5, 9, 30, 0), shown.Parameters.FindByName("startDate").Value);
                    Assert.Equal(new DateTime(2026, 3, 6, 8, 0, 0), shown.Parameters.FindByName("endDate").Value);

                    // Only one report window: a second click brings this one forward.
                    harness.Invoke("Btn_ReportPrinting_Click", null, EventArgs.Empty);
                    Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Name == "StatisticalReport");

                    harness.Sql("UPDATE SystemSettings SET string='other.frx' WHERE Options='ReportTemplate'");
                    Click(report, "Cms_Default_Click");
                    Assert.Equal("Statistical.frx", harness.Sql("SELECT string FROM SystemSettings WHERE Options='ReportTemplate'"));

                    bool designed = false;
                    harness.WhenShown("Fastreport", form => designed = true);
                    Click(report, "Cms_Edit_Click");
                    Assert.True(designed);
                    report.Close();
                }
            }
        }

        [Fact]
        public void ReportPrinting_WithNoRecords_SaysSoInsteadOfFailing()
        {
            using (var harness = new MainHarness())
            {
                string message = null;
                harness.WhenShown("MessageBoxForm", form => message = MessageText(form));
                harness.Invoke("Btn_ReportPrinting_Click", null, EventArgs.Empty);
                using (var report = (StatisticalReport)Application.OpenForms["StatisticalReport"])
                {
                    Assert.Contains("IndexOutOfRange", message);
                    report.Close();
                }
            }
        }

        [Fact]
        public void PoundListDesign_ListsTheTemplates_AndSetsThemPerWeighingType()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness);
                harness.WhenShown("FastReportSetting", form =>
                {
                    var list = Get<ListBox>(form, "Lst_TemplateList");
                    Assert.Equal(new[] { "Weighingtype1.frx", "Weighingtype2.frx", "Weighingtype3.frx", "Weighingtype4.frx" }, list.Items.Cast<string>().OrderBy(s => s));
                    Assert.Equal("Weighingtype2.frx", Get<TextBox>(form, "Txt_Saleprint").Text);

                    list.SelectedItem = "Weighingtype3.frx";
                    var shown = Get<FastReport.Preview.PreviewControl>(form, "Pvc_PoundPreview").Report;
                    Assert.EndsWith("Weighingtype3.frx", shown.FileName);
                    Assert.Equal(new DateTime(2026, 3, 5, 9, 30, 0), shown.Parameters.FindByName("startDate").Value);

                    Click(form, "Cms_Saleprint_Click");
                    Assert.Equal("Weighingtype3.frx", Get<TextBox>(form, "Txt_Saleprint").Text);
                    Assert.Equal("Weighingtype3.frx", harness.Sql("SELECT string FROM SystemSettings WHERE Options='Weighingtype2Print'"));
                    Assert.Equal("Weighingtype1.frx", harness.Sql("SELECT string FROM SystemSettings WHERE Options='Weighingtype1Print'"));

                    list.SelectedItem = "Weighingtype4.frx";
                    Click(form, "Cms_Default_Click");
                    foreach (string box in new[] { "Txt_Purchaseprint", "Txt_Saleprint", "Txt_Insideprint", "Txt_Otherprint" })
                        Assert.Equal("Weighingtype4.frx", Get<TextBox>(form, box).Text);
                    Assert.Equal(4L, harness.Sql("SELECT count(*) FROM SystemSettings WHERE Options LIKE 'Weighingtype_Print' AND string='Weighingtype4.frx'"));
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_PoundListDesign"), EventArgs.Empty);
                Assert.Equal("Weighingtype4.frx", harness.Sql("SELECT string FROM SystemSettings WHERE Options='Weighingtype1Print'"));
            }
        }

        [Fact]
        public void WeighingPictures_ListsTheRecordsPicturesAndVideos_AndShowsThem()
        {
            using (var harness = new MainHarness())
            {
                AddRecords(harness);
                var main = harness.Main;
                string serial = Today + "00002";
                // Pictures are stored as the program stores them: ImageToBase64 (gzip of base64 JPEG, .kd).
                var store = typeof(Main).GetMethod("ImageToBase64", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string), typeof(Image) }, null);
                using (var picture = new Bitmap(40, 30))
                {
                    store.Invoke(main, new object[] { main.PicturePath + serial + "_gross_1.kd", picture });
                    store.Invoke(main, new object[] { main.PicturePath + Today + "00001_gross_1.kd", picture });
                }
                File.WriteAllBytes(main.VideoPath + serial + "_gross_1.mp4", new byte[16]);
                main.Dgv_WeighingMain.CurrentCell = main.Dgv_WeighingMain.Rows[0].Cells[0];
                harness.WhenShown("PictureVideo", form =>
                {
                    Assert.Equal(serial, Get<TextBox>(form, "Txt_SN").Text);
                    var files = Get<ListBox>(form, "Lst_Files");
                    Assert.Equal(new[] { serial + "_gross_1.kd", serial + "_gross_1.mp4" }, files.Items.Cast<string>());
                    Assert.Equal(new Size(40, 30), Get<PictureBox>(form, "Pic_Show").Image.Size);
                    files.SelectedIndex = 1;
                    Assert.Equal(main.VideoPath + serial + "_gross_1.mp4", Get<AxWMPLib.AxWindowsMediaPlayer>(form, "MediaPlayer").URL);

                    Get<TextBox>(form, "Txt_SN").Text = "";
                    Click(form, "Btn_Search_Click");
                    Assert.Equal(3, files.Items.Count);
                });
                harness.Invoke("Btn_WeighingPictures_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void SystemLog_CreatesAndOpensTheLogFolder()
        {
            using (var harness = new MainHarness())
            {
                string logs = Path.Combine(Environment.CurrentDirectory, "logs");
                if (Directory.Exists(logs)) Directory.Delete(logs, true);
                // Mono opens a folder with the desktop's opener (xdg-open), which this machine
                // lacks: a stand-in opener on the PATH notes what it was asked to open.
                string opener = Path.Combine(harness.Folder, "opener"), opened = Path.Combine(harness.Folder, "opened");
                Directory.CreateDirectory(opener);
                File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(opener, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", opener + ":" + path);
                try
                {
                    harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_systemLog"), EventArgs.Empty);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                Assert.True(Directory.Exists(logs));
                Assert.True(harness.Until(() => File.Exists(opened) && File.ReadAllText(opened).Contains("logs")));
            }
        }
    }
}
