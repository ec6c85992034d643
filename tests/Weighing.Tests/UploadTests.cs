using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DeviceServer;
using Xunit;

namespace Weighing.Tests
{
    public class UploadTests
    {
        /// <summary>
        /// Points the pictures and videos that a save moves at folders of this machine (the
        /// shipped settings hold Windows paths, which Mono does not map). The folders outlive the
        /// harness: the save's threads that move the files may still be reading them.
        /// </summary>
        internal static void MediaFolders(MainHarness harness)
        {
            string media = Path.Combine(Path.GetTempPath(), "weighing-media");
            foreach (string folder in new[] { "picture/picture_temp", "video/Video_temp" })
                Directory.CreateDirectory(Path.Combine(media, folder));
            harness.Main.PicturePath = Path.Combine(media, "picture") + "/";
            harness.Main.VideoPath = Path.Combine(media, "video") + "/";
        }

        /// <summary>
        /// Saves a manual weighing on scale 1 (保存) with the fields that 称重 fills from the scale
        /// and the open record: the plate and, by name, the weights.
        /// </summary>
        internal static void Save(MainHarness harness, string plate, params string[] fields)
        {
            var main = harness.Main;
            main.Pnl_FieldBox.Controls["Cmb_car_number"].Text = plate;
            for (int i = 0; i < fields.Length; i += 2) main.Pnl_FieldBox.Controls["Cmb_" + fields[i]].Text = fields[i + 1];
            harness.Invoke("Btn_Save_Click", main.Btn_Save, EventArgs.Empty);
            Application.DoEvents();
        }

        [Fact]
        public void SecondWeighing_ReachesTheGovernancePlatformAndTheDordadorCloud()
        {
            using (var governance = new GovernancePlatform())
            using (var cloud = new DordadorCloud())
            using (var harness = new MainHarness(start: false))
            {
                RWini.WriteIniData("System", "WebServiceURL", governance.ServiceUrl, harness.Main.IniFilePsth);
                harness.Sql("UPDATE SystemSettings SET bool='True' WHERE Options IN ('UpLoadData', 'DordadorEnble')");
                harness.Sql("UPDATE SystemSettings SET string=@url WHERE Options='DordadorURL'", "@url", cloud.Url);
                harness.Sql("UPDATE SystemSettings SET string='station+1' WHERE Options='DordadorUserName'");
                // An overload station's field panel has the axles, the limit, the excess and its
                // ratio (memo2 to memo5), which the governance platform requires.
                harness.Sql("INSERT INTO FieldDefinition (FieldName, is_dispaly, is_UsingFormula) VALUES ('memo2', 'True', 'False'), ('memo3', 'True', 'False'), ('memo4', 'True', 'False'), ('memo5', 'True', 'False')");
                harness.Main.Start();
                MediaFolders(harness);
                XNamespace tempuri = "http://tempuri.org/";

                Save(harness, "京A12345", "gross_weight", "30000", "memo2", "2轴", "memo3", "18000", "memo4", "12000", "memo5", "0.667");
                // Each save sends its record to both platforms on threads of its own; the first
                // posts to the cloud (the record and its pictures), without a ticket, log in first.
                Assert.True(harness.Until(() => governance.Requests.Count == 1 && cloud.Records.Count == 1, 20000));
                Assert.Equal("", cloud.Records[0]["tareWeight"]);
                Assert.Contains("station+1", cloud.Logins);

                Save(harness, "京A12345", "gross_weight", "30000", "tare_weight", "12000", "net_weight", "18000");
                string sn = (string)harness.Sql("SELECT serial_number FROM weight_information WHERE data_status='completed'");
                Assert.NotNull(sn);
                Assert.True(harness.Until(() => governance.Requests.Count == 2 && cloud.Records.Count == 2, 20000));
                Assert.All(governance.Requests, r => Assert.Equal("ReceiveVehicleData", r.Key));
                XElement sent = governance.Requests[1].Value;
                Assert.Equal("京A12345", sent.Descendants(tempuri + "dd_PlateNum").Single().Value);
                Assert.Equal("30000", sent.Descendants(tempuri + "dd_TotalWeight").Single().Value);
                Assert.Equal("2", sent.Descendants(tempuri + "dd_Axle").Single().Value);
                Assert.Equal("18000", sent.Descendants(tempuri + "dd_LimitWeight").Single().Value);
                var record = cloud.Records[1];
                Assert.Equal(sn, record["serialNumber"]);
                Assert.Equal("京A12345", record["carNumber"]);
                Assert.Equal("12000", record["tareWeight"]);
                Assert.Equal("18000", record["netWeight"]);
                Assert.True(harness.Until(() => Convert.ToInt32(harness.Sql("SELECT is_upload FROM weight_information")) == 1
                    && Convert.ToString(harness.Sql("SELECT is_upload_cloud FROM weight_information")) == "1"));
                Assert.False(string.IsNullOrEmpty(harness.Main.Kedatoken));
            }
        }

        [Fact]
        public void RecordThePlatformRejects_StaysMarkedUntilReUploadSendsItAgain()
        {
            using (var governance = new GovernancePlatform { Result = "status:0,msg:rejected" })
            using (var harness = new MainHarness(start: false))
            {
                RWini.WriteIniData("System", "WebServiceURL", governance.ServiceUrl, harness.Main.IniFilePsth);
                harness.Sql("UPDATE SystemSettings SET bool='True' WHERE Options='UpLoadData'");
                harness.Sql("INSERT INTO FieldDefinition (FieldName, is_dispaly, is_UsingFormula) VALUES ('memo2', 'True', 'False'), ('memo3', 'True', 'False'), ('memo4', 'True', 'False'), ('memo5', 'True', 'False')");
                harness.Main.Start();
                MediaFolders(harness);

                Save(harness, "京A12345", "gross_weight", "30000", "memo2", "2轴", "memo3", "18000", "memo4", "12000", "memo5", "0.667");
                Assert.True(harness.Until(() => governance.Requests.Count == 1));
                Assert.Equal(0L, harness.Sql("SELECT is_upload FROM weight_information"));

                governance.Result = "status:1,msg:success";
                Assert.True(harness.Main.ReUpload());
                Assert.Equal(2, governance.Requests.Count);
                // The save's own upload can still be in flight when the resend returns; it may
                // then be the one that marks the record, a moment later.
                Assert.True(harness.Until(() => Convert.ToInt64(harness.Sql("SELECT is_upload FROM weight_information")) == 1));
            }
        }
    }
}
