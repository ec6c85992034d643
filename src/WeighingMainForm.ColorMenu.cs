/*
 * Builds a color-settings submenu and saves a click on it to the system settings table.
 * PopulateDropDownItems rebuilds the eight items through CreateMenuItem, which hooks each item's
 * click to OnMenuItemClick and then SaveMenuItemSelection. The saved value comes from
 * weighParams.Pnl_Clicked, so a panel must be set there before an item is clicked.
 */
using System;
using System.Windows.Forms;
using DeviceKit.Device;
using DeviceKit.Controls;

public sealed partial class WeighingMainForm : System.Windows.Forms.Form, Weighing.BLL.Process.IProcessMessage
{
    /// <summary>
    /// The leave and enter handlers both set the skin's "Fore" color, so hovering does not change
    /// the text color.
    /// </summary>
    private void OnMenuItemMouseLeave(object b, EventArgs c) {
        ((ToolStripMenuItem)b).ForeColor = SkinManager.GetColorMap()["Fore"];
    }
    private void OnMenuItemMouseEnter(object b, EventArgs c) {
        ((ToolStripMenuItem)b).ForeColor = SkinManager.GetColorMap()["Fore"];
    }
    private void SaveMenuItemSelection(object b, EventArgs c)
    {
        ToolStripMenuItem d = (ToolStripMenuItem)b;
        // An item with no owner writes nothing and skips the refresh.
        if (d.OwnerItem != null)
        {
            string @as = "UPDATE [dbo].[t_system_settings]  SET ";
            string by = d.OwnerItem.Name;
            // The owner's name picks the column prefix and the item's name minus "ass" supplies
            // the rest; for example owner "asj", item "ass背景" and panel "pnl_3" give "f_rgb_背景 = 3
            // where f_id = 1".
            if (by == "asj")
            {
                @as += "f_rgb_" + d.Name.Replace("ass", String.Empty) + " = " + weighParams.Pnl_Clicked.Name.Replace("pnl_", String.Empty) + " where f_id = 1";
            }
            else if (by == "ash")
            {
                @as += "f_n_" + d.Name.Replace("ass", String.Empty) + " = " + weighParams.Pnl_Clicked.Name.Replace("pnl_", String.Empty) + " where f_id = 1";
            }
            else if (by == "asg")
            {
                @as += "f_" + d.Name.Replace("ass", String.Empty) + " = " + weighParams.Pnl_Clicked.Name.Replace("pnl_", String.Empty) + " where f_id = 1";
            }
            Weighing.BLL.SystemSettingsBLL.Instance.Execute(@as);
            // Refreshes the clicked panel after the write.
            RefreshStatistics(weighParams.Pnl_Clicked);
        }
    }
    private System.Windows.Forms.ToolStripMenuItem CreateMenuItem(string b, string c, bool d)
    {
        ToolStripMenuItem @as = new ToolStripMenuItem()
        {
            Name = b,
            Text = Weighing.MultiLanguage.Translate(c, string.Empty),
            BackColor = (this.BackColor = SkinManager.GetColorMap()["Back"]),
            ForeColor = SkinManager.GetColorMap()["Fore"],
        };
        @as.Click += OnMenuItemClick;
        @as.Click += SaveMenuItemSelection;
        // Only when d is true do the hover handlers get attached.
        if (d)
        {
            @as.MouseEnter += OnMenuItemMouseEnter;
            @as.MouseLeave += OnMenuItemMouseLeave;
        }
        return @as;
    }
    private void PopulateDropDownItems(object b, EventArgs c)
    {
        ToolStripMenuItem d = (ToolStripMenuItem)b;
        ToolStripItem[] @as = new ToolStripItem[]
        {
                                    CreateMenuItem("ass悬浮", "按钮悬浮",true),
                                    CreateMenuItem("ass背景","背景色",true),
                                    CreateMenuItem("ass表体", "表格色",true),
                                    CreateMenuItem("ass站名", "站名色",true),
                                    CreateMenuItem("ass显示", "显示色",true),
                                    CreateMenuItem("ass边框","框线色",true),
                                    CreateMenuItem("ass文字", "文字色",true),
                                    CreateMenuItem("ass消息","消息色",true),
        };
        // Clearing first keeps repeated calls from stacking duplicate items.
        d.DropDownItems.Clear();
        d.DropDownItems.AddRange(@as);
    }


}
