/*
 * A WinForms user control that sizes itself as a fraction of a target screen resolution and paints
 * a gradient-shaded, notched panel as its background. On Load it takes its background color from
 * the skin table and sets its size from SoftSize. It then draws the panel into a bitmap, saves
 * that bitmap next to the application and shows it through pictureBox1, which is sent behind the
 * other children. Setting LeftMenuDispaly rescales each child by the ratio of the new size to the
 * current size, then resizes the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MainFrame
{
    public partial class MainFrame : UserControl
    {
        /// <summary>
        /// Reference resolution from which all layout fractions are taken. Setting it only stores
        /// the value; it takes effect at the next Load or LeftMenuDispaly assignment.
        /// </summary>
        private Size _SoftSize = new Size(1920, 1080);
        private bool _LeftMenuDispaly = true;

        /// <summary>
        /// Load and DrawShading read this by exact key, so each key they use must stay present. The
        /// SkinColor setter only adds or overwrites entries; it never removes them.
        /// </summary>
        private Dictionary<string, Color> _skinColor = new Dictionary<string, Color>()
        {
            {"MainFrame_backgroundColor",Color.FromArgb(255, 0, 9, 40)},
            {"MainFrame_backgroundColor2",Color.FromArgb(255,5 , 31, 76)},
            {"MainFrame_backgroundColor3",Color.FromArgb(255,5 ,31 ,76)},
            {"MainFrame_CenterColor",Color.FromArgb(255,0 ,23, 59)},
            {"MainFrame_SurroundColors",Color.FromArgb(255,23 ,51 ,116)},
            {"MainFrame_lineColor",Color.FromArgb(255,23 ,51 ,116)},
            {"MainFrame_lineColor2",Color.FromArgb(255,0 ,255 ,255)},
            {"MainFrame_lineColor3",Color.FromArgb(255,27 ,64 ,148)},
            {"MainFrame_FontColor",Color.FromArgb(255,0 ,255 , 255)},
            {"MainFrame_FrameColor",Color.FromArgb(255,0 , 255, 255)},
            {"MainFrame_buttonForeColor",Color.FromArgb(255,0 ,255 , 255)},
            {"MainFrame_buttonBackColor",Color.FromArgb(255,24 , 70, 132)},
            {"MainFrame_Options",Color.FromArgb(255,0 , 23, 59)},
        };

        public MainFrame()
        {
            InitializeComponent();     
        }
        /// <summary>
        /// Chains to the parameterless constructor, so the child controls exist before the supplied
        /// colors are merged in.
        /// </summary>
        public MainFrame(Dictionary<string,Color> skinColor):this()
        {
            SkinColor = skinColor;
        }

        [Description("当前软件分辨率"), Category("自定义")]
        public Size SoftSize
        {
            get { return _SoftSize; }
            set
            {
                _SoftSize = value;
            }
        }

        [Description("左侧菜单栏是否显示"), Category("自定义")]
        public bool LeftMenuDispaly
        {
            get { return _LeftMenuDispaly; }
            set
            {
                if (value == true)
                {
                    // Integer math runs before the float cast. At 1366x768 the target is
                    // 1366*1632/1920 = 1161 by 768*938/1080 = 667, and each ratio is that target
                    // divided by the current size.
                    var Widthch = (float)(_SoftSize.Width * 1632 / 1920) / this.Width;
                    var Heightch = (float)(_SoftSize.Height * 938/ 1080) / this.Height;
                    // Children are scaled before this.Size changes, because the ratios divide by
                    // the current Width and Height. pictureBox1 is scaled with them.
                    SizeChange(Widthch, Heightch);
                    this.Size = new Size(_SoftSize.Width * 1632 / 1920, _SoftSize.Height * 938 / 1080);
                }
                else
                {
                    var Widthch = (float)(_SoftSize.Width * 1898 / 1920) / this.Width;
                    var Heightch = (float)(_SoftSize.Height * 938 / 1080) / this.Height;
                    SizeChange(Widthch, Heightch);
                    this.Size = new Size(_SoftSize.Width * 1898 / 1920, _SoftSize.Height * 938 / 1080);
                }
                // Stored after resizing. Assigning the current value again still runs the scaling,
                // with ratios near 1.
                _LeftMenuDispaly = value;
            }
        }

        public Dictionary<string,Color> SkinColor
        {
            get { return _skinColor; }
            set
            {
                // A null dictionary makes the comparison null > 0, which is false, so null and
                // empty input are both ignored.
                if (value?.Count > 0)
                {
                    foreach (var item in value)
                    {
                        _skinColor[item.Key] = item.Value;
                    }
                }
            }
        }

        private void WeighingInterface_Load(object sender, System.EventArgs e)
        {
            this.BackColor = _skinColor["MainFrame_backgroundColor"];
            pictureBox1.BackColor = _skinColor["MainFrame_backgroundColor"];
            // Uses the same fractions as LeftMenuDispaly: 1632/1920 of the width with the menu
            // shown, 1898/1920 without it. Children are not rescaled here.
            if (_LeftMenuDispaly)
            {
                this.Size = new Size(_SoftSize.Width * 1632 / 1920, _SoftSize.Height * 938 / 1080);
            }
            else
            {
                this.Size = new Size(_SoftSize.Width * 1898 / 1920, _SoftSize.Height * 938 / 1080);
            }
            DrawShading();
        }

        private void DrawShading()
        {
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // Vertices are fractions of the 1632x938 design size, so the outline follows the
            // control's size. At width 1161, point3.X = 1161*509/1632 = 362. Points 3 to 6 cut a
            // notch 26/938 of the height deep into the top edge.
            Point point1 = new Point(this.Width * 3 / 1632, this.Height * 7 / 938);
            Point point2 = new Point(this.Width * 20 / 1632, 0 * 938 / 938);
            Point point3 = new Point(this.Width * 509 / 1632, 0 * 938 / 938);
            Point point4 = new Point(this.Width * 531 / 1632, this.Height * 26 / 938);
            Point point5 = new Point(this.Width * 1066 / 1632, this.Height * 26 / 938);
            Point point6 = new Point(this.Width * 1090 / 1632, 0 * 938 / 938);
            Point point7 = new Point(this.Width * 1589 / 1632, 0 * 938 / 938);
            Point point8 = new Point(this.Width * 1606 / 1632, this.Height * 7 / 938);
            Point point9 = new Point(this.Width * 1606 / 1632, this.Height * 895 / 938);
            Point point10 = new Point(this.Width * 1589 / 1632, this.Height * 903 / 938);
            Point point11 = new Point(this.Width * 21 / 1632, this.Height * 903 / 938);
            Point point12 = new Point(this.Width * 3 / 1632, this.Height * 895 / 938);

            Point[] points = new Point[12] { point1, point2, point3, point4, point5, point6, point7, point8, point9, point10, point11, point12 };
            System.Drawing.Drawing2D.PathGradientBrush pathGradientBrush1 = new System.Drawing.Drawing2D.PathGradientBrush(points);    //以points画多边形，填充模式为路径渐变模式
            //这里是渐变的处理
            pathGradientBrush1.CenterColor = _skinColor["MainFrame_CenterColor"]; //内侧颜色
            pathGradientBrush1.SurroundColors = new Color[] { _skinColor["MainFrame_SurroundColors"] };  //外侧颜色
            // Midpoint of the left and right vertices and of the top edge (y 0) and the bottom,
            // using integer division.
            pathGradientBrush1.CenterPoint = new PointF((point1.X + point8.X) / 2, (point2.Y + point10.Y) / 2); //中点
            float[] relativeIntensities = { 0.0f, 0.01f, 0.02f, 0.03f, 0.04f, 0.05f, 1.0f };   //指定要面的各个部分的百分比
            float[] relativePositions = { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f, 1.0f };   //与上数组一一对应，指相应区域的中心到外侧颜色区间的百分比                               
            // Positions rise from 0 to 0.05 while factors climb from 0 to 1, then hold at 1. With
            // GDI+ path gradients, position 0 is the path edge and factor 0 is the surround color.
            // So SurroundColors shows only in a thin rim and CenterColor fills the rest.
            pathGradientBrush1.Blend = new System.Drawing.Drawing2D.Blend() { Factors = relativePositions, Positions = relativeIntensities };
            g.FillPolygon(pathGradientBrush1, points);               //绘制路线
            Pen pen1 = new Pen(_skinColor["MainFrame_lineColor"],2f);
            g.DrawPolygon(pen1, points);
            // Written into the application base directory and read back by path through
            // ImageLocation. Each Load overwrites the file.
            bitmap.Save(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"WeighingShading.bmp");
            pictureBox1.Size = this.Size;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.ImageLocation = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"WeighingShading.bmp";
            // Keeps the shading behind the other children.
            pictureBox1.SendToBack();
        }

        //窗体尺寸变换
        void SizeChange(float WidthScale, float HeightScale)
        {
            // Scales every direct child, pictureBox1 included, in both size and position.
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even value.
            foreach (Control item in this.Controls)
            {
                item.Size = new Size(Convert.ToInt32(item.Width * WidthScale), Convert.ToInt32(item.Height * HeightScale));
                item.Location = new Point(Convert.ToInt32(item.Location.X * WidthScale), Convert.ToInt32(item.Location.Y * HeightScale));
            }
        }
    }
}
