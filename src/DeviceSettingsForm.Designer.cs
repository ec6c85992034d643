using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// What DeviceSettingsForm.PortsAndChannels.cs and .ReadersAndConnections.cs use: the form's designer
/// part (InitializeComponent; its layout and the names the designer gave are not in the code, so
/// each declared control is made and named after its field, grouped by the name it starts with,
/// and the device slots are made under the names the code finds them by),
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
        AddDeviceSlots();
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

    /// <summary>
    /// The device slots that OnFormLoad fills and the save, preview and port buttons read, found by
    /// the names the code gives them: one group per net-port row (labeltext1 to 36: slots 1 to 8
    /// the weighbridges, 9 to 24 the video channels, 25 to 32 the cameras, four pages each; 33 to
    /// 36 the rest), and the groups of serial ports 12 and 13.
    /// </summary>
    private void AddDeviceSlots()
    {
        TabPage[] pages = { TabPage1, TabPage1, TabPage2, TabPage2, TabPage3, TabPage4, TabPage5, TabPage6, TabPage7, TabPage8, TabPage9 };
        for (int n = 1; n <= 36; n++)
        {
            var slot = new GroupBox { Name = "labeltext" + n, Dock = DockStyle.Top, Height = 120 };
            AddSlotBox(slot, new TextBox(), "ID" + n);
            AddSlotBox(slot, new ComboBox(), "Model" + n);
            AddSlotBox(slot, new TextBox(), "IP" + n);
            AddSlotBox(slot, new TextBox(), "Port" + n);
            AddSlotBox(slot, new CheckBox(), "checkBox" + n);
            if (n < 33)
            {
                AddSlotBox(slot, new TextBox(), "Userername" + n);
                AddSlotBox(slot, new TextBox(), "Password" + n);
                AddSlotBox(slot, new TextBox(), "Channel" + n);
                AddSlotBox(slot, new TextBox(), "MinRecord" + n);
                AddSlotBox(slot, new TextBox(), "MaxRecord" + n);
                AddSlotBox(slot, new Label(), "videoText2" + n);
                // The save button of a slot is named videoText1 and the slot number.
                Button save = AddSlotBox(slot, new Button(), "videoText1" + n);
                save.Click += SaveNetPort;
                Button preview = AddSlotBox(slot, new Button { Text = Weighing.MultiLanguage.Translate("预览", string.Empty) }, "preview" + n);
                preview.Click += AddChannelPanel;
            }
            if (n <= 8)
            {
                var io = AddSlotBox(slot, new GroupBox { Height = 40, Width = 460 }, "checkcomm" + n);
                foreach (string address in new[] { "DI1_addr", "DI2_addr", "DO1_addr", "DO2_addr", "R485_addr", "R232_addr" })
                {
                    AddSlotBox(io, new TextBox(), address + n);
                }
                AddSlotBox(slot, new CheckBox(), "Priority" + n);
                AddSlotBox(slot, new TextBox(), "firstweight" + n);
                AddSlotBox(slot, new TextBox(), "secondweight" + n);
            }
            if (n >= 9 && n <= 24)
            {
                AddSlotBox(slot, new CheckBox(), "videocheckBox" + n);
            }
            if (n >= 9 && n <= 16)
            {
                AddSlotBox(slot, new TextBox(), "RecordModel" + n);
                AddSlotBox(slot, new TextBox(), "VideoSignal" + n);
            }
            TabPage page = pages[Math.Min((n - 1) / 4, pages.Length - 1)];
            page.AutoScroll = true;
            page.Controls.Add(slot);
        }
        foreach (int id in new[] { 12, 13 })
        {
            var port = new GroupBox { Name = "commPort" + id, Dock = DockStyle.Top, Height = 80 };
            var portName = AddSlotBox(port, new ComboBox(), "comName" + id);
            AddSlotBox(port, new TextBox(), "comBaudrate" + id);
            AddSlotBox(port, new TextBox(), "comDatabits" + id);
            var parity = AddSlotBox(port, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "comParity" + id);
            parity.Items.AddRange(Enum.GetNames(typeof(System.IO.Ports.Parity)));
            AddSlotBox(port, new TextBox(), "comStopbits" + id);
            AddSlotBox(port, new CheckBox(), "Enbles" + id);
            Button save = AddSlotBox(port, new Button { Text = Weighing.MultiLanguage.Translate("保存", string.Empty) }, "btncommSet" + id);
            save.Click += SaveCommPort;
            Button open = AddSlotBox(port, new Button { Text = Weighing.MultiLanguage.Translate("打开", string.Empty) }, "btnOpen" + id);
            open.Click += ToggleSerialPort;
            ReaderTabPage.Controls.Add(port);
        }
    }

    /// <summary>Adds a named box to a slot group, after the boxes already in it.</summary>
    private static T AddSlotBox<T>(Control slot, T box, string name) where T : Control
    {
        int index = slot.Controls.Count;
        box.Name = name;
        box.Width = box is GroupBox ? box.Width : 70;
        box.Location = new System.Drawing.Point(6 + (index % 6) * 76, 18 + (index / 6) * 26);
        slot.Controls.Add(box);
        return box;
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
