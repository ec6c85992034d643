/*
 * Draws a header bar designed at 1632 by 142, scaled to the control's size, into a bitmap. It
 * saves that bitmap as MenuStripShading.bmp in the application base directory and shows it
 * stretched in pictureBox1, adding a logo and up to six menu buttons as that picture box's
 * children. Load and the SoftSize setter size the control from SoftSize and LeftMenuDispaly, then
 * call DrawShading to rebuild everything. LeftMenuDispaly instead rescales the existing children
 * through SizeChange. A click stores the button's Name in BtnClick before raising Btn_OptionClick,
 * and every redraw reads its colors from _skinColor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.AccessControl;
using System.Drawing.Text;

namespace MenuStrip
{
	public partial class MenuStrip : UserControl
	{
		/// <summary>
		/// Signature of Btn_OptionClick; the sender passed is the clicked Button.
		/// </summary>
		public delegate void BtnClickHandle(object sender, EventArgs e);
		private string _CorporateName = "科达智能称重管理软件";//logo右侧名称
		private string _CorporateLogoPath = @"..\..\ICO\Logo.png";
		/// <summary>
		/// Reference resolution the control size is derived from. Width is multiplied by 1632/1920,
		/// or 1898/1920 with the left menu hidden, and height by 142/1080, with integer truncation;
		/// for 1366x768 with the menu shown that gives 1161x100.
		/// </summary>
		private Size _SoftSize = new Size(1920, 1080);//当前软件分辨率比例
		/// <summary>
		/// Name of the last clicked button, for example "Btn_OrderManagement", set in Btn_Click
		/// before the event fires.
		/// </summary>
		private string _BtnClick = "";
		/// <summary>
		/// Keys matched by the switch in DrawShading. Position i picks the slot (0–2 left of the
		/// centre panel, 3–5 right of it), only the first six entries are used, and an unknown key
		/// leaves its slot empty.
		/// </summary>
		private string[] _DisplayOptions = new string[] { "SystemOperation", "SystemMaintenance", "DataMaintenance", "OrderManagement", "BookingManagement", "AdditionalTools" };
		/// <summary>
		/// Button captions, paired by index with _DisplayOptions. Every entry is measured during
		/// the font search, and it needs at least as many entries as the options shown.
		/// </summary>
		private string[] _DisplayOptionsName = new string[] { "系统操作", "系统维护", "数据维护", "订单管理", "预约管理", "附加工具" };
		/// <summary>
		/// Selects the 1632 or 1898 width ratio in Load, SoftSize and LeftMenuDispaly.
		/// </summary>
		private bool _LeftMenuDispaly = true;
		/// <summary>
		/// Lower bound for the button font search: sizes at or below it are never tried, so with 9
		/// the smallest candidate is 10.
		/// </summary>
		public int _MinFontSize = 9;
		/// <summary>
		/// DrawShading and Load index these keys directly, so each must stay present; the SkinColor
		/// setter only adds or overwrites entries.
		/// </summary>
		private readonly Dictionary<string, Color> _skinColor = new Dictionary<string, Color>{
			{ "MenuStrip_backgroundColor", Color.FromArgb(255, 0, 9, 40) },
			{ "MenuStrip_lineColor", Color.FromArgb(255, 29, 64, 154) },
			{ "MenuStrip_lineColor2", Color.FromArgb(255, 3, 139, 255) },
			{ "MenuStrip_lineColor3", Color.FromArgb(255, 19, 108, 209) },
			{ "MenuStrip_lineColor4", Color.FromArgb(255, 29, 64, 154) },
			{ "MenuStrip_lineColor5", Color.FromArgb(255, 3, 139, 255) },
			{ "MenuStrip_brushCenterColor", Color.FromArgb(255, 11, 26, 72) },
			{ "MenuStrip_brushSurroundColors", Color.FromArgb(255, 0, 9, 40) },
			{ "MenuStrip_FillPolygon", Color.FromArgb(255, 10, 25, 70) },
			{ "MenuStrip_FillPolygon2", Color.FromArgb(255, 26, 49, 114) },
			{ "MenuStrip_buttonForeColor", Color.FromArgb(255, 19, 219, 223) },
		};
		[Description("公司名称")]
		[Category("自定义")]
		public string CorporateName
		{
			set { _CorporateName = value; }
			get { return _CorporateName; }
		}
		[Description("Logo地址")]
		[Category("自定义")]
		public string CorporateLogoPath
		{
			set { _CorporateLogoPath = value; }
			get { return _CorporateLogoPath; }
		}
		[Description("当前软件分辨率")]
		[Category("自定义")]
		public Size SoftSize
		{
			set
			{
				_SoftSize = value;
				// Removes the previous logo and buttons; DrawShading adds fresh ones, so without
				// this they would pile up on every resize.
				pictureBox1.Controls.Clear();
				if (_LeftMenuDispaly)
				{
					this.Size = new Size(_SoftSize.Width * 1632 / 1920, _SoftSize.Height * 142 / 1080);
				}
				else
				{
					this.Size = new Size(_SoftSize.Width * 1898 / 1920, _SoftSize.Height * 142 / 1080);
				}
				// pictureBox1 covers the whole control, so the stretched image fills it and the
				// logo and buttons use the control's coordinates.
				pictureBox1.Size = this.Size;
				pictureBox1.Location = new Point(0, 0);
				pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
				DrawShading();
			}
			get { return _SoftSize; }
		}
		[Description("按钮单击事件获得按钮名称")]
		[Category("自定义")]
		public string BtnClick
		{
			// Assigning here only changes the stored name; no event is raised.
			set { _BtnClick = value; }
			get { return _BtnClick; }
		}
		[Description("菜单栏名称")]
		[Category("自定义")]
		public string[] DisplayOptions
		{
			set { _DisplayOptions = value; }
			get { return _DisplayOptions; }
		}
		[Description("菜单栏名称")]
		[Category("自定义")]
		public string[] DisplayOptionsName
		{
			set { _DisplayOptionsName = value; }
			get { return _DisplayOptionsName; }
		}
		[Description("左侧菜单栏是否显示")]
		[Category("自定义")]
		public bool LeftMenuDispaly
		{
			set
			{
				if (value)
				{
					// Rescales the current children by target size over current size instead of
					// redrawing. Going from 1632 to 1898 wide at 1920x1080 gives WidthScale ≈
					// 1.163 and HeightScale 1. The header bitmap is not regenerated; pictureBox1
					// stretches the existing one.
					float WidthScale = (float)(_SoftSize.Width * 1632 / 1920) / this.Width;
					float HeightScale = (float)(_SoftSize.Height * 142 / 1080) / this.Height;
					SizeChange(WidthScale, HeightScale);
					this.Size = new Size(_SoftSize.Width * 1632 / 1920, _SoftSize.Height * 142 / 1080);
				}
				else
				{
					float WidthScale = (float)(_SoftSize.Width * 1898 / 1920) / this.Width;
					float HeightScale = (float)(_SoftSize.Height * 142 / 1080) / this.Height;
					SizeChange(WidthScale, HeightScale);
					this.Size = new Size(_SoftSize.Width * 1898 / 1920, _SoftSize.Height * 142 / 1080);
				}
				// Stored only after the resize, so later Load or SoftSize redraws use the new
				// width ratio.
				_LeftMenuDispaly = value;
			}
			get { return _LeftMenuDispaly; }
		}
		[Description("字体最小值")]
		[Category("自定义")]
		public int MinFontSize
		{
			set { _MinFontSize = value; }
			get { return _MinFontSize; }
		}
		public event BtnClickHandle Btn_OptionClick;
		public Dictionary<string, Color> SkinColor
		{
			set
			{
				// Merges rather than replaces: null or empty input is ignored, and each given key
				// overwrites or adds one entry, so a caller can override a single color. New
				// colors appear at the next Load or SoftSize redraw.
				if (value?.Count > 0)
				{
					foreach (var s in value)
					{
						if (s.Key != null)
						{
							_skinColor[s.Key] = s.Value;
						}
					}
				}
			}
			// Returns the live table, so edits made through it also affect later redraws.
			get { return _skinColor; }
		}

		public MenuStrip()
		{
			InitializeComponent();
		}

		public MenuStrip(Dictionary<string, Color> skinColor) : this()
		{
			// Runs after InitializeComponent through this() and before Load, so the merged colors
			// are in place for the first draw.
			SkinColor = skinColor;
		}

		/// <summary>
		/// Wired to Load in InitializeComponent. Applies the background color, then performs the
		/// same resize-and-redraw sequence as the SoftSize setter.
		/// </summary>
		private void MenuStrip_Load(object sender, EventArgs e)
		{
			this.BackColor = _skinColor["MenuStrip_backgroundColor"];
			pictureBox1.BackColor = _skinColor["MenuStrip_backgroundColor"];
			pictureBox1.Controls.Clear();
			if (_LeftMenuDispaly)
			{
				this.Size = new Size(_SoftSize.Width * 1632 / 1920, _SoftSize.Height * 142 / 1080);
			}
			else
			{
				this.Size = new Size(_SoftSize.Width * 1898 / 1920, _SoftSize.Height * 142 / 1080);
			}
			pictureBox1.Size = this.Size;
			pictureBox1.Location = new Point(0, 0);
			pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			DrawShading();
		}

		/// <summary>
		/// Builds the complete header in a Width x Height bitmap. Every coordinate is a reference
		/// value times Width/1632 or Height/142, using integer division. It then adds the logo and
		/// buttons to pictureBox1 and shows the bitmap through a saved file. It reads Width and
		/// Height, so the control must be resized before calling it.
		/// </summary>
		private void DrawShading()
		{
			var image = new Bitmap(Width, Height);
			var graph = Graphics.FromImage(image);
			graph.SmoothingMode = SmoothingMode.AntiAlias;
			graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graph.CompositingQuality = CompositingQuality.HighQuality;
			//获取工作区高宽
			Point pointScreen1 = new Point(Width * 484 / 1632, Height * 94 / 142);
			Point pointScreen2 = new Point(Width * 537 / 1632, Height * 55 / 142);
			Point pointScreen3 = new Point(Width * 1067 / 1632, Height * 55 / 142);
			Point pointScreen4 = new Point(Width * 1118 / 1632, Height * 94 / 142);
			Point pointScreen5 = new Point(Width * 1067 / 1632, Height * 133 / 142);
			Point pointScreen6 = new Point(Width * 537 / 1632, Height * 133 / 142);
			//获得绘画节点
			Point p1 = pointScreen1;
			Point p2 = pointScreen2;
			Point p3 = pointScreen3;
			Point p4 = pointScreen4;
			Point p5 = pointScreen5;
			Point p6 = pointScreen6;
			//绘制背景图，轮廓图，渐变图
			Point[] curvePoints = { p1, p2, p3, p4, p5, p6 };
			//轮廓图
			Pen borderPen = new Pen(_skinColor["MenuStrip_lineColor"], 2f);
			// Outlines the central hexagon, whose reference vertices are (484,94), (537,55),
			// (1067,55), (1118,94), (1067,133) and (537,133).
			graph.DrawPolygon(borderPen, curvePoints);
			//渐变图
			PathGradientBrush pathBrush = new PathGradientBrush(curvePoints)
			{
				CenterColor = _skinColor["MenuStrip_brushCenterColor"],//中心颜色
				SurroundColors = new Color[] { _skinColor["MenuStrip_brushSurroundColors"] },
				CenterPoint = new PointF((p1.X + p4.X) / 2, (p2.Y + p6.Y) / 2),
			};
			// For a path gradient, position 0 is the outline and 1 is the centre point. The
			// factors move from the surround color to the centre color over the outer 10% of that
			// distance and stay at the centre color inward, leaving a thin glow along the edge.
			float[] positions = { 0f, 0.02f, 0.04f, 0.06f, 0.08f, 0.1f, 1f };
			float[] factors = { 0, 0.2f, 0.4f, 0.6f, 0.8f, 1, 1f };
			var blend = new Blend {
				Factors = factors,
				Positions = positions
			};
			// The brush centre is the hexagon midpoint, (801, 94) at reference size.
			pathBrush.Blend = blend;
			graph.FillPolygon(pathBrush, curvePoints);
			//填充梯形
			p1 = new Point(Width * 3 / 1632, Height * 93 / 142);
			// Accent trapezoids, each filled with MenuStrip_FillPolygon and outlined with the
			// 1.8-pixel lineColor2 pen. Three sit at the far left, one beside each side point of
			// the hexagon, and three at the far right.
			p2 = new Point(Width * 22 / 1632, Height * 77 / 142);
			p3 = new Point(Width * 77 / 1632, Height * 77 / 142);
			p4 = new Point(Width * 98 / 1632, Height * 93 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			borderPen = new Pen(_skinColor["MenuStrip_lineColor2"], 1.8f);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 106 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 84 / 1632, Height * 77 / 142);
			p3 = new Point(Width * 105 / 1632, Height * 77 / 142);
			p4 = new Point(Width * 126 / 1632, Height * 93 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 134 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 112 / 1632, Height * 77 / 142);
			p3 = new Point(Width * 118 / 1632, Height * 77 / 142);
			p4 = new Point(Width * 140 / 1632, Height * 93 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 419 / 1632, Height * 101 / 142);
			p2 = new Point(Width * 413 / 1632, Height * 97 / 142);
			// 61/204 and 123/408 equal 488/1632 and 492/1632, so this trapezoid spans reference x
			// 413 to 492.
			p3 = new Point(Width * 61 / 204, Height * 97 / 142);
			p4 = new Point(Width * 123 / 408, Height * 101 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			// 139/204 and 559/816 equal 1112/1632 and 1118/1632.
			p1 = new Point(Width * 139 / 204, Height * 101 / 142);
			p2 = new Point(Width * 559 / 816, Height * 97 / 142);
			p3 = new Point(Width * 1190 / 1632, Height * 97 / 142);
			p4 = new Point(Width * 1184 / 1632, Height * 101 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 1463 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 1484 / 1632, Height * 77 / 142);
			p3 = new Point(Width * 1490 / 1632, Height * 77 / 142);
			p4 = new Point(Width * 1469 / 1632, Height * 93 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 1477 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 1499 / 1632, Height * 77 / 142);
			p3 = new Point(Width * 1519 / 1632, Height * 77 / 142);
			p4 = new Point(Width * 1497 / 1632, Height * 93 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 1506 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 1528 / 1632, Height * 77 / 142);
			p3 = new Point(Width * 1579 / 1632, Height * 77 / 142);
			p4 = new Point(Width * 1600 / 1632, Height * 93 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			// Three smaller trapezoids along the hexagon's bottom edge, between y 124 and 133, use
			// MenuStrip_FillPolygon2 and the lineColor3 pen.
			p1 = new Point(Width * 537 / 1632, Height * 133 / 142);
			p2 = new Point(Width * 525 / 1632, Height * 124 / 142);
			p3 = new Point(Width * 571 / 1632, Height * 124 / 142);
			p4 = new Point(Width * 583 / 1632, Height * 133 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			borderPen = new Pen(_skinColor["MenuStrip_lineColor3"], 1.8f);
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon2"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 584 / 1632, Height * 133 / 142);
			p2 = new Point(Width * 576 / 1632, Height * 128 / 142);
			p3 = new Point(Width * 1026 / 1632, Height * 128 / 142);
			p4 = new Point(Width * 1021 / 1632, Height * 133 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon2"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 1021 / 1632, Height * 133 / 142);
			p2 = new Point(Width * 1031 / 1632, Height * 124 / 142);
			p3 = new Point(Width * 1076 / 1632, Height * 124 / 142);
			p4 = new Point(Width * 1064 / 1632, Height * 133 / 142);
			curvePoints = new[] { p1, p2, p3, p4 };
			graph.FillPolygon(new SolidBrush(_skinColor["MenuStrip_FillPolygon2"]), curvePoints);
			graph.DrawPolygon(borderPen, curvePoints);
			p1 = new Point(Width * 3 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 485 / 1632, Height * 93 / 142);
			// Double rails at reference y 93 and 95 join the outer trapezoid groups to the
			// hexagon's side points at x 485 and 1118.
			borderPen = new Pen(_skinColor["MenuStrip_lineColor4"], 2f);
			graph.DrawLine(borderPen, p1, p2);
			p1 = new Point(Width * 3 / 1632, Height * 95 / 142);
			p2 = new Point(Width * 485 / 1632, Height * 95 / 142);
			graph.DrawLine(borderPen, p1, p2);
			p1 = new Point(Width * 1118 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 1602 / 1632, Height * 93 / 142);
			graph.DrawLine(borderPen, p1, p2);
			p1 = new Point(Width * 1118 / 1632, Height * 95 / 142);
			p2 = new Point(Width * 1602 / 1632, Height * 95 / 142);
			graph.DrawLine(borderPen, p1, p2);
			// Short lineColor5 segments are drawn over the outer ends of the upper rail; they come
			// last so they stay on top.
			borderPen = new Pen(_skinColor["MenuStrip_lineColor5"], 2f);
			p1 = new Point(Width * 3 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 23 / 1632, Height * 93 / 142);
			graph.DrawLine(borderPen, p1, p2);
			p1 = new Point(Width * 1601 / 1632, Height * 93 / 142);
			p2 = new Point(Width * 1583 / 1632, Height * 93 / 142);
			graph.DrawLine(borderPen, p1, p2);
			//绘制LOGO
			var pictureBox = new PictureBox
			{
				Name = "Pic_Logo",
				Size = new Size(Width * 53 / 1632, Height * 41 / 142),
				ImageLocation = _CorporateLogoPath,
				SizeMode = PictureBoxSizeMode.StretchImage,
				BackColor = Color.Transparent,
			};
			// Logo sized 53x41 reference units. Its Location is set only after the title font is
			// chosen, because the logo is centred together with the text.
			pictureBox1.Controls.Add(pictureBox);
			//根据当前高度返回一个高度合适的字体，并绘制名称
			string title = _CorporateName;
			// The loop below replaces this font with the other family at sizes 100 down to 1. It
			// stops at the first size whose height fits the logo height and whose width plus the
			// logo width is under the 530-unit top edge of the hexagon. If none fits, it ends on
			// size 1.
			Font font = new Font("微软雅黑", 100, FontStyle.Bold);
			SizeF size = graph.MeasureString(title, font);
			for (int i = 0; i < 100; i++)
			{
				font = new Font("黑体", 100 - i, FontStyle.Bold);
				size = graph.MeasureString(title, font);
				if (size.Height <= Height * 41 / 142 && size.Width + pictureBox.Width < Width * 530 / 1632)
				{
					break;
				}
			}
			// Centres logo plus title within reference x 537–1067 and puts the logo top at y 75.
			// The text starts at the logo's right edge, vertically centred on it, so this must run
			// before DrawString.
			pictureBox.Location = new Point((int)((Width * 530 / 1632 - size.Width - pictureBox.Width) / 2f + Width * 537 / 1632), Height * 75 / 142);
			graph.DrawString(title, font, new SolidBrush(_skinColor["MenuStrip_buttonForeColor"]), pictureBox.Right, pictureBox.Top + (pictureBox.Height - size.Height) / 2f);
			//绘制按钮
			int cnt = _DisplayOptions.Length;
			// Only six button slots exist; extra options are ignored.
			if (_DisplayOptions.Length > 6) { cnt = 6; }
			//求最大宽高
			Size sizeBtn = new Size(Width * 100 / 1632, Height * 37 / 142);
			// Set when a caption exceeds the 100x37 reference box but is no taller than half of
			// it; buttons then get that fixed box instead of AutoSize. It is never cleared between
			// sizes, so once set it stays set.
			bool Beyond = false;
			for (int i = 0; i < 100; i++)
			{
				// Reaching MinFontSize ends the search, and font keeps the last size tried even
				// though it failed. If MinFontSize is 100 or more, no size is tried and the title
				// font is reused.
				if (100 - i <= MinFontSize)
				{
					break;
				}
				bool enough = true;
				font = new Font("微软雅黑", 100 - i, FontStyle.Bold);
				for (int j = 0; j < _DisplayOptionsName.Length; j++)
				{
					size = graph.MeasureString(_DisplayOptionsName[j], font);
					// A caption outside the box fails this size only when its height exceeds half
					// the box height; otherwise the size still counts as fitting.
					if (size.Width > sizeBtn.Width || size.Height > sizeBtn.Height)
					{
						if (size.Height > sizeBtn.Height / 2)
						{
							enough = false;
							break;
						}
						else
						{
							Beyond = true;
						}
					}
				}
				// Keeps the first size, stepping down one point at a time, at which every caption
				// passes.
				if (enough)
				{
					break;
				}
			}
			for (int i = 0; i < cnt; i++)
			{
				Point pointBtn;
				// Slots are 114 reference units apart. Indices 0–2 centre at x 196, 310 and 424,
				// left of the hexagon; indices 3–5 centre at 1175, 1289 and 1403, right of it.
				// Every button's bottom edge sits on y 80.
				if (i > 2)
				{
					pointBtn = new Point(Width * (1118 + 57 * ((i - 3) * 2 + 1)) / 1632, Height * 80 / 142);
				}
				else
				{
					pointBtn = new Point(Width * (139 + 57 * (i * 2 + 1)) / 1632, Height * 80 / 142);
				}
				Button button;
				// Each case assigns the matching designer field and builds an identical button;
				// only the field and Name differ. Unknown keys reach default and leave the slot
				// empty.
				switch (_DisplayOptions[i])
				{
					case "SystemOperation":
						button = Btn_SystemOperation = new Button
						{
							Name = "Btn_SystemOperation",
							Text = _DisplayOptionsName[i],
							Font = font,
							ForeColor = _skinColor["MenuStrip_buttonForeColor"],
							FlatStyle = FlatStyle.Flat,
							BackColor = Color.Transparent,
						};
						// Location is computed from the button's size after this line, centring it
						// horizontally on the slot with its bottom edge at the slot's y.
						if (Beyond) { button.Size = sizeBtn; } else { button.AutoSize = true; }
						button.Location = new Point(pointBtn.X - button.Width / 2, pointBtn.Y - button.Size.Height);
						button.FlatAppearance.BorderSize = 0;
						// Transparent hover and press colors mean feedback comes only from the
						// font change in Btn_MouseEnter and Btn_MouseLeave.
						button.FlatAppearance.MouseOverBackColor = Color.Transparent;
						button.FlatAppearance.MouseDownBackColor = Color.Transparent;
						button.MouseEnter += new EventHandler(Btn_MouseEnter);
						button.MouseLeave += new EventHandler(Btn_MouseLeave);
						button.Click += new EventHandler(Btn_Click);
						pictureBox1.Controls.Add(button);
						break;
					case "SystemMaintenance":
						button = Btn_SystemMaintenance = new Button
						{
							Name = "Btn_SystemMaintenance",
							Text = _DisplayOptionsName[i],
							Font = font,
							ForeColor = _skinColor["MenuStrip_buttonForeColor"],
							FlatStyle = FlatStyle.Flat,
							BackColor = Color.Transparent,
						};
						if (Beyond) { button.Size = sizeBtn; } else { button.AutoSize = true; }
						button.Location = new Point(pointBtn.X - button.Width / 2, pointBtn.Y - button.Size.Height);
						button.FlatAppearance.BorderSize = 0;
						button.FlatAppearance.MouseOverBackColor = Color.Transparent;
						button.FlatAppearance.MouseDownBackColor = Color.Transparent;
						button.MouseEnter += new EventHandler(Btn_MouseEnter);
						button.MouseLeave += new EventHandler(Btn_MouseLeave);
						button.Click += new EventHandler(Btn_Click);
						pictureBox1.Controls.Add(button);
						break;
					case "OrderManagement":
						button = Btn_OrderManagement = new Button
						{
							Name = "Btn_OrderManagement",
							Text = _DisplayOptionsName[i],
							Font = font,
							ForeColor = _skinColor["MenuStrip_buttonForeColor"],
							FlatStyle = FlatStyle.Flat,
							BackColor = Color.Transparent,
						};
						if (Beyond) { button.Size = sizeBtn; } else { button.AutoSize = true; }
						button.Location = new Point(pointBtn.X - button.Width / 2, pointBtn.Y - button.Size.Height);
						button.FlatAppearance.BorderSize = 0;
						button.FlatAppearance.MouseOverBackColor = Color.Transparent;
						button.FlatAppearance.MouseDownBackColor = Color.Transparent;
						button.MouseEnter += new EventHandler(Btn_MouseEnter);
						button.MouseLeave += new EventHandler(Btn_MouseLeave);
						button.Click += new EventHandler(Btn_Click);
						pictureBox1.Controls.Add(button);
						break;
					case "DataMaintenance":
						button = Btn_DataMaintenance = new Button
						{
							Name = "Btn_DataMaintenance",
							Text = _DisplayOptionsName[i],
							Font = font,
							ForeColor = _skinColor["MenuStrip_buttonForeColor"],
							FlatStyle = FlatStyle.Flat,
							BackColor = Color.Transparent,
						};
						if (Beyond) { button.Size = sizeBtn; } else { button.AutoSize = true; }
						button.Location = new Point(pointBtn.X - button.Width / 2, pointBtn.Y - button.Size.Height);
						button.FlatAppearance.BorderSize = 0;
						button.FlatAppearance.MouseOverBackColor = Color.Transparent;
						button.FlatAppearance.MouseDownBackColor = Color.Transparent;
						button.MouseEnter += new EventHandler(Btn_MouseEnter);
						button.MouseLeave += new EventHandler(Btn_MouseLeave);
						button.Click += new EventHandler(Btn_Click);
						pictureBox1.Controls.Add(button);
						break;
					case "BookingManagement":
						button = Btn_BookingManagement = new Button
						{
							Name = "Btn_BookingManagement",
							Text = _DisplayOptionsName[i],
							Font = font,
							ForeColor = _skinColor["MenuStrip_buttonForeColor"],
							FlatStyle = FlatStyle.Flat,
							BackColor = Color.Transparent,
						};
						if (Beyond) { button.Size = sizeBtn; } else { button.AutoSize = true; }
						button.Location = new Point(pointBtn.X - button.Width / 2, pointBtn.Y - button.Size.Height);
						button.FlatAppearance.BorderSize = 0;
						button.FlatAppearance.MouseOverBackColor = Color.Transparent;
						button.FlatAppearance.MouseDownBackColor = Color.Transparent;
						button.MouseEnter += new EventHandler(Btn_MouseEnter);
						button.MouseLeave += new EventHandler(Btn_MouseLeave);
						button.Click += new EventHandler(Btn_Click);
						pictureBox1.Controls.Add(button);
						break;
					case "AdditionalTools":
						button = Btn_AdditionalTools = new Button
						{
							Name = "Btn_AdditionalTools",
							Text = _DisplayOptionsName[i],
							Font = font,
							ForeColor = _skinColor["MenuStrip_buttonForeColor"],
							FlatStyle = FlatStyle.Flat,
							BackColor = Color.Transparent,
						};
						if (Beyond) { button.Size = sizeBtn; } else { button.AutoSize = true; }
						button.Location = new Point(pointBtn.X - button.Width / 2, pointBtn.Y - button.Size.Height);
						button.FlatAppearance.BorderSize = 0;
						button.FlatAppearance.MouseOverBackColor = Color.Transparent;
						button.FlatAppearance.MouseDownBackColor = Color.Transparent;
						button.MouseEnter += new EventHandler(Btn_MouseEnter);
						button.MouseLeave += new EventHandler(Btn_MouseLeave);
						button.Click += new EventHandler(Btn_Click);
						pictureBox1.Controls.Add(button);
						break;
					default:
						break;
				}

			}
			try
			{
				// Copies the drawing into a new bitmap and writes it to MenuStripShading.bmp in
				// the application base directory. Any failure is swallowed, and the working bitmap
				// is disposed either way.
				using (Bitmap BaseImg = new Bitmap(image))
				{
					BaseImg.Save(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "MenuStripShading.bmp");
				}
			}
			catch
			{ }
			finally
			{
				if (image != null)
				{
					image.Dispose();
				}
			}
			// Loads the picture from that file rather than from the bitmap, so if the save failed,
			// any file left by an earlier run is shown instead.
			pictureBox1.ImageLocation = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "MenuStripShading.bmp";
			pictureBox1.SendToBack();
		}

		//鼠标缩放
		private void Btn_MouseEnter(object sender, EventArgs e)
		{
			// Grows the font one point on hover, and Btn_MouseLeave shrinks it by one, so the two
			// handlers must stay paired. Both rebuild the font in the first family, bold.
			Button tsBtn = (Button)sender;
			tsBtn.Font = new Font("微软雅黑", tsBtn.Font.Size + 1, FontStyle.Bold);
		}
		private void Btn_MouseLeave(object sender, EventArgs e)
		{
			Button tsBtn = (Button)sender; tsBtn.Font = new Font("微软雅黑", tsBtn.Font.Size - 1, FontStyle.Bold);
		}
		//点击返回按下的按钮
		private void Btn_Click(object sender, EventArgs e)
		{
			Button Btn = (Button)sender;
			// Stores the Name, such as "Btn_DataMaintenance", rather than the caption. It is
			// stored before the event is raised so handlers can read BtnClick.
			_BtnClick = Btn.Name;
			Btn_OptionClick?.Invoke(sender, new EventArgs());
		}

		//缩放
		private void SizeChange(float WidthScale, float HeightScale)
		{
			// Scales two levels only: the direct children (pictureBox1) and, for picture boxes,
			// their children (the logo and buttons). Values are rounded with Convert.ToInt32; for
			// example, a button at x 196 with WidthScale 1.163 moves to 228. Fonts are not scaled.
			foreach (Control c in this.Controls)
			{
				c.Size = new Size(Convert.ToInt32(c.Width * WidthScale), Convert.ToInt32(c.Height * HeightScale));
				c.Location = new Point(Convert.ToInt32(c.Location.X * WidthScale), Convert.ToInt32(c.Location.Y * HeightScale));
				if (c is PictureBox)
				{
					foreach (Control p in c.Controls)
					{
						p.Size = new Size(Convert.ToInt32(p.Width * WidthScale), Convert.ToInt32(p.Height * HeightScale));
						p.Location = new Point(Convert.ToInt32(p.Location.X * WidthScale), Convert.ToInt32(p.Location.Y * HeightScale));
					}
				}
			}
		}
	}
}
