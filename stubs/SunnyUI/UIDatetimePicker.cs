// Stands in for Sunny.UI (not served by any registry): UIDatetimePicker.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>A date and time picker shown as yyyy-MM-dd HH:mm:ss, as Sunny.UI shows it.</summary>
    public class UIDatetimePicker : DateTimePicker
    {
        public UIDatetimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd HH:mm:ss";
        }

        public Rectangle ZoomScaleRect { get; set; }
        public Color FillColor { get; set; } = Color.White;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public string Watermark { get; set; }
        public int MaxLength { get; set; }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }
    }
}
