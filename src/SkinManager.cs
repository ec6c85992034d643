/*
 * Keeps the application-wide skin in static state and colors Windows Forms controls with it. Init
 * lazily creates the single instance and loads the skin named by SkinName. The ApplySkin overloads
 * walk control trees and set colors by control type, or restore system colors when
 * drawControlByPen is set. GetColorMap builds, on first use, a name-to-color table from the
 * current skin for custom-drawn parts. Reset clears the instance, skin and map so the next Init
 * reloads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Weighing;

public sealed partial class SkinManager
{
    /// <summary>
    /// Set only by Init and cleared by Reset; a non-null value means the skin has been loaded.
    /// </summary>
    private static SkinManager instance;
    private static KDSkin currentSkin;
    /// <summary>
    /// Built lazily by GetColorMap from the skin that is current at that moment; Reset clears it so
    /// it is rebuilt.
    /// </summary>
    private static Dictionary<string, Color> colorMap;

    private SkinManager()
    {
    }

    private static string skinName = "默认";
    /// <summary>
    /// When true, ApplySkin restores system colors instead of skin colors.
    /// </summary>
    private static bool drawControlByPen = false;
    private static readonly object syncRoot = new object();
    /// <summary>
    /// Maps resource-string keys to skin names; the first entry maps to the default name.
    /// </summary>
    public static Dictionary<string, string> SkinNames = new Dictionary<string, string>()
    {
        { StringResources.GetString(1031554529), "默认" },
        { StringResources.GetString(1031793798), StringResources.GetString(1031554518) },
        { StringResources.GetString(1031554498), StringResources.GetString(1031575538) }
    };

    public static string SkinName
    {
        get { return SkinManager.skinName; }
        set
        {
            // Null or empty values are ignored, and the current name is kept.
            if (string.IsNullOrEmpty(value))
                return;
            SkinManager.skinName = value;
            // Init does nothing once a skin is loaded, so a new name is used only after Reset
            // clears the instance.
            SkinManager.Init();
        }
    }

    public static KDSkin GetSkin()
    {
        SkinManager.Init();
        return SkinManager.currentSkin;
    }

    public static Dictionary<string, Color> GetColorMap()
    {
        SkinManager.Init();
        // BuildColorMap is an instance method, so it runs on the instance that Init has just
        // ensured.
        if (SkinManager.colorMap == null)
            SkinManager.instance.BuildColorMap();
        return SkinManager.colorMap;
    }

    public static void Reset()
    {
        // With the instance cleared, Init creates a new manager and loads the skin named by the
        // current SkinName.
        SkinManager.instance = null;
        SkinManager.currentSkin = null;
        SkinManager.colorMap = null;
        SkinManager.Init();
    }

    public static void ApplySkin(Control[] ctrls)
    {
        foreach (Control ctrl in ctrls)
            SkinManager.ApplySkin(ctrl);
    }

    public static void ApplySkin(IEnumerable<Control> ctrls)
    {
        foreach (Control ctrl in ctrls)
            SkinManager.ApplySkin(ctrl);
    }

    public static void ApplySkin(Control ctrl)
    {
        // Excluded types keep their colors in both modes, and Init is not even triggered for them.
        if (SkinManager.IsExcluded(ctrl))
            return;
        SkinManager.Init();
        if (SkinManager.drawControlByPen)
        {
            SkinManager.ResetControlColor(ctrl);
        }
        else
        {
            if (ctrl is Button)
            {
                (ctrl as Button).FlatStyle = FlatStyle.Flat;
                Button button = ctrl as Button;
                // Flat style with no border leaves only the skin background visible.
                button.FlatAppearance.BorderSize = 0;
                button.BackColor = SkinManager.currentSkin.ButtonBackColor;
                button.ForeColor = SkinManager.currentSkin.ButtonForeColor;
                button.UseVisualStyleBackColor = true;
            }
            else if (ctrl is Label)
            {
                (ctrl as Label).BackColor = Color.Transparent;
                (ctrl as Label).ForeColor = SkinManager.currentSkin.ForeColor;
            }
            else if (ctrl is ComboBox)
            {
                // In skin mode, combo boxes keep their current colors.
                return;
            }
            else if (ctrl is RadioButton)
            {
                ctrl.BackColor = Color.Transparent;
                ctrl.ForeColor = SkinManager.currentSkin.ForeColor;
            }
            else if (ctrl is ToolStrip)
            {
                ctrl.BackColor = Color.Transparent;
                // Menu items at every depth are recolored, not only the top-level ones.
                foreach (ToolStripMenuItem toolStripMenuItem in SkinManager.CollectMenuItems(ctrl as ToolStrip))
                {
                    toolStripMenuItem.BackColor = SkinManager.currentSkin.MenuItemBackColor;
                    toolStripMenuItem.ForeColor = SkinManager.currentSkin.MenuItemForeColor;
                }
            }
            else if (ctrl is DataGridView)
            {
                (ctrl as DataGridView).EnableHeadersVisualStyles = false;
                (ctrl as DataGridView).ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                (ctrl as DataGridView).RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                (ctrl as DataGridView).ForeColor = SkinManager.currentSkin.ForeColor;
                (ctrl as DataGridView).BackgroundColor = SkinManager.currentSkin.BackColor;
                DataGridView dataGridView = ctrl as DataGridView;
                // The header cell styles take effect only because header visual styles were turned
                // off above.
                dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = SkinManager.currentSkin.GridColHeaderForeColor;
                dataGridView.ColumnHeadersDefaultCellStyle.BackColor = SkinManager.currentSkin.GridColHeaderBackColor;
                dataGridView.RowHeadersDefaultCellStyle.ForeColor = SkinManager.currentSkin.GridRowHeaderForeColor;
                dataGridView.RowHeadersDefaultCellStyle.BackColor = SkinManager.currentSkin.GridRowHeaderBackColor;
                dataGridView.GridColor = SkinManager.currentSkin.GridLineColor;
                dataGridView.RowsDefaultCellStyle.BackColor = SkinManager.currentSkin.BackColor;
                dataGridView.AlternatingRowsDefaultCellStyle.BackColor = SkinManager.currentSkin.GridAltBackColor;
            }
            else if (!SkinManager.IsSelfPainted(ctrl))
            {
                // IsSelfPainted returns false for every control, so every type not matched above
                // gets the general skin fore and back colors.
                ctrl.ForeColor = SkinManager.currentSkin.ForeColor;
                ctrl.BackColor = SkinManager.currentSkin.BackColor;
            }
        }
    }

    public static void ApplySkin(
      Control upCtrl,
      bool allChildControls,
      params Control[] excludeControls)
    {
        SkinManager.Init();
        // The top control itself is skinned only when allChildControls is true, but its
        // descendants are always visited; for example, ApplySkin(form, false) colors every child
        // but leaves the form itself unchanged.
        if (allChildControls)
            SkinManager.ApplySkin(upCtrl);
        // Excluded controls are skipped together with all of their children.
        foreach (Control ctrl in SkinManager.CollectControls(upCtrl, excludeControls))
            SkinManager.ApplySkin(ctrl);
    }

    private static void Init()
    {
        // Double-checked locking: the outer test avoids taking the lock once the skin is loaded,
        // and the inner test stops two threads that both saw null from loading it twice.
        if (SkinManager.instance == null)
        {
            lock (SkinManager.syncRoot)
            {
                if (SkinManager.instance == null)
                {
                    SkinManager manager = new SkinManager();
                    SkinManager.currentSkin = manager.LoadSkin(SkinManager.skinName);
                    // Assigned after currentSkin, so a non-null instance means the skin has
                    // already been set.
                    SkinManager.instance = manager;
                }
            }
        }
    }

    /// <summary>
    /// Restores system default colors by control type, using the same kind of type checks as
    /// ApplySkin.
    /// </summary>
    private static void ResetControlColor(Control ctrl)
    {
        if (ctrl is Button)
        {
            (ctrl as Button).FlatStyle = FlatStyle.Standard;
            (ctrl as Button).UseVisualStyleBackColor = true;
        }
        else if (ctrl is Label)
        {
            ctrl.ForeColor = SystemColors.ControlText;
            ctrl.BackColor = Color.Transparent;
        }
        else if (ctrl is ComboBox)
        {
            (ctrl as ComboBox).FlatStyle = FlatStyle.Standard;
            (ctrl as ComboBox).BackColor = SystemColors.Window;
            (ctrl as ComboBox).ForeColor = SystemColors.WindowText;
        }
        else if (ctrl is DataGridView)
        {
            (ctrl as DataGridView).ForeColor = SystemColors.ControlText;
            (ctrl as DataGridView).BackgroundColor = SystemColors.Control;
            (ctrl as DataGridView).GridColor = Color.FromArgb(255, 128, 128, 128);
            DataGridView dataGridView = ctrl as DataGridView;
            dataGridView.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
        }
        else if (ctrl is RadioButton)
        {
            ctrl.BackColor = Color.Transparent;
            ctrl.ForeColor = SystemColors.ControlText;
        }
        else if (SkinManager.IsInputControl(ctrl))
        {
            ctrl.BackColor = SystemColors.Window;
            ctrl.ForeColor = SystemColors.WindowText;
        }
        else
        {
            ctrl.ForeColor = SystemColors.ControlText;
            ctrl.BackColor = SystemColors.Control;
        }
    }

    /// <summary>
    /// Builds a skin by reflection. Every public KDSkin property marked with MarkerAttribute2 gets
    /// the system control color and every other property gets the control text color, so each
    /// property must accept a Color. Three properties are then overridden with fixed colors.
    /// </summary>
    private KDSkin CreateDefaultSkin()
    {
        KDSkin kdSkin1 = new KDSkin();
        PropertyInfo[] properties = typeof(KDSkin).GetProperties();
        foreach (PropertyInfo propertyInfo in properties)
        {
            object[] customAttributes = propertyInfo.GetCustomAttributes(false);
            bool flag = false;
            foreach (object obj in customAttributes)
            {
                if (obj is MarkerAttribute2)
                {
                    propertyInfo.SetValue(kdSkin1, SystemColors.Control);
                    flag = true;
                    // One marker attribute is enough to decide the property's color.
                    break;
                }
            }
            if (!flag)
                propertyInfo.SetValue(kdSkin1, SystemColors.ControlText);
        }
        KDSkin kdSkin2 = kdSkin1;
        kdSkin2.MainFrameLineColor = Color.FromArgb(255, 100, 100, 100);
        kdSkin2.ButtonBackColor = Color.FromArgb(255, 200, 200, 200);
        kdSkin2.ComboBackColor = Color.White;
        return kdSkin2;
    }

    private void BuildColorMap()
    {
        // Keys are names looked up by custom-drawn parts, and several keys share one skin color;
        // for example, three MenuStripRectangle1x keys all read NavBoarderColor. Key names do not
        // always match the property they read: MainFrameLineColor reads MainFrameBackColor. Go by
        // the value when changing an entry.
        SkinManager.colorMap = new Dictionary<string, Color>()
  {
    {
      "BackColor",
      SkinManager.currentSkin.BackColor
    },
    {
      "MenuStripRectangle10",
      SkinManager.currentSkin.NavBoarderColor
    },
    {
      "MenuStripRectangle11",
      SkinManager.currentSkin.NavBoarderColor
    },
    {
      "MenuStripRectangle12",
      SkinManager.currentSkin.NavBoarderColor
    },
    {
      "MenuStripRectangle21",
      SkinManager.currentSkin.NavMouseOverBoarderlColor
    },
    {
      "MenuStripRectangle31",
      SkinManager.currentSkin.NavButtonCenterColor
    },
    {
      "MenuStripRectangle20",
      SkinManager.currentSkin.NavButtonCenterColor
    },
    {
      "MenuStripRectangle30",
      SkinManager.currentSkin.NavButtonCenterColor
    },
    {
      "MenuStripPanelRectangle",
      SkinManager.currentSkin.NavPanelCenterColor
    },
    {
      "MenuStripRectangle33",
      SkinManager.currentSkin.NavButtonSurroundColor
    },
    {
      "MenuStripRectangle23",
      SkinManager.currentSkin.NavButtonSurroundColor
    },
    {
      "MenuStripRectangle32",
      SkinManager.currentSkin.NavButtonSurroundColor
    },
    {
      "MenuStripPanelRectangle2",
      SkinManager.currentSkin.NavPanelSurroundColor
    },
    {
      "MenuStripLabel",
      SkinManager.currentSkin.NavButtonForeColor
    },
    {
      "MenuStripPanelRectangle3",
      SkinManager.currentSkin.BackColor
    },
    {
      "MenuStripRectangle1",
      SkinManager.currentSkin.MenuStripLineColor
    },
    {
      "MenuStripRectangle2",
      SkinManager.currentSkin.MenuStripLineColor
    },
    {
      "MenuStripRectangle3",
      SkinManager.currentSkin.MenuStripLineColor
    },
    {
      "MenuStripRectangle4",
      SkinManager.currentSkin.MenuStripLineColor
    },
    {
      "MenuStripRectangle22",
      SkinManager.currentSkin.MenuStripLineColor
    },
    {
      "MenuStripLinearGradientBrush",
      SkinManager.currentSkin.MenuStripCenterColor
    },
    {
      "MenuStripLinearGradientBrush2",
      SkinManager.currentSkin.MenuStripSurroundColor
    },
    {
      "MenuStripFillPolygon",
      SkinManager.currentSkin.MenuStripFillPolygon
    },
    {
      "MenuStripFillPolygon2",
      SkinManager.currentSkin.MenuStripFillPolygon2
    },
    {
      "buttonMain",
      SkinManager.currentSkin.ButtonForeColor
    },
    {
      "MainFrameLineColor",
      SkinManager.currentSkin.MainFrameBackColor
    },
    {
      "DataGridAltBackColor",
      SkinManager.currentSkin.GridAltBackColor
    },
    {
      "ComboBackColor",
      SkinManager.currentSkin.ComboBackColor
    },
    {
      "MainFrameLinearGradientBrush1",
      SkinManager.currentSkin.MainFrameCenterColor
    },
    {
      "MainFrameLinearGradientBrush2",
      SkinManager.currentSkin.MainFrameSurroundColor
    },
    {
      "MainFrameLinearGradientBrushFill",
      SkinManager.currentSkin.MainFrameLineColor
    },
    {
      "DataGridLineColor",
      SkinManager.currentSkin.GridLineColor
    },
    {
      "DataGridForeColor",
      SkinManager.currentSkin.GridForeColor
    },
    {
      "ContextButtonForeColor",
      SkinManager.currentSkin.ButtonForeColor
    },
    {
      "ContextButtonBackColor",
      SkinManager.currentSkin.ButtonBackColor
    },
    {
      "ContextMenuStripItemBackColor",
      SkinManager.currentSkin.MenuItemBackColor
    },
    {
      "OptionsControl",
      SkinManager.currentSkin.BackColor
    },
    {
      "WeighbridgeTextBoxBackColor",
      SkinManager.currentSkin.WeighbridgeBackColor
    },
    {
      "WeighbridgeTextBoxForeColor",
      SkinManager.currentSkin.WeighbridgeForeColor
    },
    {
      "ControlForeColor",
      SkinManager.currentSkin.ForeColor
    }
  };
    }

    private static bool IsInputControl(Control ctrl)
    {
        // True only for TextBox, ComboBox and ListBox.
        if (!(ctrl is TextBox) && !(ctrl is ComboBox) && !(ctrl is ListBox))
            return false;
        return true;
    }

    private static bool IsExcluded(Control control)
    {
        // Table layout panels, any TextBoxBase such as text and rich text boxes, picture boxes and
        // list views are left unstyled.
        if (!(control is TableLayoutPanel) && !(control is TextBoxBase) && (!(control is PictureBox) && !(control is ListView)))
            return false;
        return true;
    }

    /// <summary>
    /// Returns false for every control.
    /// </summary>
    private static bool IsSelfPainted(Control ctrl) => false;

    /// <summary>
    /// Lists all descendants of tlp depth-first, each parent before its children, without tlp
    /// itself. A control in withoutCtrls is skipped along with its whole subtree. Example: a form
    /// holding panel P, which holds button B, gives [P, B]; excluding P gives an empty array.
    /// </summary>
    private static Control[] CollectControls(Control tlp, Control[] withoutCtrls)
    {
        List<Control> controlList1 = new List<Control>();
        List<Control> collection = new List<Control>();
        // A null exclusion array excludes nothing; the list is rebuilt at every recursion level.
        if (withoutCtrls != null)
            collection = withoutCtrls.ToList<Control>();
        foreach (Control control in tlp.Controls)
        {
            if (!collection.Contains(control))
            {
                controlList1.Add(control);
                if (control.Controls.Count > 0)
                    controlList1.AddRange(SkinManager.CollectControls(control, withoutCtrls));
            }
        }
        return controlList1.ToArray();
    }

    /// <summary>
    /// Collects the strip's top-level menu items and all of their nested drop-down menu items.
    /// Top-level items of other kinds are skipped together with anything under them.
    /// </summary>
    private static ToolStripMenuItem[] CollectMenuItems(ToolStrip tsp)
    {
        List<ToolStripMenuItem> toolStripMenuItemList1 = new List<ToolStripMenuItem>();
        if (tsp != null)
        {
            foreach (ToolStripItem toolStripItem in tsp.Items)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    ToolStripMenuItem mi = toolStripItem as ToolStripMenuItem;
                    List<ToolStripMenuItem> toolStripMenuItemList2 = toolStripMenuItemList1;
                    toolStripMenuItemList2.AddRange(SkinManager.CollectMenuItems(mi, true));
                }
            }
        }
        return toolStripMenuItemList1.ToArray();
    }

    private static ToolStripMenuItem[] CollectMenuItems(ToolStripMenuItem toolMenu, bool addSelf)
    {
        List<ToolStripMenuItem> toolStripMenuItemList1 = new List<ToolStripMenuItem>();
        if (toolMenu != null)
        {
            // With addSelf, the item is listed before its descendants.
            if (addSelf)
                toolStripMenuItemList1.Add(toolMenu);
            foreach (ToolStripItem toolStripItem in toolMenu.DropDownItems)
            {
                ToolStripMenuItem toolMenu1 = toolStripItem as ToolStripMenuItem;
                // Drop-down entries that are not menu items, such as separators, are skipped.
                if (toolMenu1 == null)
                    continue;
                List<ToolStripMenuItem> toolStripMenuItemList2 = toolStripMenuItemList1;
                toolStripMenuItemList2.AddRange(SkinManager.CollectMenuItems(toolMenu1, true));
            }
        }
        return toolStripMenuItemList1.ToArray();
    }
}
