using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Weighing.Tests.Screen;

namespace Weighing.Tests
{
    /// <summary>
    /// The screens that the main window opens and that came without their source: query
    /// statistics and preset information work on the database; interface configuration, the
    /// licence registration and the camera monitor call vendor DLLs or camera SDKs that are not
    /// here, and only have to open and close without taking the program down.
    /// </summary>
    public class ScreensTests
    {
        private static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        [Fact]
        public void QueryStatistics_SelectsTheRecordsOfTheDates_AndOfAPlate()
        {
            using (var harness = new MainHarness())
            {
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                harness.Sql("INSERT INTO weight_information (id, serial_number, car_number, gross_weight_time, tare_weight_time, net_weight, data_status) VALUES " +
                    "('a', @s1, '京A11111', @now, @now, '600', 'completed'), ('b', @s2, '京B22222', @now, '', '900', 'undone'), " +
                    "('c', '2020010100001', '京A11111', '2020-01-01 08:00:00', '2020-01-01 09:00:00', '5000', 'completed')",
                    "@s1", Today + "00001", "@s2", Today + "00002", "@now", now);
                harness.WhenShown("DataSelect", form =>
                {
                    var grid = Get<DataGridView>(form, "Dgv_Data");
                    ((DataSelect)form).Select_Data();
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("车数：2  净重合计：1500", Get<Label>(form, "Lbl_Total").Text);

                    Get<TextBox>(form, "Txt_CarNumber").Text = "京A";
                    Get<DateTimePicker>(form, "Dtp_Start").Value = new DateTime(2019, 12, 1);
                    Get<Button>(form, "Btn_Select").PerformClick();
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("车数：2  净重合计：5600", Get<Label>(form, "Lbl_Total").Text);

                    Get<TextBox>(form, "Txt_CarNumber").Text = "京C";
                    Get<Button>(form, "Btn_Select").PerformClick();
                    Assert.Equal(0, grid.Rows.Count);
                    Assert.Equal("车数：0  净重合计：0", Get<Label>(form, "Lbl_Total").Text);
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_QueryStatistics"), EventArgs.Empty);
            }
        }

        [Fact]
        public void PresetInformation_EditsTheFieldDefinitions_AndRebuildsTheFieldPanel()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                Assert.NotNull(main.Pnl_FieldBox.Controls["Cmb_remarks"]);
                var messages = Messages(harness);
                harness.WhenShown("PresetInfo", form =>
                {
                    var table = (DataTable)Get<DataGridView>(form, "Dgv_Preset").DataSource;
                    Assert.Equal(9, table.Rows.Count);
                    table.Select("FieldName='remarks'")[0]["is_dispaly"] = "False";
                    table.Select("FieldName='consigner'")[0]["AssociatedField"] = "weight_information/consigner";
                    Click(form, "Btn_Save_Click");
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_PresetInformation"), EventArgs.Empty);
                Assert.Equal(new[] { "保存成功" }, messages);
                Assert.Equal("False", harness.Sql("SELECT is_dispaly FROM FieldDefinition WHERE FieldName='remarks'"));
                Assert.Equal("weight_information/consigner", harness.Sql("SELECT AssociatedField FROM FieldDefinition WHERE FieldName='consigner'"));
                Assert.Null(main.Pnl_FieldBox.Controls["Cmb_remarks"]);
                Assert.NotNull(main.Pnl_FieldBox.Controls["Cmb_consigner"]);
            }
        }

        [Fact]
        public void InterfaceConfiguration_WithoutItsDll_SaysSoAndCloses()
        {
            using (var harness = new MainHarness())
            {
                var messages = Messages(harness);
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_InterfaceConfiguration"), EventArgs.Empty);
                Assert.Single(messages);
                Assert.StartsWith("接口配置打开失败", messages[0]);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Name == "InterfaceConfig");
                Assert.True(harness.Main.Visible);
            }
        }

        [Fact]
        public void LicenceRegistration_WithoutItsDll_SaysSoAndCloses()
        {
            using (var harness = new MainHarness())
            {
                var messages = Messages(harness);
                using (var registration = new TmpReg())
                    registration.ShowDialog(harness.Main);
                Assert.Single(messages);
                Assert.StartsWith("注册程序打开失败", messages[0]);
                Assert.True(harness.Main.Visible);
            }
        }

        [Fact]
        public void Monitor_ShowsAPictureForEachCameraOfTheScale_AndCloses()
        {
            using (var harness = new MainHarness())
            {
                harness.Sql("UPDATE NetPort SET Enble='True' WHERE PortName IN ('Capture1', 'Capture2', 'Capture5')");
                harness.Invoke("Btn_Monitor_Click", null, EventArgs.Empty);
                var monitor = Application.OpenForms.Cast<Form>().Single(f => f.Name == "Monitor");
                using (monitor)
                {
                    Assert.True(harness.Until(() => monitor.Controls[0].Controls.Count == 2), "pictures: " + monitor.Controls[0].Controls.Count);
                    Assert.Equal(harness.Main, monitor.Owner);
                    // Only one monitor: a second click brings it forward.
                    harness.Invoke("Btn_Monitor_Click", null, EventArgs.Empty);
                    Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Name == "Monitor");
                    monitor.Close();
                }
                Assert.True(harness.Main.Visible);
            }
        }
    }
}
