using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SydaDor.Common;
using SydaDor.Entity;

namespace Weighing.UserControls
{
    /// <summary>
    /// The plate keyboard of the car-number page: the province keys (ClientData.CarNumberList)
    /// followed by the digit and letter keys (ClientData.LetterList), each a FontControl; a press
    /// raises FontClick with the key as sender.
    /// </summary>
    public class CarNumberControl : UserControl
    {
        private readonly FlowLayoutPanel layoutKeys = new FlowLayoutPanel();

        public event ClickHandle FontClick;

        public CarNumberControl()
        {
            layoutKeys.Dock = DockStyle.Fill;
            Controls.Add(layoutKeys);
            var keys = new List<FontModel>(ClientData.CarNumberList);
            keys.AddRange(ClientData.LetterList);
            foreach (FontModel item in keys)
            {
                int width = item.Width > 0 ? item.Width : 50;
                int height = item.Height > 0 ? item.Height : 50;
                var key = new FontControl { Width = width, Height = height, SetWidth = width, SetHeight = height, Margin = new Padding(9, 0, 0, 5) };
                key.SetFontImage = ClientData.LetterUrl + item.Code;
                key.SetFontTag = item.Name;
                key.FontClick += (s, e) => FontClick?.Invoke(s, EventArgs.Empty);
                layoutKeys.Controls.Add(key);
            }
        }
    }
}
