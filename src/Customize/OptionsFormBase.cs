using System;
using System.Drawing;
using System.Windows.Forms;

namespace Customize
{
    /// <summary>
    /// The plain options form that the written options forms of the customizations share: one row
    /// per option (a label and its box) and Save / Close below. Save copies the boxes into the
    /// customizer (ApplyOptions) and stores its options with SaveDBOptions, as the other options
    /// forms do.
    /// </summary>
    public class OptionsFormBase : Form
    {
        private readonly TableLayoutPanel table;
        private readonly CustomizerBase owner;

        /// <summary>
        /// The designer needs a parameterless constructor.
        /// </summary>
        public OptionsFormBase() : this(null, "设置")
        {
        }

        protected OptionsFormBase(CustomizerBase owner, string title)
        {
            this.owner = owner;
            table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(10) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            var btnSave = new Button { Text = "保存", Size = new Size(100, 35) };
            var btnClose = new Button { Text = "关闭", Size = new Size(100, 35) };
            btnSave.Click += BtnSave_Click;
            btnClose.Click += (s, e) => Close();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 50, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(10, 5, 10, 5) };
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnSave);

            Controls.Add(table);
            Controls.Add(buttons);
            ClientSize = new Size(520, 420);
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
        }

        /// <summary>
        /// Adds a row with a label and the given box.
        /// </summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            int row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = label, Anchor = AnchorStyles.Right, AutoSize = true }, 0, row);
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            table.Controls.Add(control, 1, row);
            return control;
        }

        /// <summary>
        /// Adds a text box holding the given text.
        /// </summary>
        protected TextBox AddText(string label, string text)
        {
            return AddRow(label, new TextBox { Text = text });
        }

        /// <summary>
        /// Adds a check box, checked as given.
        /// </summary>
        protected CheckBox AddCheck(string text, bool check)
        {
            return AddRow(string.Empty, new CheckBox { Text = text, Checked = check, AutoSize = true });
        }

        /// <summary>
        /// Copies what the boxes hold into the customizer's options; called before they are saved.
        /// </summary>
        protected virtual void ApplyOptions()
        {
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            ApplyOptions();
            var result = owner != null && owner.SaveDBOptions() > 0;
            MessageBox.Show(result ? "保存成功" : "保存失败");
            if (result)
            {
                Close();
            }
        }
    }
}
