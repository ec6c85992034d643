using System.Data;
using System.IO;
using DeviceServer;
using Xunit;

namespace Weighing.Tests
{
    public class MiddlewareTests
    {
        [Fact]
        public void DatabaseCmd_OnTheMiddleware_ReadsAndWritesTheSettings()
        {
            using (var harness = new MainHarness(start: false))
            using (var middleware = new RtcMWServer(Path.Combine(harness.Folder, "Data.DB3")) { UserName = "admin", Password = Main.StrMD5("admin") })
            {
                var main = harness.Main;
                main.DatabaseModel = "rtcMWServer";
                main.DatabaseURL = "127.0.0.1";
                main.DatabasePort = middleware.Port.ToString();
                main.DatabaseName = "Data";
                main.DatabaseUser = "admin";
                main.DatabasePassword = Main.StrMD5("admin");

                DataSet ds = main.DatabaseCmd("SELECT * FROM SystemSettings", main.DatabasePath, true);
                Assert.False(ds.Tables.Contains("Error"));
                Assert.Equal("一号磅房", ds.Tables["data"].Select("Options='stationname'")[0]["string"]);

                ds = main.DatabaseCmd("UPDATE SystemSettings SET string='二号磅房' WHERE Options='stationname'", main.DatabasePath, true);
                Assert.Equal("1", ds.Tables["data"].Rows[0]["rows_affected"].ToString());
                Assert.Equal("二号磅房", harness.Sql("SELECT string FROM SystemSettings WHERE Options='stationname'"));

                // The window starts on the middleware: its settings, screen and ports come through it.
                main.Start();
                Assert.Equal("二号磅房", main.stationname);
                Assert.True(main.sp1.IsOpen);
                Assert.Contains("SELECT * FROM CommPort", middleware.Statements);

                // SQL that fails, and a login that fails, come back as the Error table.
                ds = main.DatabaseCmd("SELECT * FROM NoSuchTable", main.DatabasePath, true);
                Assert.Equal("查询失败", ds.Tables["Error"].Rows[0]["Error"]);
                main.DatabasePassword = Main.StrMD5("wrong");
                ds = main.DatabaseCmd("SELECT * FROM SystemSettings", main.DatabasePath, true);
                Assert.Equal("登录失败", ds.Tables["Error"].Rows[0]["Error"]);
            }
        }
    }
}
