/*
 * Applies a colour scheme to WinForms controls: either the standard system colours or colours that
 * a KDSkin loads by SkinName. One eagerly created instance holds the KDSkin, a colour dictionary
 * derived from it and an isSystem flag, and setting SkinName updates all three through
 * InitColorDict. SetSkin picks colours by control type, and SetSubSkin walks a control's
 * descendants depth-first and skins each one. Menu items inside ToolStrips are reached through
 * their drop-down trees. Controls that are already painted change only when SetSkin or SetSubSkin
 * is called again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace Weighing
{
    /// <summary>
    /// 皮肤管理器 皮肤目录Skin\static
    /// </summary>
    public class SkinHelper
    {
        /// <summary>
        /// Order matters: InitColorDict sets isSystem, which SaveSystemSkin then reads to decide
        /// whether to write the system-default skin file.
        /// </summary>
        private SkinHelper()
        {
            // 1.取出默认配置文件对应的皮肤
            Skin.SetSystemColor();
            //2.判读指定KDSkin文件是否存在，如果存在则勇气
            InitColorDict();
            SaveSystemSkin();
        }

        /// <summary>
        /// True when SkinName is the system-default name; SetSkin then sends every non-ignored
        /// control to SetSystemSkin.
        /// </summary>
        private bool isSystem;
        /// <summary>
        /// Static initializers run in declaration order, so this must stay above instance. The
        /// constructor reads SkinName, and if instance came first, skinName would still be null and
        /// isSystem would be false.
        /// </summary>
        private static string skinName = "系统默认";
        /// <summary>
        /// Created when the class is first used, which runs the constructor and applies the initial
        /// skin.
        /// </summary>
        private static readonly SkinHelper instance = new SkinHelper();

        public static SkinHelper Instance => instance;

        /// <summary>
        /// 静态目录
        /// </summary>
        public const string SKIN_DIR = @"..\..\SkinColorFormula";

        /// <summary>
        /// 皮肤名称
        /// </summary>
        public static string SkinName
        {
            get => skinName;

            // Null or empty names are ignored. Any other name, even the current one, reloads the
            // colours on the singleton, and controls already skinned keep their old colours until
            // they are skinned again.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    skinName = value;
                    instance.InitColorDict();
                }
            }
        }

        /// <summary>
        /// InitColorDict replaces this with a new dictionary, so a reference taken from ColorDic
        /// earlier keeps the previous skin's colours.
        /// </summary>
        private Dictionary<string, Color> dic_colors = new Dictionary<string, Color>();
        /// <summary>
        /// 颜色字典
        /// </summary>
        public static Dictionary<string, Color> ColorDic => instance.dic_colors;

        /// <summary>
        /// A readonly reference: switching skins changes this same KDSkin object, so anyone holding
        /// it sees the new colours.
        /// </summary>
        public readonly KDSkin Skin = new KDSkin();


        /// <summary>
        /// 默认皮肤-SkinColorFormula 目录下所有KDSkin文件名
        /// </summary>
        public static IEnumerable<string> GetSkinNames()
        {
            // The system-default name always comes first, followed by the sorted .kdskin file
            // names from the top level of SKIN_DIR. If listing fails, the error is logged and only
            // the default name is returned.
            var names = new List<string>();
            names.Add("系统默认");
            try
            {
                var skinNames = FileHelper.GetFiles(SKIN_DIR, "*.kdskin", SearchOption.TopDirectoryOnly).Select(a => a.FileName()).OrderBy(n => n).ToList();
                if (skinNames?.Count > 0)
                {
                    names.AddRange(skinNames);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("枚举皮肤目录下皮肤文件名出错" + ex.Message);
            }

            return names;
        }

        /// <summary>
        /// 皮肤控件
        /// </summary>
        /// <param name="ctls"></param>
        public void SetSkin(IEnumerable<Control> ctls)
        {
            // ctls must not be null; null elements are skipped by the single-control overload.
            foreach (var ctl in ctls)
            {
                SetSkin(ctl);
            }
        }

        /// <summary>
        /// 皮肤控件
        /// </summary>
        /// <param name="ctl"></param>
        public void SetSkin(Control ctl)
        {
            if (ctl == null)
            {
                return;
            }
            //目前只处理button panel label dataview TableLayoutPanel TextBoxBase
            if (IgnoreCtl(ctl))
            {
                // Ignored types are left untouched in both system and custom modes. These are
                // TableLayoutPanel, every TextBoxBase such as TextBox and RichTextBox, PictureBox
                // and ListView.
                return;
            }
            // In system mode none of the custom branches below run.
            if (isSystem)
            {
                SetSystemSkin(ctl);
                return;
            }
            // Flat style with a zero border width lets the skin's button back colour fill the
            // whole button.
            if (ctl is Button)
            {
                var btn = (ctl as Button);
                btn.UseVisualStyleBackColor = true;
                btn.FlatStyle = FlatStyle.Flat;
                Button bt = ctl as Button;
                bt.FlatAppearance.BorderSize = 0;
                bt.BackColor = Skin.ButtonBackColor;
                bt.ForeColor = Skin.ButtonForeColor;
            }
            else if (ctl is Label)
            {
                (ctl as Label).BackColor = Color.Transparent;
                (ctl as Label).ForeColor = Skin.ForeColor;
            }
            else if (ctl is ComboBox)
            {

            }
            else if (ctl is RadioButton)
            {
                ctl.BackColor = Color.Transparent;
                ctl.ForeColor = Skin.ForeColor;
            }
            else if (ctl is ToolStrip)
            {
                // The strip itself becomes transparent, while every menu item, including nested
                // drop-down items, takes the menu colours. Other item kinds such as separators are
                // not coloured.
                ctl.BackColor = Color.Transparent;
                var ts = SubMenuItems(ctl as ToolStrip);
                foreach (var item in ts)
                {
                    item.BackColor = Skin.MenuItemBackColor;
                    item.ForeColor = Skin.MenuItemForeColor;
                }
            }
            else if (ctl is DataGridView)
            {
                (ctl as DataGridView).EnableHeadersVisualStyles = false;
                (ctl as DataGridView).ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                (ctl as DataGridView).RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                (ctl as DataGridView).ForeColor = Skin.ForeColor;
                (ctl as DataGridView).BackgroundColor = Skin.BackColor;


                // Header visual styles are switched off above so that the header colours set here
                // are actually shown. Rows alternate between BackColor and GridAltBackColor.
                var dgv = ctl as DataGridView;
                //列头行头前景、背景色
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = Skin.GridColHeaderForeColor;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Skin.GridColHeaderBackColor;
                dgv.RowHeadersDefaultCellStyle.ForeColor = Skin.GridRowHeaderForeColor;
                dgv.RowHeadersDefaultCellStyle.BackColor = Skin.GridRowHeaderBackColor;
                //单元格线颜色
                dgv.GridColor = Skin.GridLineColor;
                //交替前景背景色
                dgv.RowsDefaultCellStyle.BackColor = Skin.BackColor;
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Skin.GridAltBackColor;
            }
            else
            {
                // Any remaining type, such as a Panel, Form or CheckBox, takes the general fore
                // and back colours.
                ctl.ForeColor = Skin.ForeColor;
                ctl.BackColor = Skin.BackColor;
            }
        }

        /// <summary>
        /// 设置指定控件及子控件
        /// </summary>
        /// <param name="parent">父控件</param>
        /// <param name="selfIncluded">是否包括父控件：默认开启</param>
        /// <param name="exceptions">除外控件</param>
        public void SetSubSkin(Control parent, bool selfIncluded = true, params Control[] exceptions)
        {
            // The parent is skinned even if it appears in exceptions; exceptions only prune the
            // walk over descendants.
            if (selfIncluded)
            {
                SetSkin(parent);
            }
            // Each excluded control is skipped together with all of its descendants.
            var ctls = SubControls(parent, exceptions);
            foreach (var item in ctls)
            {
                SetSkin(item);
            }
        }

        /// <summary>
        /// Branch order matters: ComboBox is tested before IsInputCtl, so combo boxes get the
        /// flat-style reset as well as window colours.
        /// </summary>
        private void SetSystemSkin(Control ctl)
        {
            if (ctl is Button)
            {
                (ctl as Button).FlatStyle = FlatStyle.Standard;
                (ctl as Button).UseVisualStyleBackColor = true;
                (ctl as Button).ForeColor = SystemColors.ControlText;
            }
            else if (ctl is Label)
            {
                ctl.ForeColor = SystemColors.ControlText;
                ctl.BackColor = Color.Transparent;
            }
            else if (ctl is ComboBox)
            {
                (ctl as ComboBox).FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                (ctl as ComboBox).BackColor = SystemColors.Window;
                (ctl as ComboBox).ForeColor = SystemColors.WindowText;
            }
            else if (ctl is DataGridView)
            {
                (ctl as DataGridView).ForeColor = SystemColors.ControlText;
                (ctl as DataGridView).BackgroundColor = SystemColors.Control;
                (ctl as DataGridView).GridColor = Color.FromArgb(255, 128, 128, 128);
                var dgv = ctl as DataGridView;
                dgv.RowsDefaultCellStyle.BackColor = Color.White;
                dgv.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
            }
            else if (ctl is RadioButton)
            {
                ctl.BackColor = Color.Transparent;
                ctl.ForeColor = SystemColors.ControlText;
            }
            else if (IsInputCtl(ctl))
            {
                ctl.BackColor = SystemColors.Window;
                ctl.ForeColor = SystemColors.WindowText;
            }
            else
            {
                ctl.ForeColor = SystemColors.ControlText;
                ctl.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// 初始化皮肤
        /// </summary>
        private void InitColorDict()
        {
            // An exact match against the system-default name selects system mode; any other name
            // is treated as a skin file name.
            isSystem = (SkinName?.ToUpper() == "系统默认" ? true : false);
            if (isSystem)
            {
                Skin.SetSystemColor();
            }
            else
            {
                //从文件读取皮肤信息初始化skin实例
                Skin.SetColorByFile(SkinName);
            }
            //设置皮肤颜色字典  
            dic_colors = Skin.ToColorDic();
        }
        /// <summary>
        /// IsInputCtl
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        private bool IsInputCtl(Control ctl)
        {
            // Used only by SetSystemSkin, to give input controls window colours instead of control
            // colours.
            return ctl is TextBox || ctl is ComboBox || ctl is ListBox;
        }

        /// <summary>
        /// IgnoreCtl
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        private bool IgnoreCtl(Control ctl)
        {
            // TextBoxBase covers TextBox, RichTextBox and MaskedTextBox, so SetSkin skips all of
            // them.
            return ctl is TableLayoutPanel || ctl is TextBoxBase || ctl is PictureBox || ctl is ListView;
        }

        /// <summary>
        /// 对外提供的查找指定控件及子控件的方法
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="exceptions"></param>
        /// <returns></returns>
        private Control[] SubControls(Control parent, Control[] exceptions)
        {
            //进行递归
            List<Control> ctls = new List<Control>();
            // A null parent yields an empty array.
            if (parent != null)
            {
                List<Control> ecs = new List<Control>();
                if (exceptions != null)
                {
                    ecs = exceptions.ToList();
                }
                // The walk is depth-first, with each control listed before its children. A form
                // holding Panel p, which contains Button b, and then Label l gives [p, b, l].
                foreach (Control item in parent.Controls)
                {
                    if (!ecs.Contains(item))
                    {
                        ctls.Add(item);
                        if (item.Controls.Count > 0)
                        {
                            ctls.AddRange(SubControls(item, exceptions));
                        }
                    }
                }
            }
            return ctls.ToArray();
        }

        private ToolStripMenuItem[] SubMenuItems(ToolStrip ts)
        {
            //进行递归
            List<ToolStripMenuItem> ctls = new List<ToolStripMenuItem>();
            if (ts != null)
            {
                foreach (var item in ts.Items)
                {
                    // Only ToolStripMenuItem entries are collected; buttons, labels and separators
                    // placed directly on the strip are skipped.
                    if (item is ToolStripMenuItem)
                    {
                        ToolStripMenuItem tsm = item as ToolStripMenuItem;
                        ctls.AddRange(SubMenuItems(tsm, true));
                    }
                }
            }
            return ctls.ToArray();
        }

        private ToolStripMenuItem[] SubMenuItems(ToolStripMenuItem tsm, bool selfIncluded)
        {
            //进行递归
            List<ToolStripMenuItem> ctls = new List<ToolStripMenuItem>();
            if (tsm != null)
            {
                if (selfIncluded)
                {
                    ctls.Add(tsm);
                }
                foreach (var item in tsm.DropDownItems)
                {
                    // Non-menu drop-down entries such as separators become null through as and
                    // contribute nothing.
                    ctls.AddRange(SubMenuItems(item as ToolStripMenuItem, true));
                }
            }
            return ctls.ToArray();
        }
        /// <summary>
        /// 保存系统皮肤
        /// </summary>
        public void SaveSystemSkin()
        {
            // Errors are logged and not rethrown, so building the singleton is not interrupted.
            try
            {
                if (isSystem)//如果是系统默认 则将皮肤色号保存到skins目录 名称为系统默认.kdskin
                {//拷贝对应文件到执行目录
                    // Relative to the current working directory, in the same folder as SKIN_DIR.
                    var filePath = Path.GetFullPath(@"..\..\SkinColorFormula\系统默认.kdskin");
                    // Written only when the file is absent, so an existing system-default skin
                    // file is never overwritten.
                    if (!File.Exists(filePath))
                    {
                        Skin.SaveToFile(filePath);
                    }
                }
            }
            catch (Exception ex)
                {
                var msg = ex.Message;
                LogHelper.Error(msg);
            }
        }
    }

    public static class SkinHelperExt
    {
        /// <summary>
        /// Skins the form itself and every descendant control, with no exceptions.
        /// </summary>
        public static void SetSubSkin(this Form form)
        {
            SkinHelper.Instance.SetSubSkin(form);
        }
    }
}
