/*
 * Builds a scaled weighbridge scene at run time: device pictures (ground coils, traffic lights,
 * gates, gratings) sit around a large button that shows the weight, with status dots, a scrolling
 * prompt, axle weights and an optional trend curve. Callers do not update controls directly. They
 * write the string array InstrumentSignal and the bool array PlcSignal, and Timer1_Tick copies
 * that state into the controls on every tick, blinking device overlays every fifth tick. The Load
 * handler sizes the control from PanelSize and the weighbridge count, then LoadControls creates
 * only the parts enabled in DeviceConfiguration, so the configuration arrays must be set before
 * Load. A right-click on the weight button lets the user type a weight over the current one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Weighbridge.Properties;
using System.Windows.Forms.DataVisualization.Charting;

namespace Weighbridge
{
    public partial class Weighbridge : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Tick counter for Timer1_Tick. The device blinking block runs when it reaches a multiple
        /// of 5, and it is reset to 0 there.
        /// </summary>
        private int times = 0;
        /// <summary>
        /// Reference container resolution. The Load handler derives the control size from it, and
        /// the PanelSize setter compares against it to compute scale ratios.
        /// </summary>
        private global::System.Drawing.Size _PanelSize = new Size(1632, 938);
        /// <summary>
        /// One flag per device, indexed like _DeviceConfiguration: 0 and 1 are coils, 2 and 3
        /// traffic lights, 4 and 5 gates, 6 to 9 gratings. Timer1_Tick reads an entry only when the
        /// matching configuration flag is true.
        /// </summary>
        private bool[] _PlcSignal = new bool[10];
        /// <summary>
        /// Selects which device pictures LoadControls creates. Index meanings match _PlcSignal, and
        /// all ten are enabled by default.
        /// </summary>
        private bool[] _DeviceConfiguration = new bool[10] { true, true, true, true, true, true, true, true, true, true };
        /// <summary>
        /// Index 0 weight text, 1 unit, 2 prompt message, 3 receive flag, 4 stable flag, 5 to 8
        /// axle weights. Timer1_Tick treats 3 and 4 as on only when they equal "1", so these
        /// defaults start with a green receive dot and a red stable dot.
        /// </summary>
        private string[] _InstrumentSignal = new string[9] { "0.0", "kg", "称重仪表无信号", "传输", "稳定", "", "", "", "" };
        /// <summary>
        /// Index 0 sequence, 1 total count, 2 name. Index 1 is converted with Convert.ToInt16 in
        /// the Load handler, so it must be a nonzero number there.
        /// </summary>
        private string[] _WeighbridgeInformation = new string[3] { "1", "4", "1#称台" };
        [Description("是否启用地磅称台右键功能"), Category("自定义")]
        public bool RightButtonEnabled { get; set; } = true;
        /// <summary>
        /// Texts for the receive label (0), the stable label (1), the initial prompt (2) and the
        /// set-zero label (3). They are read only while LoadControls builds the labels.
        /// </summary>
        private string[] _LabelText = new string[4] { "InTransit", "Stable", "NoSignal", "SetZero" };
        /// <summary>
        /// Must contain the keys Weighbridge_DataBackColor, Weighbridge_DataForeColor and
        /// Weighbridge_FontColor, because LoadControls indexes them directly and a missing key
        /// throws.
        /// </summary>
        private Dictionary<string, Color> _SkinColor = new Dictionary<string, Color>();
        /// <summary>
        /// Rolling window of weights fed to the chart. Timer1_Tick dequeues the oldest value once
        /// dataChartCount values are held.
        /// </summary>
        private Queue<float> dataChart = new Queue<float>();
        /// <summary>
        /// Window length for the chart. It is also the X axis maximum, so 60 points fill the axis
        /// exactly.
        /// </summary>
        private float dataChartCount = 60;
        /// <summary>
        /// Time of the last chart refresh. It starts at DateTime.MinValue, so the first tick with a
        /// chart refreshes at once.
        /// </summary>
        private DateTime dateShowChart;
        private float testData = 0;
        private float inOut;

        /// <summary>
        /// The skin dictionary is used as given, so it must hold the three keys that LoadControls
        /// reads. Only this constructor turns the trend chart on.
        /// </summary>
        public Weighbridge(Dictionary<string, Color> SkinColor)
        {
            _SkinColor = SkinColor;
            IsShowChar = true;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the three required skin keys from the control's own colours. IsShowChar stays
        /// false, so no chart is created.
        /// </summary>
        public Weighbridge()
        {
            _SkinColor = new Dictionary<string, Color>();
            // This runs before InitializeComponent, so the captured BackColor is the value before
            // the designer sets it to black.
            _SkinColor["Weighbridge_DataBackColor"] = BackColor;
            _SkinColor["Weighbridge_DataForeColor"] = _SkinColor["Weighbridge_FontColor"] = ForeColor;
            InitializeComponent();
        }

        public delegate void BtnClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised from Btn_Data_Click, with the weight button as sender.
        /// </summary>
        public event BtnClickHandle Btn_DataClick;

        public delegate void LblClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised from Lbl_SetZero_Click, with the set-zero label as sender.
        /// </summary>
        public event LblClickHandle Lbl_SetZeroClick;

        /// <summary>
        /// Write-only. Btn_Data is created in LoadControls, so this needs the Load event to have
        /// run.
        /// </summary>
        public Color SetBackColor
        {
            set
            {
                Btn_Data.BackColor = value;
            }
        }

        /// <summary>
        /// Reads and writes the weight text in _InstrumentSignal[0]. Timer1_Tick shows that text on
        /// its next tick.
        /// </summary>
        public float ActualWeight
        {
            get
            {
                float weight = 0;
                // Text that does not parse as a float yields 0 instead of throwing.
                float.TryParse(_InstrumentSignal[0], out weight);
                return weight;
            }

            set
            {
                // Uses the current culture's number format. The "t" branch in Timer1_Tick parses
                // with the same culture.
                _InstrumentSignal[0] = value.ToString();
            }
        }


        [Description("仪表单位"), Category("自定义")]
        public string WeightUnit
        {
            get
            {
                return _InstrumentSignal[1];
            }

            set
            {
                _InstrumentSignal[1] = value;
            }
        }

        public string Message
        {
            get
            {
                return _InstrumentSignal[2];
            }

            set
            {
                _InstrumentSignal[2] = value;
            }
        }

        /// <summary>
        /// Backed by _InstrumentSignal[4]. The getter parses it as an integer, so only a text equal
        /// to 1 reads as stable. Timer1_Tick compares the text against "1" directly.
        /// </summary>
        public bool IsStable
        {
            get
            {
                int stable = 0;
                int.TryParse(_InstrumentSignal[4], out stable);
                return stable == 1;
            }

            set
            {
                _InstrumentSignal[4] = value ? "1" : "0";
            }
        }

        [Description("容器分辨率"), Category("自定义")]
        public System.Drawing.Size PanelSize
        {
            get
            {
                return _PanelSize;
            }

            set
            {
                // Setting the same size does nothing. Otherwise the ratios are taken against the
                // old size before it is replaced. For example, 1632x938 to 816x469 gives 0.5 and
                // 0.5.
                if (_PanelSize != value)
                {
                    float WidthScale = (float)value.Width / _PanelSize.Width;
                    float HeightScale = (float)value.Height / _PanelSize.Height;
                    // Rescales the control and its children in place, while Load sizing later uses
                    // the stored _PanelSize.
                    PnlSizeChange(WidthScale, HeightScale);
                    _PanelSize = value;
                }

            }
        }

        /// <summary>
        /// The setter replaces the whole array. It must hold an entry for every device index
        /// enabled in DeviceConfiguration, or Timer1_Tick reads past its end.
        /// </summary>
        [Description("PLC信号"), Category("自定义")]
        public bool[] PlcSignal
        {
            get
            {
                return _PlcSignal;
            }

            set
            {
                _PlcSignal = value;
            }
        }

        /// <summary>
        /// Only LoadControls creates pictures from these flags. Turning a coil or traffic-light
        /// flag on after Load makes Timer1_Tick use a picture that was never created.
        /// </summary>
        [Description("外围设备配置情况"), Category("自定义")]
        public bool[] DeviceConfiguration
        {
            get
            {
                return _DeviceConfiguration;
            }

            set
            {
                _DeviceConfiguration = value;
            }
        }
        [Description("是否显示曲线"), Category("自定义")]
        public bool IsShowChar { get; set; }

        /// <summary>
        /// The whole array can be replaced. It needs nine entries because Timer1_Tick reads indexes
        /// 0 to 8, and index 1 must not be null because it is lower-cased there.
        /// </summary>
        [Description("仪表信号"), Category("自定义")]
        public string[] InstrumentSignal
        {
            get
            {
                return _InstrumentSignal;
            }

            set
            {
                _InstrumentSignal = value;
            }
        }

        /// <summary>
        /// When true, Timer1_Tick shows asterisks in place of the weight. The chart then receives
        /// 0, because the asterisks do not parse.
        /// </summary>
        [Description("是否隐藏重量"), Category("自定义")]
        public bool IsHide { get; set; }

        /// <summary>
        /// Read-only views of this array follow: sequence, total count and name.
        /// </summary>
        [Description("地磅数量信息"), Category("自定义")]
        public string[] WeighbridgeInformation
        {
            get
            {
                return _WeighbridgeInformation;
            }

            set
            {
                _WeighbridgeInformation = value;
            }
        }

        [Description("地磅的序号"), Category("自定义")]
        public string WeighbridgeSeq
        {
            get
            {
                return _WeighbridgeInformation[0];
            }
        }

        [Description("地磅总地磅数量"), Category("自定义")]
        public string WeighbridgeTotalNum
        {
            get
            {
                return _WeighbridgeInformation[1];
            }
        }

        [Description("地磅名称"), Category("自定义")]
        public string WeighbridgeName
        {
            get
            {
                return _WeighbridgeInformation[2];
            }
        }

        /// <summary>
        /// When true, the big display shows "0" until IsStable, and a small label at the top right
        /// of the button shows the raw weight.
        /// </summary>
        public bool ShowWeightAfterStable { get; set; }

        public float CurrentWeight { get; set; }

        /// <summary>
        /// Read once in LoadControls, so changing these texts after Load does not relabel the
        /// controls.
        /// </summary>
        [Description("语言"), Category("自定义")]
        public string[] LabelText
        {
            get
            {
                return _LabelText;
            }

            set
            {
                _LabelText = value;
            }
        }

        /// <summary>
        /// Width takes a 1191/1632 share of the panel width, split among the weighbridges. Height
        /// takes 234/938 of the panel height. With 1632x938 and a count of 4, that is 1191/4 = 297
        /// by 234 in integer division.
        /// </summary>
        private void Weighbridge_Load(object sender, EventArgs e)
        {
            Size = new Size(_PanelSize.Width * 1191 / 1632 / Convert.ToInt16(_WeighbridgeInformation[1]), _PanelSize.Height * 234 / 938);
            // Builds the children from this size, which must already be set because every child
            // geometry derives from it.
            LoadControls();
            // Timer1_Tick uses controls that LoadControls creates, so the timer starts only after
            // they exist.
            Timer1.Enabled = true;
        }

        /// <summary>
        /// Lays everything out in a 1191x234 design grid scaled to the current Size. Each part is
        /// placed as Size.Width*x/1191 and Size.Height*y/234, using integer division. At width 297,
        /// an 18-unit coil becomes 297*18/1191 = 4 pixels.
        /// </summary>
        private void LoadControls()
        {

            Font font;

            if (_DeviceConfiguration[0])
            {
                Pic_GroundCoil1 = new PictureBox
                {
                    Name = "Pic_GroundCoil1",
                    Size = new System.Drawing.Size(Size.Width * 18 / 1191, Size.Height * 70 / 234),
                    Location = new System.Drawing.Point(Size.Width * 117 / 1191, Size.Height * 115 / 234),
                    Image = global::Weighbridge.Properties.Resources.GroundCoil,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Controls.Add(Pic_GroundCoil1);
            }

            if (_DeviceConfiguration[1])
            {
                Pic_GroundCoil2 = new PictureBox
                {
                    Name = "Pic_GroundCoil2",
                    Size = new System.Drawing.Size(Size.Width * 18 / 1191, Size.Height * 70 / 234),
                    Image = global::Weighbridge.Properties.Resources.GroundCoil,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                // Right-side parts mirror the left: their right edge sits at a grid X, and their
                // own width is subtracted.
                Pic_GroundCoil2.Location = new Point(Size.Width * 1074 / 1191 - Pic_GroundCoil2.Size.Width, Size.Height * 115 / 234);
                Controls.Add(Pic_GroundCoil2);
            }

            if (_DeviceConfiguration[2])
            {
                Pic_TrafficLight1 = new PictureBox
                {
                    Name = "Pic_TrafficLight1",
                    Size = new Size(Size.Width * 25 / 1191, Size.Height * 57 / 234),
                    Location = new Point(Size.Width * 141 / 1191, Size.Height * 66 / 234),
                    Image = global::Weighbridge.Properties.Resources.TrafficLight,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Controls.Add(Pic_TrafficLight1);
                // The dark disc painted on this panel covers half of the light image. Timer1_Tick
                // moves it between the top and bottom halves according to the PLC flag.
                Panel Pnl_TrafficLight1 = new Panel
                {
                    Name = "Pnl_TrafficLight1",
                    Size = new Size(Pic_TrafficLight1.Width, Pic_TrafficLight1.Height / 2),
                    Location = new Point(0, 0)
                };
                Pic_TrafficLight1.Controls.Add(Pnl_TrafficLight1);
                Pnl_TrafficLight1.BringToFront();
                Pnl_TrafficLight1.Paint += Pnl_TrafficLight_Paint;
            }

            if (_DeviceConfiguration[3])
            {
                Pic_TrafficLight2 = new PictureBox
                {
                    Name = "Pic_TrafficLight2",
                    Size = new Size(Size.Width * 25 / 1191, Size.Height * 57 / 234),
                    Image = global::Weighbridge.Properties.Resources.TrafficLight,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Pic_TrafficLight2.Location = new Point(Size.Width * 1050 / 1191 - Pic_TrafficLight2.Size.Width, Size.Height * 66 / 234);
                Controls.Add(Pic_TrafficLight2);
                Panel Pnl_TrafficLight2 = new Panel
                {
                    Name = "Pnl_TrafficLight2",
                    Size = new Size(Pic_TrafficLight2.Width, Pic_TrafficLight2.Height / 2),
                    Location = new Point(0, 0)
                };
                Pic_TrafficLight2.Controls.Add(Pnl_TrafficLight2);
                Pnl_TrafficLight2.BringToFront();
                Pnl_TrafficLight2.Paint += Pnl_TrafficLight_Paint;
            }

            if (_DeviceConfiguration[4])
            {
                Pic_Gate1 = new PictureBox
                {
                    Name = "Pic_Gate1",
                    Size = new Size(Size.Width * 24 / 1191, Size.Height * 94 / 234),
                    Location = new Point(Size.Width * 178 / 1191, Size.Height * 86 / 234),
                    Image = global::Weighbridge.Properties.Resources.Gate,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Controls.Add(Pic_Gate1);
                // Overlay panel covering the lower part of the gate picture. Timer1_Tick shows or
                // hides it from _PlcSignal[4], finding it by Name because it is not kept in a
                // field.
                Panel Pnl_Gate1 = new Panel
                {
                    Name = "Pnl_Gate1",
                    Size = new Size(Pic_Gate1.Width, Pic_Gate1.Height * 4 / 5),
                    Location = new Point(Pic_Gate1.Location.X, Pic_Gate1.Location.Y + Pic_Gate1.Height * 3 / 10),
                    BackColor = Color.Transparent
                };
                Controls.Add(Pnl_Gate1);
                Pnl_Gate1.BringToFront();
            }

            if (_DeviceConfiguration[5])
            {
                Pic_Gate2 = new PictureBox
                {
                    Name = "Pic_Gate2",
                    Size = new Size(Size.Width * 24 / 1191, Size.Height * 94 / 234),
                    Image = global::Weighbridge.Properties.Resources.Gate,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Pic_Gate2.Location = new Point(Size.Width * 1013 / 1191 - Pic_Gate2.Size.Width, Size.Height * 86 / 234);
                Controls.Add(Pic_Gate2);
                Panel Pnl_Gate2 = new Panel
                {
                    Name = "Pnl_Gate2",
                    Size = new Size(Pic_Gate2.Width, Pic_Gate2.Height * 4 / 5),
                    Location = new Point(Pic_Gate2.Location.X, Pic_Gate2.Location.Y + Pic_Gate2.Height * 3 / 10),
                    BackColor = Color.Transparent
                };
                Controls.Add(Pnl_Gate2);
                Pnl_Gate2.BringToFront();
            }

            if (_DeviceConfiguration[6])
            {
                Pic_Grating1 = new PictureBox
                {
                    Name = "Pic_Grating1",
                    Size = new Size(Size.Width * 13 / 1191, Size.Height * 125 / 234),
                    Location = new Point(Size.Width * 214 / 1191, Size.Height * 87 / 234),
                    Image = global::Weighbridge.Properties.Resources.Grating,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Controls.Add(Pic_Grating1);
                // Seven tenths of the grating height, centred vertically. With a height of 125,
                // the panel is 87 high and offset by (125-87)/2 = 19.
                Panel Pnl_Grating1 = new Panel
                {
                    Name = "Pnl_Grating1",
                    Size = new Size(Pic_Grating1.Width, Pic_Grating1.Height * 7 / 10),
                    BackColor = Color.Transparent
                };
                Pnl_Grating1.Location = new Point(Pic_Grating1.Location.X, Pic_Grating1.Location.Y + (Pic_Grating1.Height - Pnl_Grating1.Height) / 2);
                Controls.Add(Pnl_Grating1);
                Pnl_Grating1.BringToFront();
            }

            if (_DeviceConfiguration[7])
            {
                Pic_Grating2 = new PictureBox
                {
                    Name = "Pic_Grating2",
                    Size = new Size(Size.Width * 13 / 1191, Size.Height * 125 / 234),
                    Image = global::Weighbridge.Properties.Resources.Grating,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Pic_Grating2.Location = new Point(Size.Width * 977 / 1191 - Pic_Grating2.Size.Width, Size.Height * 87 / 234);
                Controls.Add(Pic_Grating2);
                Panel Pnl_Grating2 = new Panel
                {
                    Name = "Pnl_Grating2",
                    Size = new Size(Pic_Grating2.Width, Pic_Grating2.Height * 7 / 10),
                    BackColor = Color.Transparent
                };
                Pnl_Grating2.Location = new Point(Pic_Grating2.Location.X, Pic_Grating2.Location.Y + (Pic_Grating2.Height - Pnl_Grating2.Height) / 2);
                Controls.Add(Pnl_Grating2);
                Pnl_Grating2.BringToFront();
            }

            Btn_Data = new Button
            {
                Name = "Btn_Data",
                AutoSize = false,
                Size = new Size(Size.Width * 716 / 1191, Size.Height * 124 / 234),
                Location = new System.Drawing.Point(Size.Width * 238 / 1191, Size.Height * 88 / 234),
                FlatStyle = FlatStyle.Flat,
                Text = "0.00000",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                BackColor = _SkinColor["Weighbridge_DataBackColor"],
                ForeColor = _SkinColor["Weighbridge_DataForeColor"],
            };
            Btn_Data.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255);
            Btn_Data.FlatAppearance.BorderSize = 3;
            // Fit loop: try sizes 100 down to 1 and keep the first where the sample "0.000000"
            // fits strictly inside the button. If none fits, the font ends at size 1.
            font = new Font("微软雅黑", 100);
            for (int i = 0; i < 100; i++)
            {
                font = new Font("微软雅黑", 100 - i);
                Size textSize = TextRenderer.MeasureText("0.000000", font);
                if (textSize.Width < Btn_Data.Size.Width && textSize.Height < Btn_Data.Size.Height)
                {
                    break;
                }
            }
            Btn_Data.Font = font;
            Btn_Data.Click += new System.EventHandler(Btn_Data_Click);
            // MouseDown handles only right-clicks, opening the manual weight entry.
            Btn_Data.MouseDown += new MouseEventHandler(BtnDataMouseDown);
            Controls.Add(Btn_Data);

            // Hidden until Timer1_Tick sees ShowWeightAfterStable. It then shows the raw weight in
            // the button's top-right corner.
            Lbl_SmallWeight = new Label
            {
                ForeColor = _SkinColor["Weighbridge_DataForeColor"],
                BackColor = _SkinColor["Weighbridge_DataBackColor"],
                Font = new Font("微软雅黑", 12),
                AutoSize = true,
                Visible = false
            };
            Controls.Add(Lbl_SmallWeight);

            if (_DeviceConfiguration[8])
            {
                // Grating3 sits above the button and Grating4 below it, both as wide as the
                // button. The Size.Height*15/234 strip they use is the same gap left above the
                // button for the status row.
                Pic_Grating3 = new PictureBox
                {
                    Name = "Pic_Grating3",
                    Size = new Size(Btn_Data.Width, Size.Height * 15 / 234),
                    Image = global::Weighbridge.Properties.Resources.Grating_Landscape,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Pic_Grating3.Location = new Point(Btn_Data.Left, Btn_Data.Top - Pic_Grating3.Size.Height);
                Controls.Add(Pic_Grating3);
                // 234/255 of the picture width, centred horizontally over the picture.
                Panel Pnl_Grating3 = new Panel
                {
                    Name = "Pnl_Grating3",
                    Size = new Size(Pic_Grating3.Width * 234 / 255, Pic_Grating3.Height),
                    BackColor = Color.Transparent
                };
                Pnl_Grating3.Location = new Point(Pic_Grating3.Location.X + (Pic_Grating3.Width - Pnl_Grating3.Width) / 2, Pic_Grating3.Location.Y);
                Controls.Add(Pnl_Grating3);
                Pnl_Grating3.BringToFront();
            }

            if (_DeviceConfiguration[9])
            {
                Pic_Grating4 = new PictureBox
                {
                    Name = "Pic_Grating4",
                    Size = new Size(Btn_Data.Width, Size.Height * 15 / 234),
                    Image = global::Weighbridge.Properties.Resources.Grating_Landscape,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    BackColor = Color.Transparent
                };
                Pic_Grating4.Location = new Point(Btn_Data.Left, Btn_Data.Bottom);
                Controls.Add(Pic_Grating4);
                Panel Pnl_Grating4 = new Panel
                {
                    Name = "Pnl_Grating4",
                    Size = new Size(Pic_Grating4.Width * 234 / 255, Pic_Grating4.Height),
                    BackColor = Color.Transparent
                };
                Pnl_Grating4.Location = new Point(Pic_Grating4.Location.X + (Pic_Grating4.Width - Pnl_Grating4.Width) / 2, Pic_Grating4.Location.Y);
                Controls.Add(Pnl_Grating4);
                Pnl_Grating4.BringToFront();
            }

            Lbl_Unit = new Label
            {
                Name = "Lbl_unit",
                Text = _InstrumentSignal[1],
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 0),
                AutoSize = true
            };
            // Same downward fit as the weight font, but the unit text must fit within a third of
            // the button's width and height. The four axle labels reuse this font.
            for (int i = 0; i < 100; i++)
            {
                font = new Font("微软雅黑", 100 - i);
                Size textSize = TextRenderer.MeasureText(_InstrumentSignal[1], font);
                if (textSize.Width < Btn_Data.Size.Width / 3 && textSize.Height < Btn_Data.Size.Height / 3)
                {
                    break; ;
                }
            }
            Lbl_Unit.Font = font;
            // Unit is anchored to the bottom-right inside the button. Timer1_Tick repositions it
            // each tick, 20 pixels higher.
            Lbl_Unit.Location = new Point(Btn_Data.Width - Lbl_Unit.Width, Btn_Data.Height - Lbl_Unit.Height);
            Btn_Data.Controls.Add(Lbl_Unit);
            Lbl_Unit.BringToFront();

            // The four axle labels sit across the top of the button at 0, 1/4, 1/2 and 3/4 of its
            // width.
            Lbl_AxleWeight1 = new Label
            {
                Name = "Lbl_AxleWeight1",
                Text = _InstrumentSignal[5],
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 0),
                AutoSize = true,
                Font = Lbl_Unit.Font,
                Location = new Point(0, 0)
            };
            Btn_Data.Controls.Add(Lbl_AxleWeight1);
            Lbl_AxleWeight1.BringToFront();

            Lbl_AxleWeight2 = new Label
            {
                Name = "Lbl_AxleWeight2",
                Text = _InstrumentSignal[6],
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 0),
                AutoSize = true,
                Font = Lbl_Unit.Font,
                Location = new Point(Btn_Data.Width / 4, 0)
            };
            Btn_Data.Controls.Add(Lbl_AxleWeight2);
            Lbl_AxleWeight2.BringToFront();

            Lbl_AxleWeight3 = new Label
            {
                Name = "Lbl_AxleWeight3",
                Text = _InstrumentSignal[7],
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 0),
                AutoSize = true,
                Font = Lbl_Unit.Font,
                Location = new Point(Btn_Data.Width / 2, 0)
            };
            Btn_Data.Controls.Add(Lbl_AxleWeight3);
            Lbl_AxleWeight3.BringToFront();

            Lbl_AxleWeight4 = new Label
            {
                Name = "Lbl_AxleWeight4",
                Text = _InstrumentSignal[8],
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 0),
                AutoSize = true,
                Font = Lbl_Unit.Font,
                Location = new Point(Btn_Data.Width * 3 / 4, 0)
            };
            Btn_Data.Controls.Add(Lbl_AxleWeight4);
            Lbl_AxleWeight4.BringToFront();

            Lbl_Stable = new Label
            {
                Name = "Lbl_Stable",
                Text = _LabelText[1],
                BackColor = Color.Transparent,
                ForeColor = _SkinColor["Weighbridge_FontColor"],
                AutoSize = true
            };
            // Status row, built right to left: the stable text is right-aligned to the button, and
            // each following dot or label sits left of the previous one on the same top. The fonts
            // are set only after this, at the fit loop below, so Timer1_Tick recomputes these
            // positions from the final sizes.
            Lbl_Stable.Location = new Point(Btn_Data.Right - Lbl_Stable.Width, Btn_Data.Top - Size.Height * 15 / 234 - Lbl_Stable.Size.Height);
            Controls.Add(Lbl_Stable);
            Lbl_Stable.BringToFront();

            Lbl_StableSignal = new Label
            {
                Name = "Lbl_StableSignal",
                Text = '●'.ToString(),
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 0),
                AutoSize = true
            };
            Lbl_StableSignal.Location = new Point(Lbl_Stable.Left - Lbl_StableSignal.Width, Lbl_Stable.Top);
            Controls.Add(Lbl_StableSignal);
            Lbl_StableSignal.BringToFront();

            Lbl_Rxd = new Label
            {
                Name = "Lbl_Rxd",
                Text = _LabelText[0],
                BackColor = Color.Transparent,
                ForeColor = _SkinColor["Weighbridge_FontColor"],
                AutoSize = true
            };
            Lbl_Rxd.Location = new Point(Lbl_StableSignal.Left - Lbl_Rxd.Width, Lbl_StableSignal.Top);
            Controls.Add(Lbl_Rxd);
            Lbl_Rxd.BringToFront();

            Lbl_RxdSignal = new Label
            {
                Name = "Lbl_RxdSignal",
                Text = '●'.ToString(),
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 0),
                AutoSize = true
            };
            Lbl_RxdSignal.Location = new Point(Lbl_Rxd.Left - Lbl_RxdSignal.Width, Lbl_Rxd.Top);
            Controls.Add(Lbl_RxdSignal);
            Lbl_RxdSignal.BringToFront();

            Lbl_SetZero = new Label
            {
                Name = "Lbl_SetZero",
                Text = _LabelText[3],
                BackColor = Color.Transparent,
                ForeColor = Color.FromArgb(0, 255, 255),
                AutoSize = true
            };
            // Placed from the stable label's pre-font size, 30 pixels right and 15 up. Unlike the
            // rest of the row, Timer1_Tick never moves it.
            Lbl_SetZero.Location = new Point(Btn_Data.Right - Lbl_Stable.Width + 30, Btn_Data.Top - Size.Height * 15 / 234 - Lbl_Stable.Size.Height - 15);
            Controls.Add(Lbl_SetZero);
            Lbl_SetZero.Click += new System.EventHandler(Lbl_SetZero_Click);
            Lbl_SetZero.BringToFront();

            Lbl_RxdSignal.Font = Lbl_Rxd.Font = Lbl_StableSignal.Font = Lbl_Stable.Font = new Font("微软雅黑", 100, FontStyle.Bold);
            // Shrinks the shared bold font until the stable label is shorter than 32/234 of the
            // control height and the four row labels together are narrower than three quarters of
            // the button.
            for (int i = 0; i < 100; i++)
            {
                font = new Font("微软雅黑", 100 - i, FontStyle.Bold);
                Lbl_RxdSignal.Font = Lbl_Rxd.Font = Lbl_StableSignal.Font = Lbl_Stable.Font = Lbl_SetZero.Font = font;
                int LaSum = Lbl_RxdSignal.Width + Lbl_Rxd.Width + Lbl_StableSignal.Width + Lbl_Stable.Width;
                if (Lbl_Stable.Height < this.Height * 32 / 234 && LaSum < Btn_Data.Width * 3 / 4)
                    break;
            }

            // Initial bounds only. Timer1_Tick resizes this panel each tick so that it spans from
            // the button's left edge to the receive dot, at the height of the status row.
            Pnl_PromptMessage = new Panel
            {
                Name = "Pnl_PromptMessage",
                Location = new Point(Btn_Data.Left, Lbl_Stable.Top),
                BackColor = Color.Transparent,
                Size = new Size(Btn_Data.Width, Lbl_Stable.Top - Size.Height * 28 / 234)
            };
            Controls.Add(Pnl_PromptMessage);
            Pnl_PromptMessage.BringToFront();

            Lbl_PromptMessage = new Label
            {
                Name = "Lbl_PromptMessage",
                AutoSize = true,
                Text = _LabelText[2],
                Location = new Point(0, 0),
                BackColor = Color.Transparent,
                ForeColor = _SkinColor["Weighbridge_FontColor"]
            };
            // The prompt font is fitted against the height of the status-row labels by measuring
            // _LabelText[0], not the prompt text.
            for (int i = 0; i < 100; i++)
            {
                font = new Font("黑体", 100 - i);
                Size textSize = TextRenderer.MeasureText(_LabelText[0], font);
                if (textSize.Height < Lbl_Stable.Height)
                    break;
            }
            Lbl_PromptMessage.Font = font;
            Pnl_PromptMessage.Controls.Add(Lbl_PromptMessage);

            // The chart is never added to Controls. Timer1_Tick renders it to a bitmap and sets
            // that bitmap as the button's Image, so the curve appears behind the weight text.
            if (IsShowChar)
            {
                ChartArea chartArea = new ChartArea();
                Legend chartlegend = new Legend();
                Chart1 = new Chart
                {
                    BackColor = Btn_Data.BackColor,
                    Location = new Point(20, 0),
                    Size = new Size(Btn_Data.Width - 100, Btn_Data.Height)
                };
                chartArea.Name = "ChartArea1";
                chartArea.AxisX.MajorGrid.LineWidth = 0;//不显示X轴网格
                chartArea.AxisX2.Enabled = AxisEnabled.False;
                chartArea.AxisY.MajorGrid.LineWidth = 0;//不显示Y轴网格
                chartArea.AxisY2.Enabled = AxisEnabled.False;
                chartArea.BackColor = Chart1.BackColor;
                // Matches the queue cap, so the X axis spans exactly the retained points.
                chartArea.AxisX.Maximum = dataChartCount;
                Chart1.ChartAreas.Add(chartArea);
                // Timer1_Tick looks up the series by this exact name.
                string seriesName = "实时数据";
                Series series = Chart1.Series.Add(seriesName);
                series.XAxisType = AxisType.Primary;//设置x轴  
                series.ChartType = SeriesChartType.Line;
                series.Color = System.Drawing.Color.Red;
            }
        }

        private void Btn_Data_Click(object sender, EventArgs e)
        {
            var thisbtn = (Button)sender;
            if (Btn_DataClick != null)
            {
                Btn_DataClick(sender, new EventArgs());
            }
        }

        private void Lbl_SetZero_Click(object sender, EventArgs e)
        {
            var thisbtn = (Label)sender;
            if (Lbl_SetZeroClick != null)
            {
                Lbl_SetZeroClick(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Fills the whole panel with an ellipse, lighter grey at the centre shading to near-black
        /// at the edge. The centre point uses integer halves of the panel size.
        /// </summary>
        private void Pnl_TrafficLight_Paint(object sender, PaintEventArgs e)
        {
            Panel PnlTrafficLightPanel = (Panel)sender;
            Graphics g = PnlTrafficLightPanel.CreateGraphics();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath p = new GraphicsPath();
            RectangleF PnlTrafficLightRectangle = new RectangleF(0, 0, PnlTrafficLightPanel.Width, PnlTrafficLightPanel.Height);
            p.AddEllipse(PnlTrafficLightRectangle);
            PathGradientBrush pgb = new PathGradientBrush(p);
            pgb.CenterColor = Color.FromArgb(72, 72, 72);
            pgb.SurroundColors = new Color[] { Color.FromArgb(27, 27, 27) };
            pgb.CenterPoint = new PointF(PnlTrafficLightPanel.Width / 2, PnlTrafficLightPanel.Height / 2);
            g.FillEllipse(pgb, PnlTrafficLightRectangle);
        }

        /// <summary>
        /// Renders the chart as a BMP into memory and builds a new Bitmap from those bytes.
        /// </summary>
        private System.Drawing.Image ExportChart(Chart chart1)
        {
            MemoryStream tmpStream = new MemoryStream();
            chart1.SaveImage(tmpStream, ChartImageFormat.Bmp);
            Image img = new Bitmap(tmpStream);
            tmpStream.Close();
            return img;
        }

        /// <summary>
        /// Called on every timer tick. It pulls all display state from _InstrumentSignal,
        /// _PlcSignal and _DeviceConfiguration, so callers only need to update those arrays.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            times++;
            Lbl_Unit.Text = _InstrumentSignal[1];
            Lbl_PromptMessage.Text = _InstrumentSignal[2];
            // The receive flag is consumed here. Each "1" written by a caller gives a one-tick red
            // pulse, and the dot returns to green on the next tick unless the flag is set again.
            if (_InstrumentSignal[3] == "1")
            {
                Lbl_RxdSignal.ForeColor = Color.FromArgb(255, 0, 0);
                _InstrumentSignal[3] = "0";
            }
            else
            {
                Lbl_RxdSignal.ForeColor = Color.FromArgb(0, 255, 0);
            }
            if (_InstrumentSignal[4] == "1")
            {
                Lbl_StableSignal.ForeColor = Color.FromArgb(0, 255, 0);
            }
            else
            {
                Lbl_StableSignal.ForeColor = Color.FromArgb(255, 0, 0);
            }

            Lbl_AxleWeight1.Text = _InstrumentSignal[5];
            Lbl_AxleWeight2.Text = _InstrumentSignal[6];
            Lbl_AxleWeight3.Text = _InstrumentSignal[7];
            Lbl_AxleWeight4.Text = _InstrumentSignal[8];

            // Re-runs the right-to-left status-row layout with the fonts now applied, so text
            // changes that resize the labels keep the row aligned.
            Lbl_Unit.Location = new Point(Btn_Data.Width - Lbl_Unit.Width, Btn_Data.Height - Lbl_Unit.Height - 20);
            Lbl_Stable.Location = new Point(Btn_Data.Right - Lbl_Stable.Width, Btn_Data.Top - Size.Height * 15 / 234 - Lbl_Stable.Size.Height);
            Lbl_StableSignal.Location = new Point(Lbl_Stable.Left - Lbl_StableSignal.Width, Lbl_Stable.Top);
            Lbl_Rxd.Location = new Point(Lbl_StableSignal.Left - Lbl_Rxd.Width, Lbl_StableSignal.Top);
            Lbl_RxdSignal.Location = new Point(Lbl_Rxd.Left - Lbl_RxdSignal.Width, Lbl_Rxd.Top);
            Pnl_PromptMessage.Size = new Size(Lbl_RxdSignal.Left - Btn_Data.Left, Lbl_Stable.Height);
            Pnl_PromptMessage.Location = new Point(Btn_Data.Left, Lbl_Stable.Top);

            // Precedence order: hidden, then not yet stable, then tonne formatting, otherwise the
            // raw text. For example, "12.5" with unit "T" shows "12.500", and unparsable text
            // shows "0.000".
            string btntext = _InstrumentSignal[0];
            if (IsHide)
            {
                btntext = "******";
            }
            else if (ShowWeightAfterStable && !IsStable)
            {
                btntext = "0";
            }
            else if (_InstrumentSignal[1].ToLower() == "t")
            {
                //圈重单位T，显示3位小数
                float w;
                float.TryParse(_InstrumentSignal[0], out w);
                btntext = w.ToString("f3");
            }
            Btn_Data.Text = btntext;

            Lbl_SmallWeight.Visible = ShowWeightAfterStable;
            if (ShowWeightAfterStable)
            {
                Lbl_SmallWeight.Text = _InstrumentSignal[0];
                Lbl_SmallWeight.Location = new Point(Btn_Data.Right - Lbl_SmallWeight.Width - 5, Btn_Data.Top + 5);
                Lbl_SmallWeight.BringToFront();
            }

            // Refreshes at most once every 500 ms, and only when a chart exists.
            if (Chart1 != null && dateShowChart.AddMilliseconds(500) < DateTime.Now)
            {
                dateShowChart = DateTime.Now;
                if (!string.IsNullOrEmpty(Btn_Data.Text))
                {
                    if (dataChart.Count >= dataChartCount)//固定60个数据
                        dataChart.Dequeue();
                    float value;
                    // Parses the displayed text, so hidden or not-yet-stable states feed 0 into
                    // the curve.
                    float.TryParse(Btn_Data.Text, out value);
                    dataChart.Enqueue(value);//进队列
                    // The export happens before DataBindY below, so the image shows the points
                    // bound on the previous refresh.
                    Btn_Data.Image = ExportChart(Chart1);
                }
                Chart1.Series["实时数据"].Points.DataBindY(dataChart);//生成曲线
            }

            // Marquee: a prompt wider than its panel scrolls left each tick. Once it has moved
            // completely past the left edge, it restarts at the panel's right edge. Shorter
            // prompts stay pinned at the origin.
            if (Lbl_PromptMessage.Width > Pnl_PromptMessage.Width)
            {
                if (Lbl_PromptMessage.Left < -Lbl_PromptMessage.Width)
                {
                    Lbl_PromptMessage.Left = Pnl_PromptMessage.Width;
                }
                else
                {
                    // The step scales with control width. At width 297 it is 297*10/1191 = 2
                    // pixels per tick.
                    Lbl_PromptMessage.Left = Lbl_PromptMessage.Left - (Width * 10 / 1191);
                }
            }
            else
            {
                Lbl_PromptMessage.Location = new Point(0, 0);
            }

            // Every fifth tick: coils and gratings toggle visibility while their flag is set,
            // giving a blink. Traffic-light discs and gate overlays follow their flag directly.
            // The overlay panels are found by Name because LoadControls kept no fields for them.
            if (times % 5 == 0)
            {
                if (_DeviceConfiguration[0])
                {
                    if (_PlcSignal[0])
                    {
                        // While the coil flag is true the picture blinks. When the flag is false,
                        // it is forced back to visible.
                        Pic_GroundCoil1.Visible = !Pic_GroundCoil1.Visible;
                    }
                    else
                    {
                        Pic_GroundCoil1.Visible = true;
                    }
                }
                if (_DeviceConfiguration[1])
                {
                    if (_PlcSignal[1])
                    {
                        Pic_GroundCoil2.Visible = !Pic_GroundCoil2.Visible;
                    }
                    else
                    {
                        Pic_GroundCoil2.Visible = true;
                    }
                }
                if (_DeviceConfiguration[2])
                {
                    foreach (Control PnlTrafficLight1 in Pic_TrafficLight1.Controls)
                    {
                        if (PnlTrafficLight1.Name == "Pnl_TrafficLight1")
                        {
                            if (!_PlcSignal[2])
                            {
                                PnlTrafficLight1.Location = new Point(0, 0);
                            }
                            else
                            {
                                PnlTrafficLight1.Location = new Point(0, Pic_TrafficLight1.Height / 2);
                            }
                        }
                    }
                }
                if (_DeviceConfiguration[3])
                {
                    foreach (Control PnlTrafficLight2 in Pic_TrafficLight2.Controls)
                    {
                        if (PnlTrafficLight2.Name == "Pnl_TrafficLight2")
                        {
                            if (!_PlcSignal[3])
                            {
                                PnlTrafficLight2.Location = new Point(0, 0);
                            }
                            else
                            {
                                PnlTrafficLight2.Location = new Point(0, Pic_TrafficLight2.Height / 2);
                            }
                        }
                    }
                }
                if (_DeviceConfiguration[4])
                {
                    foreach (Control Pnl_Gate1 in Controls)
                    {
                        if (Pnl_Gate1.Name == "Pnl_Gate1")
                        {
                            if (_PlcSignal[4])
                            {
                                Pnl_Gate1.Visible = true;
                            }
                            else
                            {
                                Pnl_Gate1.Visible = false;
                            }
                        }
                    }
                }
                if (_DeviceConfiguration[5])
                {
                    foreach (Control Pnl_Gate2 in Controls)
                    {
                        if (Pnl_Gate2.Name == "Pnl_Gate2")
                        {
                            if (_PlcSignal[5])
                            {
                                Pnl_Gate2.Visible = true;
                            }
                            else
                            {
                                Pnl_Gate2.Visible = false;
                            }
                        }
                    }
                }
                if (_DeviceConfiguration[6])
                {
                    foreach (Control Pnl_Grating1 in Controls)
                    {
                        if (Pnl_Grating1.Name == "Pnl_Grating1")
                        {
                            if (_PlcSignal[6])
                            {
                                // A grating overlay blinks while its flag is set and is hidden
                                // when the flag is off.
                                Pnl_Grating1.Visible = !Pnl_Grating1.Visible;
                            }
                            else
                            {
                                Pnl_Grating1.Visible = false;
                            }
                        }
                    }
                }
                if (_DeviceConfiguration[7])
                {
                    foreach (Control Pnl_Grating2 in Controls)
                    {
                        if (Pnl_Grating2.Name == "Pnl_Grating2")
                        {
                            if (_PlcSignal[7])
                            {
                                Pnl_Grating2.Visible = !Pnl_Grating2.Visible;
                            }
                            else
                            {
                                Pnl_Grating2.Visible = false;
                            }
                        }
                    }
                }
                if (_DeviceConfiguration[8])
                {
                    // The loop matches the overlay panel named Pnl_Grating3, not the picture field
                    // of a similar name.
                    foreach (Control Pic_Grating3 in Controls)
                    {
                        if (Pic_Grating3.Name == "Pnl_Grating3")
                        {
                            if (_PlcSignal[8])
                            {
                                Pic_Grating3.Visible = !Pic_Grating3.Visible;
                            }
                            else
                            {
                                Pic_Grating3.Visible = false;
                            }
                        }
                    }
                }
                if (_DeviceConfiguration[9])
                {
                    foreach (Control Pic_Grating4 in Controls)
                    {
                        if (Pic_Grating4.Name == "Pnl_Grating4")
                        {
                            if (_PlcSignal[9])
                            {
                                Pic_Grating4.Visible = !Pic_Grating4.Visible;
                            }
                            else
                            {
                                Pic_Grating4.Visible = false;
                            }
                        }
                    }
                }
                times = 0;
            }
        }

        /// <summary>
        /// Scales the control and two levels of children by the ratios. Convert.ToInt32 rounds half
        /// to even, so with 0.5 a width of 297 becomes 148. Fonts are left as they are.
        /// </summary>
        private void PnlSizeChange(float WidthScale, float HeightScale)
        {
            Size = new Size(Convert.ToInt32(Width * WidthScale), Convert.ToInt32(Height * HeightScale));
            foreach (Control c in Controls)
            {
                c.Size = new Size(Convert.ToInt32(c.Width * WidthScale), Convert.ToInt32(c.Height * HeightScale));
                c.Location = new Point(Convert.ToInt32(c.Location.X * WidthScale), Convert.ToInt32(c.Location.Y * HeightScale));
                if (c.HasChildren)
                {
                    foreach (Control g in c.Controls)
                    {
                        g.Size = new Size(Convert.ToInt32(g.Width * WidthScale), Convert.ToInt32(g.Height * HeightScale));
                        g.Location = new Point(Convert.ToInt32(g.Location.X * WidthScale), Convert.ToInt32(g.Location.Y * HeightScale));
                    }
                }
            }
        }
        /// <summary>
        /// A right-click, while RightButtonEnabled is true, lets the user overwrite the weight
        /// text. Cancelling returns "", which parses to 0, so the weight becomes "0".
        /// </summary>
        private void BtnDataMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && RightButtonEnabled)
            {
                float value;
                float.TryParse(InputBox("请输入重量:", "", "0"), out value);
                _InstrumentSignal[0] = value.ToString();
            }
        }

        /// <summary>
        /// Builds a small modal prompt: Caption is the title, Hint is the label, and Default is
        /// preselected in the text box. It returns the typed text on OK and "" otherwise.
        /// </summary>
        private string InputBox(string Caption, string Hint, string Default)
        {
            Form Form1 = new Form
            {
                MinimizeBox = false,
                MaximizeBox = false,
                StartPosition = FormStartPosition.CenterScreen,
                Width = 220,
                Height = 150,
                Text = Caption
            };
            Label Label1 = new Label
            {
                Text = Hint,
                Left = 10,
                Top = 20,
                Parent = Form1,
                AutoSize = true
            };
            TextBox TextBox1 = new TextBox
            {
                Left = 30,
                Top = 45,
                Width = 160,
                Parent = Form1,
                Text = Default
            };
            TextBox1.SelectAll();
            Button Button1 = new Button
            {
                Left = 30,
                Top = 80,
                Parent = Form1,
                Text = "确定"
            };
            // Pressing Enter triggers the OK button, and its DialogResult closes the dialog with
            // OK.
            Form1.AcceptButton = Button1;
            Button1.DialogResult = DialogResult.OK;

            Button Button2 = new Button
            {
                Left = 120,
                Top = 80,
                Parent = Form1,
                Text = "取消",
                DialogResult = DialogResult.Cancel
            };

            try
            {
                if (Form1.ShowDialog() == DialogResult.OK)//如果点击了确定
                {
                    return TextBox1.Text;
                }
                else
                {
                    return "";
                }
            }
            finally
            {
                // The dialog is disposed in finally, after the text has been read, on both the OK
                // and cancel paths.
                Form1.Dispose();
            }
        }
    }
}
