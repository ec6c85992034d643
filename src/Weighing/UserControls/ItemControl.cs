/*
 * Shows one dictionary value as a clickable label whose text is the value, and forwards label
 * clicks as ItemClick.
 */
using SydaDor.Common;
using System;
using System.Windows.Forms;

namespace Weighing.UserControls
{
    public partial class ItemControl : UserControl
    {
        public ItemControl()
        {
            InitializeComponent();
        }

        public event ClickHandle ItemClick;

        public string ItemValue
        {
            get
            {
                return this.lblItemTitle.Text;
            }
            set
            {
                this.lblItemTitle.Text = value;
            }
        }

        private void lblItemTitle_Click(object sender, EventArgs e)
        {
            if (ItemClick != null)
            {
                // The Label, not this control, is passed as sender; InfoControl casts it back to
                // Label.
                ItemClick(sender, new EventArgs());
            }
            else
            {
                MessageBox.Show("未赋值");
            }
        }
    }
}
