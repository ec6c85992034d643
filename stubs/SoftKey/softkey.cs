// Stand-in for the vendor soft-keyboard control SoftKey.softkey: a panel of key buttons; a click
// puts the key's caption in Txt and raises UserControlBtnClicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoftKey
{
    public class softkey : UserControl
    {
        private static readonly string[] Keys =
        {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "0",
            "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P",
            "A", "S", "D", "F", "G", "H", "J", "K", "L", "回删",
            "Z", "X", "C", "V", "B", "N", "M", "挂", "学", "关闭",
        };

        public string Txt { get; private set; } = "";
        public event EventHandler UserControlBtnClicked;

        public softkey()
        {
            var grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 10, RowCount = Keys.Length / 10 };
            foreach (string key in Keys)
            {
                var button = new Button { Text = key, Dock = DockStyle.Fill, Margin = new Padding(1) };
                button.Click += (sender, e) =>
                {
                    Txt = ((Button)sender).Text;
                    UserControlBtnClicked?.Invoke(this, EventArgs.Empty);
                };
                grid.Controls.Add(button);
            }
            Controls.Add(grid);
            Size = new Size(494, 340);
        }
    }
}
