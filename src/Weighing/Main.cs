/*
 * Holds the main window's handlers for the left navigation bar, the top menu strip and that
 * strip's drop-down lists. Navigation buttons are told apart by their Name. The show button
 * re-lays out the menu strip and main frame beside the bar, and the other buttons open one modal
 * dialog at a time. LoadMenuStrip builds the menu strip with translated captions and wires
 * MenuStrip_Btn_OptionClick; the system-maintenance list it shows wires Tsmi_MenuStrip_Click. The
 * handlers share the fields NavigationBar, MenuStrip, MainFrame, Cms and LanguageCode, and
 * NavigationBar must be sized first because both other controls are placed at NavigationBar.Right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MenuStrip;
using NavigationBar;
using MainFrame;
using System.IO;
using System.IO.Ports;
using SoftKey;
using MeterDataAnalysis;
using NLog;
using IOmodule;
using Weighing;
using FastReport;

namespace Weighing
{
    public partial class Main : Form
    {
        #region Button按键动作
        /// <summary>
        /// Routes every navigation bar click by the clicked button's Name. Dialog buttons share one
        /// pattern: if a form with the expected Name is already open, it is activated and the
        /// handler returns. Otherwise a new dialog is shown modally with this window as owner and
        /// is disposed when the using block ends.
        /// </summary>
        private void NavigationBar_Btn_OptionClick(object sender, EventArgs e)
        {
            // The cast requires the sender to be a Button; any other sender throws
            // InvalidCastException before the switch.
            Button b = (Button)sender;
            switch (b.Name)
            {
                // The branch is chosen by the bar's current LeftMenuDispaly value, which is then
                // copied onto the menu and the frame; this handler reads that flag and never
                // changes it.
                case "Btn_Show":
                    {
                        if (!NavigationBar.LeftMenuDispaly)
                        {
                            // With the flag false the bar takes 23/1920 of the window width, e.g.
                            // 1920 gives 23 px and 1366 gives 1366*23/1920 = 16 px after integer
                            // division; the height is the full window height.
                            NavigationBar.Size = new Size(Size.Width * 23 / 1920, Height);
                            MenuStrip.Size = new Size(Width * 1632 / 1920, Height * 142 / 1080);
                            MenuStrip.SoftSize = Size;
                            MenuStrip.LeftMenuDispaly = NavigationBar.LeftMenuDispaly;
                            // Moving the strip after resizing the bar puts its left edge on the
                            // bar's new right edge; doing it first would leave the strip at the
                            // old edge.
                            MenuStrip.Location = new Point(NavigationBar.Right, MenuStrip.Location.Y);
                            // The frame first gets back the width it had beside the wide bar
                            // (1632/1920; e.g. 1366*1632/1920 = 1161). Setting LeftMenuDispaly
                            // then widens it to 1898/1920 and scales its contents. The height
                            // share 938/1080 plus the menu's 142/1080 fills the full 1080.
                            MainFrame.Size = new Size(Width * 1632 / 1920, Height * 938 / 1080);
                            // The frame receives the window size before LeftMenuDispaly is set, so
                            // that setter works with the new window size.
                            MainFrame.SoftSize = Size;
                            MainFrame.LeftMenuDispaly = NavigationBar.LeftMenuDispaly;
                            MainFrame.Location = new Point(NavigationBar.Right, MainFrame.Location.Y);
                            // The divisor is the base width the frame was just given, computed in
                            // integers before the cast. If the frame now measures 1898 px at a
                            // 1920 px window, the ratio is 1898/1632 ≈ 1.163; if the width is
                            // unchanged it is 1.
                            float percentWidth = MainFrame.Width / (float)(Width * 1632 / 1920);
                            float percentHeight = MainFrame.Height / (float)(Height * 938 / 1080);
                            // Both ratios go to MainFrameSizeChange so the frame's contents can be
                            // scaled by the same factors the frame itself changed by.
                            MainFrameSizeChange(percentWidth, percentHeight);
                        }
                        else
                        {
                            // The bar is wide (288/1920). The menu and frame first get back the
                            // width they had beside the narrow bar (1898/1920); setting
                            // LeftMenuDispaly then narrows them to 1632/1920.
                            NavigationBar.Size = new Size(Size.Width * 288 / 1920, Height);
                            // Beside a 288/1920 bar the strip width is reset to the narrow-bar
                            // share of 1898/1920, e.g. 1920 gives 1898 px.
                            MenuStrip.Size = new Size(Width * 1898 / 1920, Height * 142 / 1080);
                            MenuStrip.SoftSize = Size;
                            MenuStrip.LeftMenuDispaly = NavigationBar.LeftMenuDispaly;
                            MenuStrip.Location = new Point(NavigationBar.Right, MenuStrip.Location.Y);
                            MainFrame.Size = new Size(Width * 1898 / 1920, Height * 938 / 1080);
                            MainFrame.SoftSize = Size;
                            MainFrame.LeftMenuDispaly = NavigationBar.LeftMenuDispaly;
                            MainFrame.Location = new Point(NavigationBar.Right, MainFrame.Location.Y);
                            // Same ratio as above with the 1898/1920 base, e.g. a frame shrunk
                            // from 1898 to 1632 px gives 1632/1898 ≈ 0.86.
                            float percentWidth = MainFrame.Width / (float)(Width * 1898 / 1920);
                            float percentHeight = MainFrame.Height / (float)(Height * 938 / 1080);
                            MainFrameSizeChange(percentWidth, percentHeight);
                        }
                    }
                    break;
                case "Btn_WeighingManagement":
                    // The lookup matches on Form.Name, so it finds the dialog only if that
                    // dialog's Name equals this string.
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "WeighingManagement")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    // ShowDialog blocks this handler until the dialog closes; the using block then
                    // disposes it, so each click builds a new instance.
                    using (WeighingManagement w = new WeighingManagement())
                    {
                        // The dialog title is taken from the clicked button's text, which carries
                        // the translated caption.
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_QueryStatistics":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "DataSelect")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (DataSelect w = new DataSelect())
                    {
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_SystemConfiguration":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "SysSetting")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (SysSetting w = new SysSetting())
                    {
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_InterfaceConfiguration":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "InterfaceConfig")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (InterfaceConfig w = new InterfaceConfig())
                    {
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_PoundListDesign":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "FastReportSetting")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (FastReportSetting w = new FastReportSetting())
                    {
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_NetworkingSettings":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "NetSettings")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (NetSettings w = new NetSettings())
                    {
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_DataUpload":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "Upload")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (Upload w = new Upload())
                    {
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_systemLog":
                    // The relative folder resolves against the process's current working
                    // directory, which need not be the program's folder.
                    if (!Directory.Exists(@".\logs"))
                    {
                        Directory.CreateDirectory(@".\logs");
                    }
                    // Passing a folder path to Process.Start opens it in the shell's file browser.
                    // Mono opens no folder that way: there the desktop's opener, xdg-open, is run.
                    if (Type.GetType("Mono.Runtime") != null) System.Diagnostics.Process.Start("xdg-open", Path.GetFullPath("logs"));
                    else System.Diagnostics.Process.Start(@".\logs");
                    break;
                case "Btn_PresetInformation":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "PresetInfo")
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (PresetInfo w = new PresetInfo())
                    {
                        w.Text = b.Text;
                        w.ShowIcon = false;
                        w.ShowDialog(this);
                    }
                    break;
                case "Btn_SwitchingUsers":
                    MessageBox.Show("打开" + b.Name);
                    break;
                case "Btn_HelpMenu":
                    MessageBox.Show("打开" + b.Name);
                    break;
                // Any button Name not matched above shows a message box made of a fixed prefix and
                // that Name.
                default:
                    MessageBox.Show("打开" + b.Name);
                    break;
            }
        }
        #endregion
        #region MenuStrip菜单
        /// <summary>
        /// 加载菜单栏 
        /// </summary>
        /// <param name="DisplayOptions">按键功能集合</param>
        /// <param name="SoftSize">软件窗体大小</param>
        public void LoadMenuStrip(string[] DisplayOptions, Size SoftSize, bool LeftMenuDispaly)
        {
            //删除原菜单
            foreach (Control control in this.Controls)
            {
                // Any control named "MenuStrip" is removed from the form and disposed before the
                // new strip is added, so repeated calls do not stack strips on top of each other.
                if (control.Name == "MenuStrip")
                {
                    // Invoke runs the removal and disposal on the thread that owns the form and
                    // waits until it has finished.
                    this.Invoke(new Action(() =>
                    {
                        this.Controls.Remove(control);
                        control.Dispose();
                    }));

                }

            }
            // Captions come from Translation using a key and LanguageCode; the company name uses a
            // fixed key.
            string CorporateName = Translation("CorporateName_Custom", LanguageCode);
            string[] DisplayOptionsName = new string[DisplayOptions.Length];//菜单栏按钮需要显示
            for (int i = 0; i < DisplayOptions.Length; i++)
            {
                // Each option's caption key is the option name plus "_Custom", and
                // DisplayOptionsName stays parallel to DisplayOptions by index; an empty option
                // array gives an empty caption array.
                DisplayOptionsName[i] = Translation(DisplayOptions[i] + "_Custom", LanguageCode);//对按钮名称赋值
            }

            // The new strip is stored in the MenuStrip field, replacing the reference to the one
            // disposed above. Its left edge is NavigationBar.Right, so the navigation bar must
            // already exist and be sized.
            MenuStrip = new MenuStrip.MenuStrip
            {
                BackColor = Color.FromArgb(0, 9, 40),
                CorporateName = CorporateName,
                DisplayOptions = DisplayOptions,
                DisplayOptionsName = DisplayOptionsName,
                Location = new Point(NavigationBar.Right, 0),
                Name = "MenuStrip",
                SoftSize = SoftSize,
                LeftMenuDispaly = LeftMenuDispaly,
                CorporateLogoPath = CorporateLogoPath
            };
            // The strip width matches the bar's state: 1632/1920 beside the wide bar (288 + 1632 =
            // 1920) or 1898/1920 beside the narrow one. The height share 142/1080 gives 142 px at
            // 1080 and 100 px at 768.
            if (LeftMenuDispaly)//判断是否打开左侧菜单
            {
                MenuStrip.Size = new Size(SoftSize.Width * 1632 / 1920, SoftSize.Height * 142 / 1080);
            }
            else
            {
                MenuStrip.Size = new Size(SoftSize.Width * 1898 / 1920, SoftSize.Height * 142 / 1080);
            }
            // The handler is attached to the new strip only; the disposed strip takes its
            // subscription with it.
            MenuStrip.Btn_OptionClick += MenuStrip_Btn_OptionClick;
            this.Controls.Add(MenuStrip);
        }
        #endregion

        #region MenuStrip按键动作
        /// <summary>
        /// Each strip button builds a fresh ContextMenuStrip, keeps it in the Cms field and opens
        /// it directly below the button; Point(0, button.Height) is in the button's own
        /// coordinates.
        /// </summary>
        private void MenuStrip_Btn_OptionClick(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            switch (button.Name)
            {
                case "Btn_SystemOperation":
                    ToolStripItem[] SysOperationItems = new ToolStripItem[]
                    {
                    };
                    Cms = new ContextMenuStrip();
                    Cms.Items.AddRange(SysOperationItems);
                    Cms.Show(button, new Point(0, button.Height));
                    break;
                case "Btn_SystemMaintenance":
                    // The system-maintenance list has three items: serial port, network port and
                    // LED screen. Their captions are translated with LanguageCode on every click,
                    // and all three share Tsmi_MenuStrip_Click, which tells them apart by Name.
                    var Tsmi_CommPort = new ToolStripMenuItem()
                    {
                        Name = "Tsmi_CommPort",
                        Text = Translation("CommPort", LanguageCode),
                        BackColor = Color.FromArgb(0, 23, 59),
                        ForeColor = Color.White
                    };
                    // The Name set above is the key Tsmi_MenuStrip_Click switches on, so renaming
                    // an item requires changing its case there too.
                    Tsmi_CommPort.Click += Tsmi_MenuStrip_Click;

                    var Tsmi_NetPort = new ToolStripMenuItem()
                    {
                        Name = "Tsmi_NetPort",
                        Text = Translation("NetPort", LanguageCode),
                        BackColor = Color.FromArgb(0, 23, 59),
                        ForeColor = Color.White
                    };
                    Tsmi_NetPort.Click += Tsmi_MenuStrip_Click;

                    var Tsmi_LEDScreen = new ToolStripMenuItem()
                    {
                        Name = "Tsmi_LEDScreen",
                        Text = Translation("LEDScreen", LanguageCode),
                        BackColor = Color.FromArgb(0, 23, 59),
                        ForeColor = Color.White
                    };
                    Tsmi_LEDScreen.Click += Tsmi_MenuStrip_Click;

                    ToolStripItem[] SysMaintenanceItems = new ToolStripItem[]
                    {
                        Tsmi_CommPort,Tsmi_NetPort,Tsmi_LEDScreen
                    };

                    // Each click replaces the list held in Cms with a new one.
                    Cms = new ContextMenuStrip();
                    Cms.Items.AddRange(SysMaintenanceItems);
                    Cms.Show(button, new Point(0, button.Height));
                    break;
                case "Btn_DataMaintenance":
                    ToolStripItem[] DataMaintenanceItems = new ToolStripItem[]
                    {
                    };
                    Cms = new ContextMenuStrip();
                    Cms.Items.AddRange(DataMaintenanceItems);
                    Cms.Show(button, new Point(0, button.Height));
                    break;
                case "Btn_OrderManagement":
                    ToolStripItem[] OrderManagementItems = new ToolStripItem[]
                    {
                    };
                    Cms = new ContextMenuStrip();
                    Cms.Items.AddRange(OrderManagementItems);
                    Cms.Show(button, new Point(0, button.Height));
                    break;
                case "Btn_BookingManagement":
                    ToolStripItem[] SessionItems = new ToolStripItem[]
                    {
                       
                    };
                    Cms = new ContextMenuStrip();
                    Cms.Items.AddRange(SessionItems);
                    Cms.Show(button, new Point(0, button.Height));
                    break;
                case "Btn_AdditionalTools":
                    ToolStripItem[] ViewItems = new ToolStripItem[]
                    {

                    };
                    Cms = new ContextMenuStrip();
                    Cms.Items.AddRange(ViewItems);
                    Cms.Show(button, new Point(0, button.Height));
                    break;
                default:
                    ToolStripItem[] items = new ToolStripItem[]
                    {
                    };
                    Cms = new ContextMenuStrip();
                    Cms.Items.AddRange(items);
                    Cms.Show(button, new Point(0, button.Height));
                    break;
            }

        }
        /// <summary>
        /// Routes drop-down item clicks by the item's Name; the sender must be a ToolStripMenuItem
        /// or the cast throws.
        /// </summary>
        private void Tsmi_MenuStrip_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem CmsItem = (ToolStripMenuItem)sender;
            switch (CmsItem.Name)
            {
                case "Tsmi_CommPort":
                    string FormName = "CommPort";
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == FormName)
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    // Same single-instance check as the navigation dialogs, matched on the form's
                    // Name; here the title is the menu item's text, and ShowIcon is left at its
                    // default.
                    using (CommPort w = new CommPort())
                    {
                        w.Text = CmsItem.Text;
                        w.ShowDialog(this);
                    }
                    break;
                case "Tsmi_NetPort":
                    FormName = "NetPort";
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == FormName)
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (NetPort w = new NetPort())
                    {
                        w.Text = CmsItem.Text;
                        w.ShowDialog(this);
                    }
                    break;
                case "Tsmi_LEDScreen":
                    FormName = "LEDsetting";
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == FormName)
                        {
                            frm.Activate();
                            return;
                        }
                    }
                    using (LEDsetting w = new LEDsetting())
                    {
                        w.Text = CmsItem.Text;
                        w.ShowDialog(this);
                    }
                    break;
                case "Tsmi_PreviewOrder":
                    break;
                case "Tsmi_PrintOrder":
                    break;
                case "Tsmi_WeighingPicturesr":
                    break;
                case "Tsmi_DiscardData":
                    break;
                case "Tsmi_ChangeTtableSize":
                    // Toggles the grid between a tall and a short layout inside Pnl_MainFrame.
                    // Shorter than half its parent means it is currently short, so it is expanded;
                    // otherwise it is shrunk. The test reads the grid's Parent while the sizes use
                    // Pnl_MainFrame, and the grid must have a parent.
                    if (Dgv_WeighingMain.Height < Dgv_WeighingMain.Parent.Height / 2)
                    {
                        // In the tall layout, a 1632x938 panel gives a 1573x840 grid at (18, 0).
                        // Its height of 840 is at least half of 938 (469), so the next click picks
                        // the short layout.
                        Dgv_WeighingMain.Size = new Size(Pnl_MainFrame.Width * 1573 / 1632, Pnl_MainFrame.Height * 840 / 938);
                        Dgv_WeighingMain.Location = new Point(Pnl_MainFrame.Width * 18 / 1632, Pnl_MainFrame.Height * 0 / 938);
                        Dgv_WeighingMain.BringToFront();
                    }
                    else
                    {
                        // In the short layout, a 1632x938 panel gives a 1573x247 grid at (18,
                        // 593). Its bottom edge, 593 + 247 = 840, matches the tall layout, and
                        // since 247 < 469 the next click expands it again.
                        Dgv_WeighingMain.Size = new Size(Pnl_MainFrame.Width * 1573 / 1632, Pnl_MainFrame.Height * 247 / 938);
                        Dgv_WeighingMain.Location = new Point(Pnl_MainFrame.Width * 18 / 1632, Pnl_MainFrame.Height * 593 / 938);
                        Dgv_WeighingMain.BringToFront();
                    }
                    break;
            }
        }
        #endregion

    }
}
