using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Weighing.Tests.Screen;

namespace Weighing.Tests
{
    /// <summary>
    /// The entries of the navigation bar, the menu strip, the field panel and the grid's menu that
    /// open no screen of their own: what they show or do (screens they open have their own tests).
    /// </summary>
    public class MenusTests
    {
        private static readonly string[] NavigationOptions =
        {
            "WeighingManagement", "QueryStatistics", "SystemConfiguration", "InterfaceConfiguration", "PoundListDesign",
            "NetworkingSettings", "DataUpload", "systemLog", "PresetInformation", "SwitchingUsers", "HelpMenu",
        };

        private static ContextMenuStrip Menu(MainHarness harness) => Get<ContextMenuStrip>(harness.Main, "Cms");

        [Fact]
        public void NavigationBar_HasAButtonPerOptionSwitchedOn_AndItsClicksReachTheWindow()
        {
            using (var harness = new MainHarness())
            {
                var bar = harness.Main.NavigationBar;
                foreach (string option in NavigationOptions)
                    Assert.Single(bar.Controls.Find("Btn_" + option, true));
                Assert.Equal("帮助", bar.Controls.Find("Btn_HelpMenu", true)[0].Text);

                // Switching users and help are placeholders of the program that say what was asked.
                var messages = Messages(harness);
                ((Button)bar.Controls.Find("Btn_HelpMenu", true)[0]).PerformClick();
                harness.Invoke("NavigationBar_Btn_OptionClick", bar.Controls.Find("Btn_SwitchingUsers", true)[0], EventArgs.Empty);
                Assert.True(harness.Until(() => messages.Count == 2));
                Assert.Equal(new[] { "打开Btn_HelpMenu", "打开Btn_SwitchingUsers" }, messages);

                // An option switched off in SystemSettings has no button once the window is rebuilt.
                harness.Sql("UPDATE SystemSettings SET bool='False' WHERE Options='HelpMenu'");
                harness.Main.OverloadMain(harness.Main.Width, harness.Main.Height, true);
                Assert.Empty(harness.Main.NavigationBar.Controls.Find("Btn_HelpMenu", true));
                Assert.NotEmpty(harness.Main.NavigationBar.Controls.Find("Btn_PresetInformation", true));
            }
        }

        [Fact]
        public void ShowButton_FoldsTheNavigationBar_AndOpensItAgain()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                int wide = main.MainFrame.Width;
                main.NavigationBar.Btn_Show.PerformClick();
                Assert.False(main.NavigationBar.LeftMenuDispaly);
                Assert.Equal(main.Width * 1898 / 1920, main.MainFrame.Width);
                Assert.True(main.MainFrame.Width > wide);
                main.NavigationBar.Btn_Show.PerformClick();
                Assert.True(main.NavigationBar.LeftMenuDispaly);
                Assert.Equal(main.Width * 1632 / 1920, main.MainFrame.Width);
                Assert.Equal(main.NavigationBar.Right, main.MainFrame.Left);
            }
        }

        [Fact]
        public void MenuStrip_SystemMaintenance_ListsTheDeviceScreens_TheOtherMenusAreEmpty()
        {
            using (var harness = new MainHarness())
            {
                var strip = harness.Main.MenuStrip;
                var maintenance = (Button)Assert.Single(strip.Controls.Find("Btn_SystemMaintenance", true));
                harness.Invoke("MenuStrip_Btn_OptionClick", maintenance, EventArgs.Empty);
                var menu = Menu(harness);
                Assert.Equal(new[] { "Tsmi_CommPort", "Tsmi_NetPort", "Tsmi_LEDScreen" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Name));
                Assert.Equal(new[] { "串口设置", "网络设备", "LED屏" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                menu.Close();

                foreach (string name in new[] { "Btn_SystemOperation", "Btn_DataMaintenance", "Btn_OrderManagement", "Btn_BookingManagement", "Btn_AdditionalTools" })
                {
                    harness.Invoke("MenuStrip_Btn_OptionClick", strip.Controls.Find(name, true)[0], EventArgs.Empty);
                    Assert.NotSame(menu, Menu(harness));
                    menu = Menu(harness);
                    Assert.Empty(menu.Items);
                    menu.Close();
                }
            }
        }

        [Fact]
        public void ControlButton_IsAPlaceholderThatSaysSo()
        {
            using (var harness = new MainHarness())
            {
                var messages = Messages(harness);
                harness.Invoke("Btn_Control_Click", harness.Main.Btn_Control, EventArgs.Empty);
                Assert.Equal(new[] { "控制" }, messages);
            }
        }

        [Fact]
        public void GridMenu_OffersItsFiveEntries_AndTheUnwrittenOnesChangeNothing()
        {
            using (var harness = new MainHarness())
            {
                string serial = DateTime.Now.ToString("yyyyMMdd") + "00001";
                harness.Sql("INSERT INTO weight_information (id, serial_number, car_number, data_status) VALUES ('a', @s, '京A11111', 'completed')", "@s", serial);
                harness.Main.Dataview("0");
                var grid = harness.Main.Dgv_WeighingMain;
                harness.Invoke("Dgv_WeighingMain_CellMouseDown", grid,
                    new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                Assert.True(grid.Rows[0].Selected);
                var menu = Menu(harness);
                Assert.Equal(new[] { "Tsmi_PreviewOrder", "Tsmi_PrintOrder", "Tsmi_WeighingPicturesr", "Tsmi_DiscardData", "Tsmi_ChangeTtableSize" },
                    menu.Items.Cast<ToolStripItem>().Select(i => i.Name));
                Assert.DoesNotContain(menu.Items.Cast<ToolStripItem>(), i => i.Text == "");
                menu.Close();

                int height = grid.Height;
                foreach (ToolStripItem item in menu.Items.Cast<ToolStripItem>().Take(4).ToArray())
                    item.PerformClick();
                Assert.Equal(height, grid.Height);
                Assert.Equal("completed", harness.Sql("SELECT data_status FROM weight_information"));
                Assert.Equal(0L, harness.Sql("SELECT times_of_prints FROM weight_information"));
            }
        }
    }
}
