// Stands in for Sunny.UI (not served by any registry): UILabel, UILedDisplay, UITextBox, UIDoubleUpDown.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UILedDisplay : Label
    {
    }

    public class UITextBox : TextBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public bool ShowText { get; set; } = true;
        public bool ShowScrollBar { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public string Watermark { get; set; }
        public Color FillColor { get; set; } = Color.White;
        public Point ButtonSymbolOffset { get; set; }
        public double Maximum { get; set; } = double.MaxValue;
        public double Minimum { get; set; } = double.MinValue;

        /// <summary>The text read as an integer (0 when it is not one); setting it writes the text.</summary>
        public int IntValue
        {
            get
            {
                int value;
                return int.TryParse(Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : 0;
            }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>The text read as a number (0 when it is not one); setting it writes the text.</summary>
        public double DoubleValue
        {
            get
            {
                double value;
                return double.TryParse(Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : 0;
            }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }
    }

    /// <summary>An up-down box whose value, bounds and step are doubles.</summary>
    public class UIDoubleUpDown : NumericUpDown
    {
        public UIDoubleUpDown()
        {
            base.Maximum = decimal.MaxValue;
            base.Minimum = decimal.MinValue;
            DecimalPlaces = 1;
            Increment = 0.1m;
        }

        public Rectangle ZoomScaleRect { get; set; }
        public bool ShowText { get; set; } = true;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Max(base.Minimum, Math.Min(base.Maximum, (decimal)value)); }
        }

        public new double Maximum
        {
            get { return (double)base.Maximum; }
            set { base.Maximum = (decimal)value; }
        }

        public new double Minimum
        {
            get { return (double)base.Minimum; }
            set { base.Minimum = (decimal)value; }
        }
    }
}
