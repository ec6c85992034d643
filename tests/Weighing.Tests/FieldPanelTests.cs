using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Weighing.Tests
{
    /// <summary>
    /// The field panel's entries besides weighing, saving and printing (WeighingTests): clearing,
    /// the weighing type and mode choices, the plate keyboard, picking a scale, the empty buttons.
    /// </summary>
    public class FieldPanelTests
    {
        private static Control Field(MainHarness harness, string name) => harness.Main.Pnl_FieldBox.Controls[name];

        [Fact]
        public void Clear_EmptiesTheFields_AndDisablesSave()
        {
            using (var harness = new MainHarness())
            {
                Field(harness, "Cmb_car_number").Text = "京A12345";
                Field(harness, "Cmb_gross_weight").Text = "12340";
                harness.Main.Btn_Save.Enabled = true;
                harness.Invoke("Btn_Clear_Click", harness.Main.Btn_Clear, EventArgs.Empty);
                Assert.All(harness.Main.Pnl_FieldBox.Controls.OfType<ComboBox>(), box => Assert.Equal("", box.Text));
                Assert.False(harness.Main.Btn_Save.Enabled);
            }
        }

        [Fact]
        public void TypeAndModeChoices_AreKeptInTheSettings()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                object Setting(string option) => harness.Sql("SELECT int FROM SystemSettings WHERE Options=@o", "@o", option);
                main.Rdo_Sales.Checked = true;
                main.Rdo_OneTimeWeighing.Checked = true;
                main.Rdo_AutoWighing.Checked = true;
                Assert.Equal("2", Setting("Weighingtype"));
                Assert.Equal("2", Setting("Weighingmode"));
                Assert.Equal("2", Setting("AutoMode"));
                main.Rdo_Other.Checked = true;
                main.Rdo_OverloadRecheck.Checked = true;
                main.Rdo_ManualWighing.Checked = true;
                Assert.Equal("4", Setting("Weighingtype"));
                Assert.Equal("3", Setting("Weighingmode"));
                Assert.Equal("1", Setting("AutoMode"));
            }
        }

        [Fact]
        public void PlateKeyboard_TypesIntoThePlate_AndCloses()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                harness.Invoke("Btn_SoftKeyboard_Click", Field(harness, "Btn_SoftKeyboard"), EventArgs.Empty);
                var keyboard = main.softkey;
                Assert.Contains(keyboard, main.Controls.Cast<Control>());
                Button Key(string caption) => keyboard.Controls[0].Controls.Cast<Button>().Single(b => b.Text == caption);
                foreach (string key in new[] { "A", "1", "2", "3", "回删", "4" })
                    Key(key).PerformClick();
                Assert.Equal("A124", Field(harness, "Cmb_car_number").Text);
                Key("关闭").PerformClick();
                Assert.DoesNotContain(keyboard, main.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void PickingAScale_MarksIt_AndTakesItsRecognisedPlate()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                main.car_number1.Enqueue(new[] { "京C55555" });
                harness.Invoke("Weighbridge_Btn_DataClick", main.Weighbridge1.Btn_Data, EventArgs.Empty);
                Assert.Equal(1, main.Weighbridge_Clicked);
                Assert.Equal(Color.Black.ToArgb(), main.Weighbridge1.Btn_Data.BackColor.ToArgb());
                Assert.Equal("京C55555", Field(harness, "Cmb_car_number").Text);
            }
        }

        [Fact]
        public void SimpleReportAndDisplayField_AreEmptyButtons()
        {
            using (var harness = new MainHarness())
            {
                int forms = Application.OpenForms.Count;
                harness.Invoke("Btn_SimpleReport_Click", harness.Main.Btn_SimpleReport, EventArgs.Empty);
                harness.Invoke("Btn_DisplayField_Click", harness.Main.Btn_DisplayField, EventArgs.Empty);
                Assert.Equal(forms, Application.OpenForms.Count);
            }
        }
    }
}
