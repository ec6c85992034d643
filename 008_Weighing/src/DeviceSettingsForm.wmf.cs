using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// What DeviceSettingsForm.2 and .3 use and the first commit does not hold: the form's designer
/// part (InitializeComponent; its layout and the names the designer gave are not in the code, so
/// each declared control is made and named after its field, grouped by the name it starts with),
/// the invisible tab control that unwanted pages are moved to, the readers' extra serial groups
/// and the state objects of the worker and UI-thread callbacks.
/// </summary>
public sealed partial class DeviceSettingsForm
{
    private TabControl hiddenTabs;

    /// <summary>The serial settings of reader 1, shown while its link combo reads 串口.</summary>
    private GroupBox reader1ExtraGroup;

    /// <summary>The serial settings of reader 2, shown while its link combo reads 串口.</summary>
    private GroupBox reader2ExtraGroup;

    private void InitializeComponent()
    {
        components = new Container();
        SuspendLayout();
        // The form's own controls only: not the main window it talks to (a Form), nor hiddenTabs,
        // which OnFormLoad makes.
        FieldInfo[] fields = typeof(DeviceSettingsForm).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => typeof(Control).IsAssignableFrom(f.FieldType) && !typeof(Form).IsAssignableFrom(f.FieldType) && f.Name != nameof(hiddenTabs))
            .ToArray();
        foreach (FieldInfo field in fields)
        {
            var control = (Control)Activator.CreateInstance(field.FieldType);
            control.Name = field.Name;
            field.SetValue(this, control);
        }
        MainTabControl.Dock = DockStyle.Fill;
        MainTabControl.TabPages.AddRange(new[] { TabPage1, TabPage2, TabPage3, TabPage4, TabPage5, TabPage6, TabPage7, TabPage8, TabPage9, ReaderTabPage });
        Controls.Add(MainTabControl);
        SettingsTabControl.Dock = DockStyle.Fill;
        TabPage1.Controls.Add(SettingsTabControl);

        // Each control goes into the group box whose name (without "GroupBox") its own name starts
        // with, the longest such name first; the reader's extra serial boxes into its extra group.
        var groups = fields.Where(f => f.FieldType == typeof(GroupBox)).Select(f => (GroupBox)f.GetValue(this)).ToList();
        foreach (FieldInfo field in fields.Where(f => !typeof(TabPage).IsAssignableFrom(f.FieldType) && !typeof(TabControl).IsAssignableFrom(f.FieldType)))
        {
            var control = (Control)field.GetValue(this);
            if (control == reader1ExtraGroup || control == reader2ExtraGroup)
            {
                continue;
            }
            GroupBox parent = groups
                .Where(g => g != control && g.Name.EndsWith("GroupBox") && control.Name.StartsWith(g.Name.Substring(0, g.Name.Length - "GroupBox".Length)) && g.Name.Length - "GroupBox".Length > 0)
                .OrderByDescending(g => g.Name.Length)
                .FirstOrDefault();
            if (parent != null)
            {
                control.Dock = DockStyle.Top;
                parent.Controls.Add(control);
            }
            else if (control is GroupBox)
            {
                control.Dock = DockStyle.Top;
                (control.Name.StartsWith("Reader") ? ReaderTabPage : TabPage2).Controls.Add(control);
            }
        }
        reader1ExtraGroup.Controls.AddRange(new Control[] { Reader1TextBox1, Reader1TextBox2, Reader1TextBox3, Reader1Label1, Reader1Label2, Reader1Label3 });
        reader2ExtraGroup.Controls.AddRange(new Control[] { Reader2TextBox1, Reader2TextBox2, Reader2TextBox3, Reader2Label1, Reader2Label2, Reader2Label3 });
        Reader1GroupBox.Controls.Add(reader1ExtraGroup);
        Reader2GroupBox.Controls.Add(reader2ExtraGroup);
        Reader1ComboBox.TextChanged += ToggleReader1ExtraGroup;
        Reader2ComboBox.TextChanged += ToggleReader2ExtraGroup;

        ClientSize = new System.Drawing.Size(1024, 700);
        StartPosition = FormStartPosition.CenterScreen;
        Load += OnFormLoad;
        FormClosing += OnFormClosing;
        ResumeLayout(false);
    }

    /// <summary>A connection test of a net device button: the button, its device row and the mode picked there.</summary>
    private sealed class ButtonContext
    {
        public DeviceSettingsForm Owner;
        public Button ActionButton;
        public string Caption;
        public string Title;
        public Control Parent;

        /// <summary>Reads the mode on the combo's own thread.</summary>
        public void ReadTitle()
        {
            Title = Parent.Text;
        }

        /// <summary>Tests the address and port of the button's row in the picked mode.</summary>
        public void RunTest()
        {
            string ip = ActionButton.Parent.Controls.Find("textBox_netip" + Caption, false)[0].Text;
            string port = ActionButton.Parent.Controls.Find("textBox_netport" + Caption, false)[0].Text;
            Owner.TestTcpConnection(Title, ip, port, ActionButton);
        }
    }

    /// <summary>The button of a connection test, restored when the test ends.</summary>
    private sealed class ButtonHolder
    {
        public Button Trigger;

        public void RestoreConnectButton()
        {
            Trigger.Enabled = true;
            Trigger.Text = "UDP连接";
        }

        public void RestoreListenButton()
        {
            Trigger.Enabled = true;
            Trigger.Text = "UDP监听";
        }
    }

    /// <summary>A reader message posted to the UI thread: kept as the reader's last message.</summary>
    private sealed class LogMessageState
    {
        public DeviceSettingsForm Owner;
        public int Index;
        public string Text;

        public void Run()
        {
            if (Owner.messages == null || Owner.messages.Length <= Index)
            {
                Array.Resize(ref Owner.messages, Index + 1);
            }
            Owner.messages[Index] = Text;
        }
    }

    /// <summary>A reader status posted to the UI thread: shown in the reader's first box.</summary>
    private sealed class LabelContext
    {
        public DeviceSettingsForm Owner;
        public int Offset;
        public string Name;

        public void Run()
        {
            (Offset == 2 ? Owner.Reader2TextBox1 : Owner.Reader1TextBox1).Text = Name;
        }
    }
}
