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
                Assert.NotNull(main.Weighbridge1);
                Assert.Null(main.Weighbridge2);
                Assert.True(main.sp1.IsOpen);
                Assert.False(main.sp2.IsOpen);
            }
        }
    }
}
