using System;
using System.Windows.Forms;
using Xunit;

namespace Weighing.Tests
{
    public class WeighingTests
    {
        internal static Control Field(MainHarness harness, string name) => harness.Main.Pnl_FieldBox.Controls[name];

        internal static void WeighAndSave(MainHarness harness, string plate, long weight)
        {
            Assert.True(harness.Weigh(weight), "the scale's reading did not reach the window");
            foreach (Control field in harness.Main.Pnl_FieldBox.Controls)
                if (field is ComboBox) field.Text = "";
            Field(harness, "Cmb_car_number").Text = plate;
            harness.Invoke("Btn_Wighing_Click", null, EventArgs.Empty);
            harness.Invoke("Btn_Save_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void FirstWeighing_SavesAnOpenRecord_WithTheDaysSerial()
        {
            using (var harness = new MainHarness())
            {
                harness.Main.Rdo_ManualWighing.Checked = true;
                WeighAndSave(harness, "京A12345", 12340);
                Assert.Equal("undone", harness.Sql("SELECT data_status FROM weight_information WHERE car_number='京A12345'"));
                Assert.Equal(12340.0, Convert.ToDouble(harness.Sql("SELECT gross_weight FROM weight_information")));
                Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), (string)harness.Sql("SELECT serial_number FROM weight_information"));
            }
        }

        [Fact]
        public void SecondWeighing_CompletesTheRecord_AndPrintCountsTheTicket()
        {
            using (var harness = new MainHarness())
            {
                harness.Main.Rdo_ManualWighing.Checked = true;
                WeighAndSave(harness, "京A12345", 12340);
                string serial = (string)harness.Sql("SELECT serial_number FROM weight_information");
                WeighAndSave(harness, "京A12345", 4560);
                Assert.Equal(1L, harness.Sql("SELECT count(*) FROM weight_information"));
                Assert.Equal("completed", harness.Sql("SELECT data_status FROM weight_information"));
                Assert.Equal(12340.0, Convert.ToDouble(harness.Sql("SELECT gross_weight FROM weight_information")));
                Assert.Equal(4560.0, Convert.ToDouble(harness.Sql("SELECT tare_weight FROM weight_information")));
                Assert.Equal(7780.0, Convert.ToDouble(harness.Sql("SELECT net_weight FROM weight_information")));

                harness.Main.Dataview("0");
                Assert.Equal(serial, harness.Main.Dgv_WeighingMain.Rows[0].Cells[0].Value);
                harness.Main.Dgv_WeighingMain.CurrentCell = harness.Main.Dgv_WeighingMain.Rows[0].Cells[0];
                harness.Invoke("Btn_Print_Click", null, EventArgs.Empty);
                Assert.Equal(1L, Convert.ToInt64(harness.Sql("SELECT times_of_prints FROM weight_information")));
            }
        }

        [Fact]
        public void Weighing_WithoutPlateOrStableReading_FillsNothing()
        {
            using (var harness = new MainHarness())
            {
                Assert.True(harness.Weigh(8000));
                harness.Invoke("Btn_Wighing_Click", null, EventArgs.Empty);
                Assert.Equal("", Field(harness, "Cmb_gross_weight").Text);

                Field(harness, "Cmb_car_number").Text = "京B00001";
                harness.Main.StableSignal1 = false;
                harness.Invoke("Btn_Wighing_Click", null, EventArgs.Empty);
                Assert.Equal("", Field(harness, "Cmb_gross_weight").Text);
            }
        }
        [Fact]
        public void Start_ShowsTheFirstPageOfRecords()
        {
            using (var harness = new MainHarness(false))
            {
                string today = DateTime.Now.ToString("yyyyMMdd");
                for (int i = 1; i <= 11; i++)
                    harness.Sql("INSERT INTO weight_information (id, serial_number, car_number, data_status) VALUES (@n, @n, '京A00001', 'completed')", "@n", today + i.ToString("0000"));
                harness.Start();
                Assert.Equal(10, harness.Main.Dgv_WeighingMain.Rows.Count);
                Assert.Equal(today + "0011", harness.Main.Dgv_WeighingMain.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void PlateFromTheEntranceCamera_AndATruckGoingOn_StartsTheAutomaticProcess()
        {
            using (var harness = new MainHarness())
            {
                // A plate read by entrance A's recognition camera of weighbridge 1.
                harness.Main.car_number1.Enqueue(new[] { "京A12345", harness.Main.RecognitionCameraIP1_1 });
                Assert.True(harness.Weigh(12340));
                Assert.True(harness.Until(() => harness.Main.Step1 >= 0), "the process did not start");
            }
        }

        [Fact]
        public void Print_TakesTheTemplateOfTheRecordsWeighingType()
        {
            using (var harness = new MainHarness())
            {
                // Only the sales template is there: a ticket that took the purchase one is not printed.
                harness.Sql("UPDATE SystemSettings SET string='missing.frx' WHERE Options='Weighingtype1Print'");
                harness.Sql("INSERT INTO weight_information (id, serial_number, pound_type, times_of_prints) VALUES ('1', '202612130001', 'Sales', '0')");
                harness.Main.Print(harness.Main.DatabaseCmd("SELECT * FROM weight_information", harness.Main.DatabasePath, true));
                Assert.Equal(1L, Convert.ToInt64(harness.Sql("SELECT times_of_prints FROM weight_information")));
            }
        }

        [Fact]
        public void AReadingFallingSlowly_WithMoreThanTheOscillation_IsAFallingTrend()
        {
            using (var harness = new MainHarness())
            {
                // About 15 less a reading (one each 100 ms): unstable, but short of the 30 a reading that marks a truck going off.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                Assert.True(harness.Feed(() => 10000 - watch.ElapsedMilliseconds * 15 / 100, () => harness.Main.DataAnalysisResults1 == 1, 10000));
            }
        }

        [Fact]
        public void EachWeighbridge_TakesItsOwnOscillation()
        {
            using (var harness = new MainHarness(false))
            {
                harness.Sql("UPDATE WeighbridgeSetting SET Oscillation='35' WHERE WeighbridgeNum=2");
                harness.Start();
                Assert.Equal(20f, harness.Main.Oscillation1);
                Assert.Equal(35f, harness.Main.Oscillation2);
            }
        }
    }
}
