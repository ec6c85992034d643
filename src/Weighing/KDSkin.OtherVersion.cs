/*
 * Plain holder of settable colours for the user interface, grouped by area: common controls,
 * grids, main frame, navigation bar, menu strip and weighbridge control. It has no logic; each
 * property is an auto-property, so an unset colour is default(Color), which is Color.Empty.
 * MarkerAttribute2 tags the back, centre, surround and fill colours, while text, line, border and
 * highlight colours are untagged.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
namespace Weighing
{
    /// <summary>
    /// 皮肤类,包含界面所需颜色
    /// </summary>
    public class KDSkin
    {
        #region 皮肤文件属性

        #region 常用颜色
        /// <summary>
        /// Consumers should treat Color.Empty as unset, since nothing here assigns defaults.
        /// </summary>
        public Color ForeColor { get; set; }
        [global::MarkerAttribute2]
        public Color BackColor { get; set; }
        public Color HighLightColor { get; set; }
        public Color ButtonForeColor { get; set; }
        [global::MarkerAttribute2]
        public Color ButtonBackColor { get; set; }
        [global::MarkerAttribute2]
        public Color ComboBackColor { get; set; }
        public Color MenuItemForeColor { get; set; }
        [global::MarkerAttribute2]
        public Color MenuItemBackColor { get; set; }
        /// <summary>
        /// Separate from GridLineColor and MainFrameLineColor, so one area can change its lines
        /// without affecting the others.
        /// </summary>
        public Color LineColor { get; set; }
        #endregion

        #region 表格相关颜色
        public Color GridForeColor { get; set; }
        public Color GridColHeaderForeColor { get; set; }
        [global::MarkerAttribute2]
        public Color GridColHeaderBackColor { get; set; }
        public Color GridRowHeaderForeColor { get; set; }
        [global::MarkerAttribute2]
        public Color GridRowHeaderBackColor { get; set; }
        public Color GridLineColor { get; set; }
        [global::MarkerAttribute2]
        public Color GridAltBackColor { get; set; }
        #endregion

        #region 主窗体相关颜色
        [global::MarkerAttribute2]
        public Color MainFrameBackColor { get; set; }
        [global::MarkerAttribute2]
        public Color MainFrameCenterColor { get; set; }
        [global::MarkerAttribute2]
        public Color MainFrameSurroundColor { get; set; }
        public Color MainFrameLineColor { get; set; }
        #endregion

        #region 导航栏的相关颜色
        public Color NavButtonForeColor { get; set; }
        public Color NavBoarderColor { get; set; }
        /// <summary>
        /// Applies while the mouse is over a navigation button, alongside NavBoarderColor for the
        /// normal state.
        /// </summary>
        public Color NavMouseOverBoarderlColor { get; set; }

        [global::MarkerAttribute2]
        public Color NavPanelSurroundColor { get; set; }
        [global::MarkerAttribute2]
        public Color NavButtonSurroundColor { get; set; }
        [global::MarkerAttribute2]
        public Color NavPanelCenterColor { get; set; }
        [global::MarkerAttribute2]
        public Color NavButtonCenterColor { get; set; }
        #endregion

        #region 菜单条上的颜色
        public Color MenuStripLineColor { get; set; }
        [global::MarkerAttribute2]
        public Color MenuStripCenterColor { get; set; }
        [global::MarkerAttribute2]
        public Color MenuStripSurroundColor { get; set; }

        /// <summary>
        /// A pair of fill colours, both tagged like the strip's centre and surround colours.
        /// </summary>
        [global::MarkerAttribute2]
        public Color MenuStripFillPolygon { get; set; }
        [global::MarkerAttribute2]
        public Color MenuStripFillPolygon2 { get; set; }
        #endregion 

        #region 地磅控件上的颜色
        /// <summary>
        /// The weighbridge control's text colour; its background is the tagged WeighbridgeBackColor
        /// below.
        /// </summary>
        public Color WeighbridgeForeColor { get; set; }

        [global::MarkerAttribute2]
        public Color WeighbridgeBackColor { get; set; }
        #endregion
        #endregion
    }

}
