using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Weighing.Tests
{
    /// <summary>The LED screen and the cameras, through the stand-ins of their SDKs (stubs/LedDll, stubs/HCNetSDK, stubs/ipcsdk).</summary>
    public class LedAndCameraTests
    {
        /// <summary>A UDP port of 127.0.0.1 that is free, below 32768 (the program reads camera ports as short).</summary>
        private static int FreeCameraPort()
        {
            var random = new Random();
            while (true)
            {
                int port = random.Next(10000, 32000);
                try
                {
                    using (new UdpClient(new IPEndPoint(IPAddress.Loopback, port))) return port;
                }
                catch (SocketException) { }
            }
        }

        /// <summary>
        /// The plate sent to a camera of weighbridge 1 is queued for it; a truck going on the scale
        /// then starts the automatic process, which fills the plate field with it.
        /// </summary>
        private static void PlateFillsTheField(MainHarness harness, string plate, string cameraIP)
        {
            Assert.True(harness.Until(() => harness.Main.car_number1.Count > 0), "the plate did not reach the program");
            Assert.Equal(new[] { plate, cameraIP }, harness.Main.car_number1.Peek().Take(2));
            Assert.True(harness.Weigh(12340));
            Assert.True(harness.Until(() => WeighingTests.Field(harness, "Cmb_car_number").Text == plate, 30000), "the plate field was not filled");
        }

        [Fact]
        public void Save_WithTheLedScreenOn_SendsTheRecordsTextsToTheScreen()
        {
            using (var screen = new DeviceServer.LedScreen())
            using (var harness = new MainHarness(false))
            {
                harness.Sql("UPDATE SystemSettings SET bool='True' WHERE Options='LEDScreen'");
                harness.Sql("UPDATE LED_Program SET ScreenIP=@ip WHERE ID=1", "@ip", screen.Address);
                harness.Start();
                harness.Main.Rdo_ManualWighing.Checked = true;
                WeighingTests.WeighAndSave(harness, "京A12345", 12340);
                Assert.Equal(1L, harness.Sql("SELECT count(*) FROM weight_information"));
                Assert.Equal(new[] { "京A12345 " + harness.Sql("SELECT net_weight FROM weight_information") }, screen.Texts);
                string[] area = screen.Programs[0].First(line => line[0] == "AREA");
                Assert.Equal(new[] { "AREA", "1", "1", "0", "0", "128", "32" }, area);
            }
        }

        [Fact]
        public void Save_WithTheLedClockOn_ShowsTheHoursAndMinutesOfItsFormat()
        {
            using (var screen = new DeviceServer.LedScreen())
            using (var harness = new MainHarness(false))
            {
                harness.Sql("UPDATE SystemSettings SET bool='True' WHERE Options='LEDScreen'");
                harness.Sql("UPDATE LED_Program SET ScreenIP=@ip, ClockEnble='True', ClockFormat='时|分', ClockSize='64*16', ClockLocation='0,16', ClockFontSize='12' WHERE ID=1", "@ip", screen.Address);
                harness.Start();
                harness.Main.Rdo_ManualWighing.Checked = true;
                WeighingTests.WeighAndSave(harness, "京A12345", 12340);
                // Flags in the order year, month, day, multi-line, hour, minute, second.
                Assert.Equal("0000110", screen.Programs[0].First(line => line[0] == "CLOCK").Last());
            }
        }

        [Fact]
        public void PlateFromAHikvisionCamera_FillsThePlateField_InTheAutomaticProcess()
        {
            int port = FreeCameraPort();
            using (var harness = new MainHarness(false))
            {
                harness.Sql("UPDATE NetPort SET Enble='True', Port=@port WHERE PortName='Recognition1'", "@port", port.ToString());
                harness.Start();
                Assert.Equal("127.0.0.1", harness.Main.RecognitionCameraIP1_1);
                PlateSender.Program.SendHikvision("127.0.0.1", port, "京A12345");
                PlateFillsTheField(harness, "京A12345", "127.0.0.1");
            }
        }

        [Fact]
        public void PlateFromAnIceCamera_FillsThePlateField_InTheAutomaticProcess()
        {
            string address = "127.0.0.1:" + FreeCameraPort();
            using (var harness = new MainHarness(false))
            {
                harness.Sql("UPDATE NetPort SET Enble='True', Model='华夏智信', IP=@ip WHERE PortName='Recognition1'", "@ip", address);
                harness.Start();
                Assert.NotEqual(IntPtr.Zero, harness.Main.pUid[0]);
                PlateSender.Program.SendIce(address, "京A12345");
                PlateFillsTheField(harness, "京A12345", address);
            }
        }

        [Fact]
        public void Weighing_WithACaptureCameraOn_LeavesItsPictureWherePictureVideoFindsIt()
        {
            int port = FreeCameraPort();
            using (var harness = new MainHarness(false))
            {
                harness.Sql("UPDATE NetPort SET Enble='True', Port=@port WHERE PortName='Capture1'", "@port", port.ToString());
                harness.Start();
                harness.Main.Rdo_ManualWighing.Checked = true;
                WeighingTests.WeighAndSave(harness, "京A12345", 12340);
                string serial = (string)harness.Sql("SELECT serial_number FROM weight_information");
                Assert.True(harness.Until(() => Directory.GetFiles(harness.Main.PicturePath, "*" + serial + "*").Length > 0, 30000), "no picture of the record");

                bool shown = false;
                Assert.Equal(new[] { serial + "_gross_1.kd" }, ListedByPictureVideo(harness, form => shown = ((PictureBox)form.Controls.Find("Pic_Show", true)[0]).Image != null));
                Assert.True(shown, "the picture was not shown");
            }
        }

        /// <summary>The files that 图片视频 lists for the newest record.</summary>
        private static string[] ListedByPictureVideo(MainHarness harness, Action<Form> check = null)
        {
            harness.Main.Dataview("0");
            harness.Main.Dgv_WeighingMain.CurrentCell = harness.Main.Dgv_WeighingMain.Rows[0].Cells[0];
            string[] listed = null;
            harness.WhenShown("PictureVideo", form =>
            {
                listed = ((ListBox)form.Controls.Find("Lst_Files", true)[0]).Items.Cast<string>().ToArray();
                check?.Invoke(form);
            });
            harness.Invoke("Btn_WeighingPictures_Click", null, EventArgs.Empty);
            return listed;
        }

        [Fact]
        public void AutomaticCycle_WithARecordingCamera_KeepsTheTranscodedVideoWherePictureVideoFindsIt()
        {
            int port = FreeCameraPort();
            using (var harness = new MainHarness(false))
            {
                harness.Sql("UPDATE NetPort SET Enble='True', IsRecord='True', Port=@port, MinRecordDuration='3' WHERE PortName='Capture1'", "@port", port.ToString());
                // Recording starts as the truck goes on (step 2) and is asked to stop at the save (step 3).
                harness.Sql("UPDATE ControlProcess SET StartRecord='2_B', StopRecord='3_C' WHERE ProcessName='1'");
                harness.Start();
                harness.Main.Rdo_AutoWighing.Checked = true;
                harness.Main.car_number1.Enqueue(new[] { "京A12345", harness.Main.RecognitionCameraIP1_1 });
                // The truck drives on: the weight rises until the process is in step 2, then stands still.
                long weight = 2000;
                Assert.True(harness.Feed(() => weight = Math.Min(weight + 20, 12000), () => harness.Main.Step1 >= 1, 30000), "the process did not start");
                Assert.True(harness.Main.m_bRecord[0], "the recording did not start");
                var recording = System.Diagnostics.Stopwatch.StartNew();
                Assert.True(harness.Weigh(12340));
                Assert.True(harness.Until(() => !harness.Main.m_bRecord[0], 30000), "the recording did not stop");
                Assert.True(recording.ElapsedMilliseconds > 2000, "the recording stopped before its shortest time");

                string serial = (string)harness.Sql("SELECT serial_number FROM weight_information");
                Assert.True(harness.Until(() => Directory.GetFiles(harness.Main.VideoPath, serial + "*.mp4").Length > 0, 30000), "no video of the record");
                Assert.Contains(serial + "_gross_1.mp4", ListedByPictureVideo(harness));
            }
        }
    }
}
