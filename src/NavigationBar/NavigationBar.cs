/*
 * Renders a vertical navigation panel as one painted background image with a column of transparent
 * buttons over it, all scaled from a 288 by 1080 design grid to the configured resolution. On
 * Load, and again whenever SoftSize is set, the control resizes itself. DrawShading then paints
 * the frame, header, title box, button plates and side tab into a bitmap, saves it as Shading.bmp
 * in the application base folder for pictureBox1 to load, and creates the option buttons and
 * Btn_Show as children of pictureBox1. Hovering an option adds a PictureBox showing a border image
 * (SelectBorder.bmp), which leaving the button removes again by name. Clicking any button raises
 * Btn_OptionClick, and Btn_Show also slides pictureBox1 left or back so that only a narrow strip
 * with the tab stays visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Drawing2D = System.Drawing.Drawing2D;

namespace NavigationBar
{
    /// <summary>
    /// All layout is stored as fractions of a design width of 288 and height of 1080, so each
    /// coordinate is Width * n / 288 or Height * n / 1080 with integer division; for example, at a
    /// width of 204, 266/288 gives 188.
    /// </summary>
    public class NavigationBar : UserControl
    {
        /// <summary>
        /// Title drawn centred in the header box; it is read only inside DrawShading, so a new
        /// value shows at the next redraw.
        /// </summary>
        private string _CorporateName = "示例称重管理软件";

        /// <summary>
        /// Target screen resolution; the control's width becomes Width * 288 / 1920 of it and its
        /// height the full screen height.
        /// </summary>
        private Size _SoftSize = new Size(1920, 1080);

        /// <summary>
        /// Key for each option: button k gets the Name "Btn_" + DisplayOptions[k], which is how
        /// Btn_OptionClick handlers and the hover box tell buttons apart. Its length, capped at 13,
        /// sets how many rows are drawn.
        /// </summary>
        private string[] _DisplayOptions = new string[]
        {
            "WeighingManagement",
            "QueryStatistics",
            "DataStat",
            "SystemConfiguration",
            "InterfaceConfiguration",
            "PoundListDesign",
            "NetworkingSettings",
            "DataUpload",
            "systemLog",
            "PresetInformation",
            "UserPrivileges",
            "SwitchingUsers",
            "SystemSceneLoad",
            "HelpMenu"
        };

        /// <summary>
        /// Button captions, matched to DisplayOptions by index, so this array needs at least as
        /// many entries as rows drawn. Every entry, including any past the thirteenth, is measured
        /// when the shared button font is chosen.
        /// </summary>
        private string[] _DisplayOptionsName = new string[]
        {
            "WeighingManagement",
            "QueryStatistics",
            "DataStat",
            "SystemConfiguration",
            "InterfaceConfiguration",
            "PoundListDesign",
            "NetworkingSettings",
            "DataUpload",
            "systemLog",
            "PresetInformation",
            "UserPrivileges",
            "SwitchingUsers",
            "SystemSceneLoad",
            "HelpMenu"
        };

        /// <summary>
        /// True when pictureBox1 sits at X 0 (expanded) and false when it is shifted left so only
        /// the tab strip shows; it is read on Load and updated by BtnShow and Indentation.
        /// </summary>
        private bool _LeftMenuDispaly = true;

        /// <summary>
        /// Default skin, looked up by these fixed keys during drawing and hovering; a key missing
        /// at that point would throw KeyNotFoundException, so every key listed here is needed.
        /// </summary>
        private readonly Dictionary<string, Color> _skinColor = new Dictionary<string, Color>
        {
            {
                "NavigationBar_backgroundColor",
                Color.FromArgb(255, 0, 9, 40)
            },
            {
                "NavigationBar_lineColor",
                Color.FromArgb(255, 0, 150, 255)
            },
            {
                "NavigationBar_lineColor2",
                Color.FromArgb(255, 69, 116, 214)
            },
            {
                "NavigationBar_lineColor3",
                Color.FromArgb(255, 84, 126, 214)
            },
            {
                "NavigationBar_lineColor4",
                Color.FromArgb(255, 32, 210, 224)
            },
            {
                "NavigationBar_brushCenterColor",
                Color.FromArgb(255, 18, 27, 54)
            },
            {
                "NavigationBar_brushCenterColor2",
                Color.FromArgb(255, 26, 33, 61)
            },
            {
                "NavigationBar_brushCenterColor3",
                Color.FromArgb(255, 28, 45, 104)
            },
            {
                "NavigationBar_brushCenterColor4",
                Color.FromArgb(255, 31, 45, 90)
            },
            {
                "NavigationBar_brushSurroundColors",
                Color.FromArgb(255, 36, 53, 105)
            },
            {
                "NavigationBar_brushSurroundColors2",
                Color.FromArgb(255, 36, 53, 105)
            },
            {
                "NavigationBar_brushSurroundColors3",
                Color.FromArgb(255, 36, 53, 105)
            },
            {
                "NavigationBar_brushSurroundColors4",
                Color.FromArgb(255, 39, 68, 145)
            },
            {
                "NavigationBar_buttonForeColor",
                Color.FromArgb(255, 19, 219, 223)
            }
        };

        /// <summary>
        /// Signature of Btn_OptionClick; sender is the Button that was clicked.
        /// </summary>
        public delegate void BtnClickHandle(object sender, EventArgs e);

        public NavigationBar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs the parameterless constructor first so the designer layout exists, then merges the
        /// given colors; they take effect when Load draws.
        /// </summary>
        public NavigationBar(Dictionary<string, Color> skinColor)
            : this()
        {
            this.SkinColor = skinColor;
        }

        [Category("自定义")]
        [Description("公司名称")]
        public string CorporateName
        {
            get { return this._CorporateName; }
            set { this._CorporateName = value; }
        }

        [Category("自定义")]
        [Description("当前软件分辨率")]
        public Size SoftSize
        {
            get { return this._SoftSize; }
            set
            {
                this._SoftSize = value;

                this.pictureBox1.Controls.Clear();
                // Clearing first removes the old option buttons and Btn_Show before DrawShading
                // creates new ones, so repeated sets don't stack controls. For example, 1366x768
                // gives a width of 1366 * 288 / 1920 = 204 (integer division) and a height of 768.
                this.Size = new Size(this._SoftSize.Width * 288 / 1920, this._SoftSize.Height);
                this.DrawShading();
            }
        }

        [Category("自定义")]
        [Description("选项")]
        public string[] DisplayOptions
        {
            get { return this._DisplayOptions; }
            // Only stores the array; no redraw happens until Load or the next SoftSize set.
            set { this._DisplayOptions = value; }
        }

        [Category("自定义")]
        [Description("选项名称")]
        public string[] DisplayOptionsName
        {
            get { return this._DisplayOptionsName; }
            set { this._DisplayOptionsName = value; }
        }

        [Category("自定义")]
        [Description("左侧快捷键是否显示")]
        public bool LeftMenuDispaly
        {
            get { return this._LeftMenuDispaly; }
            // Only stores the flag; pictureBox1 is moved according to it only on Load, while
            // BtnShow and Indentation move it directly.
            set { this._LeftMenuDispaly = value; }
        }

        public Dictionary<string, Color> SkinColor
        {
            get { return this._skinColor; }
            // Merges instead of replacing: each incoming key overwrites or adds an entry in the
            // existing dictionary, and null or empty input leaves it unchanged. The getter returns
            // the live dictionary, so edits through it also affect later drawing.
            set
            {
                if (value != null && value.Count > 0)
                {
                    foreach (KeyValuePair<string, Color> keyValuePair in value)
                    {
                        Color value2 = keyValuePair.Value;
                        this._skinColor[keyValuePair.Key] = value2;
                    }
                }
            }
        }

        private void NavigationBar_Load(object sender, EventArgs e)
        {
            // Both the control and pictureBox1 take the background color, so any area the painted
            // image doesn't cover shows the same color.
            base.BackColor = this._skinColor["NavigationBar_backgroundColor"];
            this.pictureBox1.BackColor = this._skinColor["NavigationBar_backgroundColor"];
            this.pictureBox1.Controls.Clear();
            this.Size = new Size(this._SoftSize.Width * 288 / 1920, this._SoftSize.Height);
            this.DrawShading();
            // When collapsed, pictureBox1 is shifted left by 266/288 of the width, leaving the
            // last 22/288 visible (22 pixels at width 288), where the side tab and Btn_Show are
            // drawn.
            if (!this._LeftMenuDispaly)
            {
                this.pictureBox1.Location = new Point(0 - this.Width * 266 / 288, 0);
                return;
            }
            this.pictureBox1.Location = new Point(0, 0);
        }

        private void DrawShading()
        {
            // The whole background is painted once into an off-screen bitmap the size of the
            // control; the buttons are real controls layered on top of it.
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // Outer frame outline: 12 points with clipped corners and a notch between x 85 and
            // 183/288 that dips from y 54 to 112/1080. The frame stops at x 269/288, leaving the
            // right strip for the side tab.
            Point point = new Point(0, this.Height * 68 / 1080);
            Point point2 = new Point(this.Width * 3 / 288, this.Height * 54 / 1080);
            Point point3 = new Point(this.Width * 85 / 288, this.Height * 54 / 1080);
            Point point4 = new Point(this.Width * 88 / 288, this.Height * 112 / 1080);
            Point point5 = new Point(this.Width * 180 / 288, this.Height * 112 / 1080);
            Point point6 = new Point(this.Width * 183 / 288, this.Height * 54 / 1080);
            Point point7 = new Point(this.Width * 266 / 288, this.Height * 54 / 1080);
            Point point8 = new Point(this.Width * 269 / 288, this.Height * 68 / 1080);
            Point point9 = new Point(this.Width * 269 / 288, this.Height * 1032 / 1080);
            Point point10 = new Point(this.Width * 266 / 288, this.Height * 1045 / 1080);
            Point point11 = new Point(this.Width * 3 / 288, this.Height * 1045 / 1080);
            Point point12 = new Point(0, this.Height * 1032 / 1080);
            Point[] polygon = new Point[]
            {
                point,
                point2,
                point3,
                point4,
                point5,
                point6,
                point7,
                point8,
                point9,
                point10,
                point11,
                point12
            };
            Pen pen = new Pen(this._skinColor["NavigationBar_lineColor"], 1f);
            graphics.DrawPolygon(pen, polygon);
            // In a PathGradientBrush blend, position 0 is the path boundary and 1 its center. Here
            // the color goes from the surround color at the edge to the full center color within
            // the first 10% of the way in, so only a thin rim differs from the fill.
            Drawing2D.PathGradientBrush pathGradientBrush = new Drawing2D.PathGradientBrush(polygon);
            pathGradientBrush.CenterColor = this._skinColor["NavigationBar_brushCenterColor"];
            pathGradientBrush.SurroundColors = new Color[] { this._skinColor["NavigationBar_brushSurroundColors"] };
            float[] blendPositions = new float[] { 0f, 0.02f, 0.04f, 0.06f, 0.08f, 0.1f, 1f };
            float[] blendFactors = new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f, 1f };
            Drawing2D.Blend blend = new Drawing2D.Blend();
            blend.Factors = blendFactors;
            blend.Positions = blendPositions;
            pathGradientBrush.Blend = blend;
            graphics.FillPolygon(pathGradientBrush, polygon);
            // Reuses point11 and point12 as the bottom corners of the header region at y 140/1080,
            // so this polygon covers the top of the frame down to the title box.
            point11 = new Point(0, this.Height * 140 / 1080);
            point12 = new Point(this.Width * 269 / 288, this.Height * 140 / 1080);
            polygon = new Point[]
            {
                point11,
                point,
                point2,
                point3,
                point4,
                point5,
                point6,
                point7,
                point8,
                point12
            };
            pathGradientBrush = new Drawing2D.PathGradientBrush(polygon);
            pathGradientBrush.CenterColor = this._skinColor["NavigationBar_brushCenterColor2"];
            pathGradientBrush.SurroundColors = new Color[] { this._skinColor["NavigationBar_brushSurroundColors2"] };
            // Centres the gradient on the middle of the header's bottom edge, e.g. (134, 140) at
            // 288x1080, since 269 / 2 = 134.
            pathGradientBrush.CenterPoint = new Point(point12.X / 2, this.Height * 140 / 1080);
            blendPositions = new float[] { 0f, 0.1f, 0.2f, 0.3f, 0.4f, 1f };
            blendFactors = new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f };
            blend = new Drawing2D.Blend();
            blend.Factors = blendFactors;
            blend.Positions = blendPositions;
            pathGradientBrush.Blend = blend;
            graphics.FillPolygon(pathGradientBrush, polygon);
            // Rebuilds the frame points because point11 and point12 were overwritten above, then
            // redraws the outline so the header fill doesn't hide it.
            point = new Point(0, this.Height * 68 / 1080);
            point2 = new Point(this.Width * 3 / 288, this.Height * 54 / 1080);
            point3 = new Point(this.Width * 85 / 288, this.Height * 54 / 1080);
            point4 = new Point(this.Width * 88 / 288, this.Height * 112 / 1080);
            point5 = new Point(this.Width * 180 / 288, this.Height * 112 / 1080);
            point6 = new Point(this.Width * 183 / 288, this.Height * 54 / 1080);
            point7 = new Point(this.Width * 266 / 288, this.Height * 54 / 1080);
            point8 = new Point(this.Width * 269 / 288, this.Height * 68 / 1080);
            point9 = new Point(this.Width * 269 / 288, this.Height * 1032 / 1080);
            point10 = new Point(this.Width * 266 / 288, this.Height * 1045 / 1080);
            point11 = new Point(this.Width * 3 / 288, this.Height * 1045 / 1080);
            point12 = new Point(0, this.Height * 1032 / 1080);
            polygon = new Point[]
            {
                point,
                point2,
                point3,
                point4,
                point5,
                point6,
                point7,
                point8,
                point9,
                point10,
                point11,
                point12
            };
            pen = new Pen(this._skinColor["NavigationBar_lineColor"], 1f);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.DrawPolygon(pen, polygon);
            pen = new Pen(this._skinColor["NavigationBar_lineColor2"], 2f);
            // Title box border, drawn as four 2-pixel lines from y 141 to 209/1080 across x 0 to
            // 268/288.
            graphics.DrawLine(pen, 0, this.Height * 141 / 1080, this.Width * 269 / 288, this.Height * 141 / 1080);
            graphics.DrawLine(pen, this.Width * 268 / 288, this.Height * 141 / 1080, this.Width * 268 / 288, this.Height * 209 / 1080);
            graphics.DrawLine(pen, this.Width * 268 / 288, this.Height * 209 / 1080, 0 / 288, this.Height * 209 / 1080);
            graphics.DrawLine(pen, 0 / 288, this.Height * 209 / 1080, 0 / 288, this.Height * 141 / 1080);
            point = new Point(this.Width * 2 / 288, this.Height * 143 / 1080);
            point2 = new Point(this.Width * 267 / 288, this.Height * 143 / 1080);
            point3 = new Point(this.Width * 267 / 288, this.Height * 207 / 1080);
            point4 = new Point(this.Width * 2 / 288, this.Height * 207 / 1080);
            polygon = new Point[] { point, point2, point3, point4 };
            // Inner title fill, inset about 2 design units from the border. Its blend factors stay
            // 0 up to position 0.8, so most of the box is the surround color and the center color
            // appears only near the middle.
            pathGradientBrush = new Drawing2D.PathGradientBrush(polygon);
            pathGradientBrush.CenterColor = this._skinColor["NavigationBar_brushCenterColor3"];
            pathGradientBrush.SurroundColors = new Color[] { this._skinColor["NavigationBar_brushSurroundColors3"] };
            pathGradientBrush.CenterPoint = new Point((point3.X + point.X) / 2, (point3.Y + point.Y) / 2);
            blendPositions = new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f };
            blendFactors = new float[] { 0f, 0f, 0f, 0f, 0f, 1f };
            blend = new Drawing2D.Blend();
            blend.Factors = blendFactors;
            blend.Positions = blendPositions;
            pathGradientBrush.Blend = blend;
            graphics.FillPolygon(pathGradientBrush, polygon);
            string corporateName = this._CorporateName;
            Font font = new Font("微软雅黑", 100f, FontStyle.Bold);
            SizeF sizeF = graphics.MeasureString(corporateName, font);
            // Picks the title font: starts at 100 points and steps down one point per pass,
            // stopping at the first size whose measured text fits inside the inner box from point
            // to point3. The sizeF from the last measurement is then used to centre the text.
            for (int i = 0; i < 100; i++)
            {
                sizeF = graphics.MeasureString(corporateName, font);
                if (sizeF.Width <= point3.X - point.X && sizeF.Height <= point3.Y - point.Y)
                {
                    break;
                }
                font = new Font("微软雅黑", 100 - i, FontStyle.Bold);
            }
            // Centres the title: left = point.X + (box width - text width) / 2, and the top is
            // computed the same way from the heights.
            graphics.DrawString(corporateName, font, new SolidBrush(this._skinColor["NavigationBar_buttonForeColor"]), (point3.X - point.X - sizeF.Width) / 2f + point.X, (point3.Y - point.Y - sizeF.Height) / 2f + point.Y);
            // At most 13 rows are drawn. With rows spaced 60 design units apart from y 229, row 12
            // ends at 986/1080, above the frame bottom at 1032.
            int rowCount = this._DisplayOptions.Length;
            if (this._DisplayOptions.Length > 13)
            {
                rowCount = 13;
            }
            // Finds one font shared by all buttons: the largest size from 100 downward at which
            // every caption fits within 75% of the plate's middle, 186/288 of the width by 37/1080
            // of the height. At 288x1080 that is 139.5 by 27.75 pixels, with the integer part
            // taken before scaling by 0.75. If no size fits, the 1-point font from the last pass
            // remains.
            for (int j = 0; j < 100; j++)
            {
                bool allFit = true;
                font = new Font("微软雅黑", 100 - j, FontStyle.Bold);
                for (int k = 0; k < this._DisplayOptionsName.Length; k++)
                {
                    sizeF = graphics.MeasureString(this._DisplayOptionsName[k], font);
                    if ((double)sizeF.Width > this.Width * 186 / 288 * 0.75 || (double)sizeF.Height > this.Height * 37 / 1080 * 0.75)
                    {
                        allFit = false;
                        break;
                    }
                }
                if (allFit)
                {
                    break;
                }
            }
            for (int k = 0; k < rowCount; k++)
            {
                // Row k plate is an octagon with cut corners, from y 229+60k to 266+60k and x 33
                // to 235/288; row 0 at 288x1080 spans x 33..235 and y 229..266.
                point = new Point(this.Width * 33 / 288, this.Height * (233 + 60 * k) / 1080);
                point2 = new Point(this.Width * 42 / 288, this.Height * (229 + 60 * k) / 1080);
                point3 = new Point(this.Width * 228 / 288, this.Height * (229 + 60 * k) / 1080);
                point4 = new Point(this.Width * 235 / 288, this.Height * (233 + 60 * k) / 1080);
                point5 = new Point(this.Width * 235 / 288, this.Height * (262 + 60 * k) / 1080);
                point6 = new Point(this.Width * 228 / 288, this.Height * (266 + 60 * k) / 1080);
                point7 = new Point(this.Width * 42 / 288, this.Height * (266 + 60 * k) / 1080);
                point8 = new Point(this.Width * 33 / 288, this.Height * (262 + 60 * k) / 1080);
                polygon = new Point[]
                {
                    point,
                    point2,
                    point3,
                    point4,
                    point5,
                    point6,
                    point7,
                    point8
                };
                pathGradientBrush = new Drawing2D.PathGradientBrush(polygon);
                pathGradientBrush.CenterColor = this._skinColor["NavigationBar_brushCenterColor4"];
                pathGradientBrush.SurroundColors = new Color[] { this._skinColor["NavigationBar_brushSurroundColors4"] };
                pathGradientBrush.CenterPoint = new Point((point4.X + point.X) / 2, (point7.Y + point2.Y) / 2);
                blendPositions = new float[] { 0f, 0.2f, 0.3f, 0.4f, 0.5f, 1f };
                blendFactors = new float[] { 0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f };
                blend = new Drawing2D.Blend();
                blend.Factors = blendFactors;
                blend.Positions = blendPositions;
                pathGradientBrush.Blend = blend;
                graphics.FillPolygon(pathGradientBrush, polygon);
                // The outline is drawn twice: a 2-pixel pass over all eight edges, then a 1-pixel
                // pass over the four short diagonal corner edges.
                pen = new Pen(this._skinColor["NavigationBar_lineColor3"], 2f);
                graphics.DrawLine(pen, point, point2);
                graphics.DrawLine(pen, point2, point3);
                graphics.DrawLine(pen, point3, point4);
                graphics.DrawLine(pen, point4, point5);
                graphics.DrawLine(pen, point5, point6);
                graphics.DrawLine(pen, point6, point7);
                graphics.DrawLine(pen, point7, point8);
                graphics.DrawLine(pen, point8, point);
                pen = new Pen(this._skinColor["NavigationBar_lineColor3"], 1f);
                graphics.DrawLine(pen, point, point2);
                graphics.DrawLine(pen, point3, point4);
                graphics.DrawLine(pen, point5, point6);
                graphics.DrawLine(pen, point7, point8);
                // The button covers only the straight-edged middle of the plate, from point2 to
                // point6 (186 by 37 design units). It is flat and transparent so the painted plate
                // shows through, and Btn_MouseEnter builds its highlight from this Location.
                Button button = new Button
                {
                    Name = "Btn_" + this._DisplayOptions[k],
                    Text = this._DisplayOptionsName[k],
                    Font = font,
                    ForeColor = this._skinColor["NavigationBar_buttonForeColor"],
                    Location = point2,
                    Size = new Size(point6.X - point2.X, point6.Y - point2.Y),
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.Transparent
                };
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                button.MouseEnter += this.Btn_MouseEnter;
                button.MouseLeave += this.Btn_MouseLeave;
                button.Click += this.Btn_Click;
                this.pictureBox1.Controls.Add(button);
            }
            // Side tab at x 271..286/288 around the vertical middle (y 473..551/1080): a filled
            // quad plus a three-segment outline. This strip stays in view when the panel is
            // collapsed.
            point = new Point(this.Width * 271 / 288, this.Height * 481 / 1080);
            point2 = new Point(this.Width * 281 / 288, this.Height * 494 / 1080);
            point3 = new Point(this.Width * 281 / 288, this.Height * 530 / 1080);
            point4 = new Point(this.Width * 271 / 288, this.Height * 543 / 1080);
            polygon = new Point[]
            {
                point,
                point2,
                point3,
                point4
            };
            graphics.FillPolygon(new SolidBrush(this._skinColor["NavigationBar_lineColor"]), polygon);
            point = new Point(this.Width * 271 / 288, this.Height * 473 / 1080);
            point2 = new Point(this.Width * 286 / 288, this.Height * 493 / 1080);
            point3 = new Point(this.Width * 286 / 288, this.Height * 532 / 1080);
            point4 = new Point(this.Width * 271 / 288, this.Height * 551 / 1080);
            pen = new Pen(this._skinColor["NavigationBar_lineColor"], 1f);
            graphics.DrawLine(pen, point, point2);
            graphics.DrawLine(pen, point2, point3);
            graphics.DrawLine(pen, point3, point4);
            // Btn_Show covers the outline's box, 15 by 78 design units; its Name is what Btn_Click
            // checks to toggle the panel.
            this.Btn_Show = new Button
            {
                Name = "Btn_Show",
                Location = point,
                Size = new Size(point3.X - point.X, point4.Y - point.Y),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.Transparent,
                BackColor = Color.Transparent
            };
            this.Btn_Show.FlatAppearance.BorderSize = 0;
            this.Btn_Show.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.Btn_Show.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Btn_Show.Parent = this.pictureBox1;
            this.Btn_Show.Click += this.Btn_Click;
            this.pictureBox1.Controls.Add(this.Btn_Show);
            // The image is passed through a file: the bitmap is copied and saved as Shading.bmp in
            // the application base folder, and pictureBox1 loads it by path. A failure to save is
            // swallowed, leaving ImageLocation pointing at whatever file exists there.
            string imagePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Shading.bmp";
            try
            {
                using (Bitmap bitmap2 = new Bitmap(bitmap))
                {
                    bitmap2.Save(imagePath);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
            // pictureBox1 is sized to the whole control, so shifting it left by 266/288 of the
            // width hides the frame while its right strip stays visible.
            this.pictureBox1.Size = base.Size;
            this.pictureBox1.ImageLocation = imagePath;
            this.pictureBox1.SendToBack();
        }

        private void Btn_MouseEnter(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Rebuilds the plate octagon around the hovered button: point2 is the button's
            // top-left, and the cut corners extend 9/288 to the left and 7/288 to the right of the
            // 186-wide middle, matching the plate drawn in DrawShading.
            Point point = new Point(button.Location.X - this.Width * 9 / 288, button.Location.Y + this.Height * 4 / 1080);
            Point point2 = new Point(button.Location.X, button.Location.Y);
            Point point3 = new Point(button.Location.X + this.Width * 186 / 288, button.Location.Y);
            Point point4 = new Point(button.Location.X + this.Width * 193 / 288, button.Location.Y + this.Height * 4 / 1080);
            Point point5 = new Point(button.Location.X + this.Width * 193 / 288, button.Location.Y + this.Height * 33 / 1080);
            Point point6 = new Point(button.Location.X + this.Width * 186 / 288, button.Location.Y + this.Height * 37 / 1080);
            Point point7 = new Point(button.Location.X, button.Location.Y + this.Height * 37 / 1080);
            Point point8 = new Point(button.Location.X - this.Width * 9 / 288, button.Location.Y + this.Height * 33 / 1080);
            PictureBox pictureBox = new PictureBox();
            base.Controls.Add(pictureBox);
            pictureBox.Name = button.Name + "_Pic";
            // The overlay box starts 5 pixels above and to the left of the octagon and is 10
            // pixels larger, so each line below is placed by subtracting pictureBox.Location from
            // the octagon points.
            pictureBox.Location = new Point(button.Location.X - this.Width * 9 / 288 - 5, button.Location.Y - 5);
            pictureBox.Size = new Size(point4.X - point.X + 10, point7.Y - point2.Y + 10);
            pictureBox.BackColor = Color.Transparent;
            // Setting Parent moves the box from the control's own collection into
            // pictureBox1.Controls, which is where Btn_MouseLeave looks for it by the name
            // button.Name + "_Pic".
            pictureBox.Parent = this.pictureBox1;
            Bitmap bitmap = new Bitmap(pictureBox.Size.Width + 10, pictureBox.Size.Height + 10);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            Pen pen = new Pen(this._skinColor["NavigationBar_lineColor4"], 2f);
            graphics.DrawLine(pen, point.X - pictureBox.Location.X, point.Y - pictureBox.Location.Y - 1, point2.X - pictureBox.Location.X, point2.Y - pictureBox.Location.Y - 1);
            graphics.DrawLine(pen, point2.X - pictureBox.Location.X, point2.Y - pictureBox.Location.Y - 1, point3.X - pictureBox.Location.X, point3.Y - pictureBox.Location.Y - 1);
            graphics.DrawLine(pen, point3.X - pictureBox.Location.X, point3.Y - pictureBox.Location.Y - 1, point4.X - pictureBox.Location.X, point4.Y - pictureBox.Location.Y - 1);
            graphics.DrawLine(pen, point4.X - pictureBox.Location.X, point4.Y - pictureBox.Location.Y - 1, point5.X - pictureBox.Location.X, point5.Y - pictureBox.Location.Y - 1);
            graphics.DrawLine(pen, point5.X - pictureBox.Location.X, point5.Y - pictureBox.Location.Y - 1, point6.X - pictureBox.Location.X, point6.Y - pictureBox.Location.Y);
            graphics.DrawLine(pen, point6.X - pictureBox.Location.X, point6.Y - pictureBox.Location.Y + 1, point7.X - pictureBox.Location.X, point7.Y - pictureBox.Location.Y + 1);
            graphics.DrawLine(pen, point7.X - pictureBox.Location.X, point7.Y - pictureBox.Location.Y, point8.X - pictureBox.Location.X, point8.Y - pictureBox.Location.Y - 1);
            graphics.DrawLine(pen, point8.X - pictureBox.Location.X, point8.Y - pictureBox.Location.Y - 1, point.X - pictureBox.Location.X, point.Y - pictureBox.Location.Y - 1);
            pictureBox.Size = new Size(point4.X - point.X + 11, point7.Y - point2.Y + 11);
            // Uses the same save-then-load route as the background, with SelectBorder.bmp; each
            // hover rewrites that file.
            string imagePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "SelectBorder.bmp";
            try
            {
                using (Bitmap bitmap2 = new Bitmap(bitmap))
                {
                    bitmap2.Save(imagePath);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
            pictureBox.ImageLocation = imagePath;
            // The border image is placed above the background and the button above it again, so
            // the button stays on top for mouse input.
            pictureBox.BringToFront();
            button.BringToFront();
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Removes the first child of pictureBox1 whose name matches the hover box and disposes
            // it; the loop breaks right after because the collection has changed.
            foreach (Control control in this.pictureBox1.Controls)
            {
                if (control.Name == button.Name + "_Pic")
                {
                    this.pictureBox1.Controls.Remove(control);
                    control.Dispose();
                    break;
                }
            }
        }

        public void BtnShow()
        {
            // Toggles by position, not by the flag: X >= 0 counts as expanded and collapses to
            // -Width * 266 / 288 (e.g. -266 at width 288), and any other position expands to 0.
            // The flag is then set to match.
            if (this.pictureBox1.Location.X >= 0)
            {
                this.pictureBox1.Location = new Point(0 - this.Width * 266 / 288, 0);
                this._LeftMenuDispaly = false;
                return;
            }
            this.pictureBox1.Location = new Point(0, 0);
            this._LeftMenuDispaly = true;
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            // For Btn_Show the panel is toggled first; then the event fires for every button,
            // Btn_Show included, with the clicked Button as sender and a new empty EventArgs.
            if (((Button)sender).Name == "Btn_Show")
            {
                this.BtnShow();
            }
            if (this.Btn_OptionClick != null)
            {
                this.Btn_OptionClick(sender, new EventArgs());
            }
        }

        public void Indentation()
        {
            // Collapses unconditionally, whatever the current position.
            this.pictureBox1.Location = new Point(0 - this.Width * 266 / 288, 0);
            this._LeftMenuDispaly = false;
        }

        /// <summary>
        /// Disposed in Dispose; nothing shown adds to it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Recreated on each DrawShading and public so callers can reach the tab button.
        /// </summary>
        public Button Btn_Show;

        /// <summary>
        /// Raised by Btn_Click for any option button or Btn_Show.
        /// </summary>
        public event NavigationBar.BtnClickHandle Btn_OptionClick;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, and base.Dispose runs in both
            // cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pictureBox1 at 171x800 and the control at 200x800 with the background
        /// color. Load replaces both sizes; this method also hooks NavigationBar_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(171, 800);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // NavigationBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Controls.Add(this.pictureBox1);
            this.Name = "NavigationBar";
            this.Size = new System.Drawing.Size(200, 800);
            this.Load += new System.EventHandler(this.NavigationBar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds the painted background and is the parent of all buttons and hover boxes; moving it
        /// is how the panel collapses and expands.
        /// </summary>
        private PictureBox pictureBox1;
    }
}
