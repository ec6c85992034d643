/*
 * Loads, saves, resets and flattens the colour theme that the weighing screens use. KDSkin holds
 * every theme colour as a Color property. Each property carries a SkinColorAttribute that gives
 * its INI key and, through IsBack, whether it is a background colour. KDSkinExt reads and writes
 * those properties by reflection in section "skin" of an INI file, as comma-separated "A,R,G,B"
 * byte strings, so a saved file can be loaded back. SetSystemColor uses IsBack to split all
 * properties between the system text and control colours. ToColorDic copies the current values
 * into a lookup keyed by control-level names.
 */
namespace Weighing
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Only ForeColor, BackColor and ButtonForeColor have initialisers; every other colour stays
    /// default(Color) until SetSystemColor, SetColorByFile or a setter assigns it.
    /// </summary>
    public class KDSkin
    {
        /// <summary>
        /// 前景颜色
        /// </summary>
        [SkinColor(nameof(ForeColor))]
        public Color ForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// 页面背景颜色
        /// </summary>
        [SkinColor(nameof(BackColor), IsBack = true)]
        public Color BackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [SkinColor(nameof(ButtonForeColor))]
        public Color ButtonForeColor { get; set; } = SystemColors.ControlText;

        /// <summary>
        /// 按钮背景颜色
        /// </summary>
        [SkinColor(nameof(ButtonBackColor), IsBack = true)]
        public Color ButtonBackColor { get; set; }

        /// <summary>
        /// ComboBox背景颜色
        /// </summary>
        [SkinColor(nameof(ComboBackColor), IsBack = true)]
        public Color ComboBackColor { get; set; }
        /// <summary>
        /// 右键菜单前景颜色
        /// </summary>
        [SkinColor(nameof(MenuItemForeColor))]
        public Color MenuItemForeColor { get; set; }

        /// <summary>
        /// 右键菜单背景颜色
        /// </summary>
        [SkinColor(nameof(MenuItemBackColor), IsBack = true)]
        public Color MenuItemBackColor { get; set; }


        /// <summary>
        /// 表格字体颜色
        /// </summary>
        [SkinColor(nameof(GridForeColor))]
        public Color GridForeColor { get; set; }

        /// <summary>
        /// 列头字体颜色
        /// </summary>
        [SkinColor(nameof(GridColHeaderForeColor))]
        public Color GridColHeaderForeColor { get; set; }


        /// <summary>
        /// 列头背景颜色
        /// </summary>
        [SkinColor(nameof(GridColHeaderBackColor), IsBack = true)]
        public Color GridColHeaderBackColor { get; set; }

        /// <summary>
        /// 行头字体颜色
        /// </summary>
        [SkinColor(nameof(GridRowHeaderForeColor))]
        public Color GridRowHeaderForeColor { get; set; }


        /// <summary>
        /// 行头背景颜色
        /// </summary>
        [SkinColor(nameof(GridRowHeaderBackColor), IsBack =true)]
        public Color GridRowHeaderBackColor { get; set; }

        /// <summary>
        /// 表格线颜色
        /// </summary>
        [SkinColor(nameof(GridLineColor))]
        public Color GridLineColor { get; set; }

        /// <summary>
        /// 表格交替行背景颜色
        /// </summary>
        [SkinColor(nameof(GridAltBackColor), IsBack = true)]
        public Color GridAltBackColor { get; set; }

        /// <summary>
        /// 主页面背景色
        /// </summary>
        [SkinColor(nameof(MainFrameBackColor), IsBack = true)]
        public Color MainFrameBackColor { get; set; }
        /// <summary>
        /// 主页面中间背景颜色
        /// </summary>
        [SkinColor(nameof(MainFrameCenterColor), IsBack = true)]
        public Color MainFrameCenterColor { get; set; }

        /// <summary>
        /// 主页面环绕颜色
        /// </summary>
        [SkinColor(nameof(MainFrameSurroundColor), IsBack = true)]
        public Color MainFrameSurroundColor { get; set; }

        /// <summary>
        /// 主页面阴影边框线色
        /// </summary>
        [SkinColor(nameof(MainFrameLineColor))]
        public Color MainFrameLineColor { get; set; }


        /// <summary>
        /// 导航栏文本颜色
        /// </summary>
        [SkinColor(nameof(NavButtonForeColor))]
        public Color NavButtonForeColor { get; set; }

        /// <summary>
        /// 导航栏阴影边框线色
        /// </summary>
        [SkinColor(nameof(NavBoarderColor))]
        public Color NavBoarderColor { get; set; }

        /// <summary>
        /// 鼠标悬停导航栏阴影边框线色
        /// </summary>
        [SkinColor(nameof(NavMouseOverBoarderlColor))]
        public Color NavMouseOverBoarderlColor { get; set; }

        /// <summary>
        /// 导航栏背景环绕颜色
        /// </summary>
        [SkinColor(nameof(NavPanelSurroundColor), IsBack = true)]
        public Color NavPanelSurroundColor { get; set; }

        /// <summary>
        /// 导航按钮背景环绕颜色
        /// </summary>
        [SkinColor(nameof(NavButtonSurroundColor), IsBack = true)]
        public Color NavButtonSurroundColor { get; set; }

        /// <summary>
        /// 导航栏背景中间颜色
        /// </summary>
        [SkinColor(nameof(NavPanelCenterColor), IsBack = true)]
        public Color NavPanelCenterColor { get; set; }

        /// <summary>
        /// 导航按钮背景中间颜色
        /// </summary>
        [SkinColor(nameof(NavButtonCenterColor), IsBack = true)]
        public Color NavButtonCenterColor { get; set; }


        /// <summary>
        /// 菜单阴影边框线颜色
        /// </summary>
        [SkinColor(nameof(MenuStripLineColor))]
        public Color MenuStripLineColor { get; set; }

        /// <summary>
        /// 菜单背景中间颜色
        /// </summary>
        [SkinColor(nameof(MenuStripCenterColor), IsBack = true)]
        public Color MenuStripCenterColor { get; set; }

        /// <summary>
        /// 菜单背景环绕颜色
        /// </summary>
        [SkinColor(nameof(MenuStripSurroundColor), IsBack = true)]
        public Color MenuStripSurroundColor { get; set; }

        /// <summary>
        /// 菜单背景渐变颜色1
        /// </summary>
        [SkinColor(nameof(MenuStripFillPolygon), IsBack = true)]
        public Color MenuStripFillPolygon { get; set; }

        /// <summary>
        /// 菜单背景渐变颜色2
        /// </summary>
        [SkinColor(nameof(MenuStripFillPolygon2), IsBack = true)]
        public Color MenuStripFillPolygon2 { get; set; }


        /// <summary>
        /// 称重区字体颜色
        /// </summary>
        [SkinColor(nameof(WeighbridgeForeColor))]
        public Color WeighbridgeForeColor { get; set; }

        /// <summary>
        /// 称重区背景颜色
        /// </summary>
        [SkinColor(nameof(WeighbridgeBackColor), IsBack = true)]
        public Color WeighbridgeBackColor { get; set; }
    }

    /// <summary>
    /// Reflection here reads the Color properties and their SkinColorAttribute key and IsBack flag,
    /// so a new property gets loading, saving and system reset as soon as it is declared with the
    /// attribute; ToColorDic still needs its own lines.
    /// </summary>
    public static class KDSkinExt
    {
        /// <summary>
        /// 根据主题名称设置颜色
        /// </summary>
        /// <param name="skin"></param>
        /// <param name="skinName"></param>
        public static void SetColorByFile(this KDSkin skin, string skinName)
        {
            // Any exception from building the path or opening the file is logged and swallowed, so
            // callers never see a failure and the skin keeps its previous colours.
            try
            {
                // A null skin leaves the method doing nothing.
                if (skin != null)
                {
                    // Path.GetFullPath resolves against the process's current directory, so
                    // skinName "Blue" reads "<current dir>\skin\Blue.ini".
                    var skinPath = Path.GetFullPath(@"skin\" + skinName + ".ini");
                    // A missing file leaves every colour unchanged and logs nothing.
                    if (File.Exists(skinPath))
                    {
                        IniFile file = new IniFile(skinPath);

                        var propertys = typeof(KDSkin).GetProperties();
                        foreach (var property in propertys)
                        {
                            // The per-property try lets one bad entry fail while the remaining
                            // properties still load.
                            try
                            {
                                // This uses the same key rule as SaveToFile (attribute Key, else
                                // property name), which is what lets a saved file load back.
                                var keyName = property.GetCustomAttribute<SkinColorAttribute>()?.Key ?? property.Name;
                                var colorVal = file.Read("skin", keyName, string.Empty);

                                // GetColor yields a value only when the string splits into exactly
                                // four parts.
                                var color = colorVal.GetColor();
                                // The string is parsed a second time here; when color has a value
                                // these are the same four bytes in A,R,G,B order, and any
                                // exception from parsing lands in the catch below.
                                byte[] arr = colorVal.Split(',').Select(s => s.ToByte()).ToArray();

                                // For example, "255,0,128,255" sets A=255, R=0, G=128, B=255.
                                if (color.HasValue)
                                {
                                    property.SetValue(skin, Color.FromArgb(arr[0], arr[1], arr[2], arr[3]));
                                }
                                else
                                {
                                    // A value with the wrong part count, such as "0,128,255", is
                                    // only logged, and the property keeps its earlier colour.
                                    LogHelper.Error("[" + keyName + "] 数据错误.颜色:" + colorVal);
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error("[" + property?.Name + "] 数据错误.信息:" + ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// 设置系统显示
        /// </summary>
        /// <param name="skin"></param>
        public static void SetSystemColor(this KDSkin skin)
        {
            // SetColor first overwrites every Color property, and the explicit assignments come
            // after it so those few keep their specific values instead of the blanket fore/back
            // split.
            Color foreColor = SystemColors.ControlText;
            Color backColor = SystemColors.Control;
            skin.SetColor(foreColor, backColor);
            skin.ForeColor = foreColor;
            skin.BackColor = backColor;

            // Without these lines ButtonBackColor would end as SystemColors.Control, because its
            // attribute marks it IsBack.
            skin.MainFrameLineColor = Color.FromArgb(255, 100, 100, 100);
            skin.ButtonBackColor = Color.FromArgb(255, 200, 200, 200);
            skin.ComboBackColor = Color.White;

        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private static void SetColor(this KDSkin b, Color c, Color e)
        {
            // A null skin is ignored.
            if (b != null)
            {
                Type type = typeof(Color);
                // 通过反射对所有颜色属性进行赋值操作
                foreach (var kv in typeof(KDSkin).GetProperties(
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.SetProperty).Where(a => a.PropertyType == type))
                {
                    // Properties default to the foreground colour c; only an attribute with IsBack
                    // set switches them to e.
                    var clr = c;
                    // GetCustomAttribute with false reads only attributes declared on the property
                    // itself, not inherited ones.
                    var attr = kv.GetCustomAttribute<SkinColorAttribute>(false); if (attr != null)
                    {
                        if (attr.IsBack)
                        {
                            clr = e;
                        }
                        else
                        {
                            clr = c;
                        }
                    }
                    else
                    {
                        // A Color property without the attribute still gets the foreground colour;
                        // its name is only printed to the console.
                        Console.WriteLine(kv.Name);
                    }
                    kv.SetValue(b, clr);
                }
            }
        }

        /// <summary>
        /// 根据颜色值获取颜色
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private static Color? GetColor(this string b)
        {
            // Null input returns null.
            Color? result = null;
            if (b != null)
            {
                byte[] arr = b.Split(',').Select(s => s.ToByte()).ToArray();
                // The part count must be exactly four, so "255,0,0" or "255,0,0,0,0" both return
                // null.
                if (arr.Length == 4)
                {
                    // Parts map in order to alpha, red, green, blue; "128,255,0,0" gives
                    // half-transparent red.
                    result = Color.FromArgb(arr[0], arr[1], arr[2], arr[3]);
                }
            }
            return result;
        }

        /// <summary>
        /// 保存设置皮肤到文件
        /// </summary>
        /// <param name="skin"></param>
        /// <param name="path"></param>
        public static void SaveToFile(this KDSkin skin, string path)
        {
            // A null skin or a blank path writes nothing.
            if (skin != null && !string.IsNullOrWhiteSpace(path))
            {
                try
                {
                    Type type = typeof(Color);
                    // The path is used as given, unlike SetColorByFile, which builds
                    // "skin\<name>.ini" from a name.
                    IniFile file = new IniFile(path);
                    // 通过反射读取所有颜色属性并保存
                    foreach (var kv in typeof(KDSkin).GetProperties(
                        System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.Public |
                        System.Reflection.BindingFlags.SetProperty).Where(a => a.PropertyType == type))
                    {
                        var keyName = kv.GetCustomAttribute<SkinColorAttribute>(false)?.Key ?? kv.Name;
                        // The cast cannot fail, because the query above keeps only properties
                        // whose type is Color.
                        var color = (Color)kv.GetValue(skin);
                        // Components are written in decimal, A first; Color.Red becomes
                        // "255,255,0,0", which GetColor reads back.
                        var value = string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
                        file.Write("skin", keyName, value);
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Error("保存本地皮肤到文件:" + ex.Message);
                }
            }

        }

        /// <summary>
        /// 将属性转成字典
        /// </summary>
        /// <param name="skin"></param>
        /// <returns></returns>
        public static Dictionary<string, Color> ToColorDic(this KDSkin skin)
        {
            // The comparer ignores case, so "skin_backcolor" and "Skin_BackColor" address one
            // entry.
            var colorDic = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase);
            // A null skin yields an empty dictionary, not null.
            if (skin != null)
            {

                // These map control-level colour keys to theme properties. Several keys share one
                // property.
                colorDic["Skin_BackColor"] = skin.BackColor;
                // Keys are plain strings, so renaming one here changes what a lookup by that text
                // (ignoring case) finds; the property on the right decides the colour returned.
                colorDic["pnl_nav_Boarder"] = skin.NavBoarderColor;
                colorDic["pnl_nav_top_Boarder"] = skin.NavBoarderColor;
                colorDic["pnl_nav_bottom_Boarder"] = skin.NavBoarderColor;
                colorDic["pnl_nav_Boarder_MouseOn"] = skin.NavMouseOverBoarderlColor;
                colorDic["pnl_bottom_ForeColor"] = skin.NavButtonCenterColor;
                colorDic["pnl_bottom_header_ForeColor"] = skin.NavButtonCenterColor;
                colorDic["pnl_controlProcessName_ForeColor"] = skin.NavButtonCenterColor;
                colorDic["pnl_nav_surroundColor"] = skin.NavPanelCenterColor;
                colorDic["pnl_curTime_surroundColor"] = skin.NavButtonSurroundColor;
                colorDic["pnl_controlInfo_surroundColor"] = skin.NavButtonSurroundColor;
                colorDic["pnl_controlProcessName_surroundColor"] = skin.NavButtonSurroundColor;
                colorDic["gb_nav_surroundColor"] = skin.NavPanelSurroundColor;
                colorDic["gb_nav_ForeColor"] = skin.NavButtonForeColor;
                colorDic["gb_nav_centerColor"] = skin.BackColor;
                colorDic["pnl_menu_left_Boarder"] = skin.MenuStripLineColor;
                colorDic["pnl_menu_top_Boarder"] = skin.MenuStripLineColor;
                colorDic["pnl_menu_right_Boarder"] = skin.MenuStripLineColor;
                colorDic["pnl_menu_bottom_Boarder"] = skin.MenuStripLineColor;
                colorDic["pnl_nav_centerColor"] = skin.MenuStripLineColor;
                colorDic["pnl_menu_centerColor"] = skin.MenuStripCenterColor;
                colorDic["pnl_menu_surroundColor"] = skin.MenuStripSurroundColor;
                colorDic["pnl_header_fillPolygon"] = skin.MenuStripFillPolygon;
                colorDic["pnl_header_fillPolygon2"] = skin.MenuStripFillPolygon2;
                colorDic["gb_header_ForeColor"] = skin.ButtonForeColor;
                colorDic["Boarder_MainFrameBackColor"] = skin.MainFrameBackColor;
                colorDic["AltForeColor"] = skin.GridAltBackColor;
                colorDic["colorForeColor"] = skin.ComboBackColor;
                colorDic["pnl_surroundColor"] = skin.MainFrameCenterColor;
                colorDic["pnl_centerColor"] = skin.MainFrameSurroundColor;
                colorDic["pnl_boarder"] = skin.MainFrameLineColor;
                colorDic["pnl_gridLine"] = skin.GridLineColor;
                colorDic["dataGridView_ForeColor"] = skin.GridForeColor;
                colorDic["btn_main_header_ForeColor"] = skin.ButtonForeColor;
                colorDic["btn_main_header_BackgroundColor"] = skin.ButtonBackColor;
                colorDic["cms_bak"] = skin.MenuItemBackColor;
                colorDic["dataGridView_BackgroundColor"] = skin.BackColor;
                colorDic["dataGridView_BackColor"] = skin.WeighbridgeBackColor;
                colorDic["pnl_Weighbridge_ForeColor"] = skin.WeighbridgeForeColor;
                colorDic["pnl_Weighbridge_BackColor"] = skin.ForeColor;
            }
            // Color is a struct, so the dictionary holds copies; later changes to the skin do not
            // appear in a dictionary already returned.
            return colorDic;
        }
    }
}
