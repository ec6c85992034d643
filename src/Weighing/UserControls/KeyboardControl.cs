/*
 * Builds an on-screen letter keyboard: it makes one FontControl per entry in
 * ClientData.LetterList, places each in one of five row panels, and forwards each key's click to
 * subscribers of FontClick. Keys are built only once, in the constructor, so LetterList must
 * already be filled when the control is created.
 */
using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Windows.Forms;

namespace Weighing.UserControls
{
    /// <summary>
    /// 拼音字母键盘
    /// </summary>
    public partial class KeyboardControl : UserControl
    {
        public KeyboardControl()
        {
            InitializeComponent();
            // InitControl adds keys to the row panels, so it must run after InitializeComponent
            // has created them.
            InitControl();
        }

        public event ClickHandle FontClick;

        /// <summary>
        /// 初始化数据键
        /// </summary>
        private void InitControl()
        {
            FontControl fontControl;
            foreach (FontModel item in ClientData.LetterList)
            {
                fontControl = new FontControl();
                fontControl.Margin = new Padding(9, 0, 0, 5);
                // A width or height of zero or less falls back to 50, and the same value goes to
                // both the control's size and its SetWidth/SetHeight.
                if (item.Width > 0)
                {
                    fontControl.Width = item.Width;
                    fontControl.SetWidth = item.Width;
                }
                else
                {
                    fontControl.Width = 50;
                    fontControl.SetWidth = 50;
                }
                if (item.Height > 0)
                {
                    fontControl.Height = item.Height;
                    fontControl.SetHeight = item.Height;
                }
                else
                {
                    fontControl.Height = 50;
                    fontControl.SetHeight = 50;
                }
                fontControl.SetFontImage = ClientData.LetterUrl + item.Code;
                fontControl.SetFontTag = item.Name;
                fontControl.FontClick += View_FontClick;
                // An entry whose Row is not 1 to 5 still gets a control with its click handler
                // attached, but it is never added to a panel, so it is not shown.
                if (item.Row == 1)
                {
                    fontControl.Parent = layoutRow1;
                    layoutRow1.Controls.Add(fontControl);
                }
                else if (item.Row == 2)
                {
                    fontControl.Parent = layoutRow2;
                    layoutRow2.Controls.Add(fontControl);
                }
                else if (item.Row == 3)
                {
                    fontControl.Parent = layoutRow3;
                    layoutRow3.Controls.Add(fontControl);
                }
                else if (item.Row == 4)
                {
                    fontControl.Parent = layoutRow4;
                    layoutRow4.Controls.Add(fontControl);
                }
                else if (item.Row == 5)
                {
                    fontControl.Parent = layoutRow5;
                    layoutRow5.Controls.Add(fontControl);
                }
            }
        }

        private void View_FontClick(Object sender, EventArgs e)
        {
            if(this.FontClick != null)
            {
                // The original key is passed as sender with a new empty EventArgs, so subscribers
                // must read the pressed key from sender.
                FontClick(sender, new EventArgs());
            }
            else
            {
                // If nothing has subscribed, each key press shows this message box instead.
                MessageBox.Show("请绑定事件！");
            }
        }
    }
}
