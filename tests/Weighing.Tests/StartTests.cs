using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Weighing.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_BuildsTheScreenFromTheSettingsAndOpensTheScale()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                Assert.Contains(main.Controls.Cast<Control>(), c => c.Name == "NavigationBar");
                Assert.Contains(main.Controls.Cast<Control>(), c => c.Name == "MenuStrip");
                Assert.All(new[] { main.Weighbridge1, main.Weighbridge2, main.Weighbridge3, main.Weighbridge4 }, Assert.NotNull);
                Assert.NotNull(main.Dgv_WeighingMain.DataSource);
                Assert.True(main.sp1.IsOpen);
                Assert.False(main.sp2.IsOpen);
            }
        }
    }
}
