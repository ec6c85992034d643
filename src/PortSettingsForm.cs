/*
 * Edits and applies the serial-port settings of one device type, chosen when the form is built.
 * The constructor keeps only the tabs whose name contains that type, adds numbered tabs for types
 * given a count above one, and tags each tab with the record id parsed from its name. Loading the
 * form and each tab switch move the type's shared panel into the selected tab, set PortId and the
 * log box, and read the stored record into the controls. Save reads the same controls back by name
 * prefix plus the numeric type, writes one update through CommPortBLL, then opens or closes the
 * matching port on the main form. Most buttons write commands to ports or channels owned by the
 * main form, and receive threads push text into the log through AppendOutputToOpenForm when PortId
 * matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using UHFReader18demomain;
using DeviceKit.Device;

public sealed class PortSettingsForm : Form
{
    /// <summary>
    /// Receive log for the current device type, found by name on each tab switch. It stays null
    /// until the first switch, and AppendOutput ignores text while it is null.
    /// </summary>
    TextBox datalist;

    /// <summary>
    /// Set by the constructor before ViewTab runs. Its numeric value is the name suffix of every
    /// control that Save and GetCommPortInfo look up, so a type whose number has no matching
    /// controls fails those lookups.
    /// </summary>
    private CommPortDeviceType deviceType;
    /// <summary>
    /// Taken from the part of the selected tab's name after '_' on every tab switch. CommPortOpen
    /// maps it to a main-form port, and AppendOutput drops text for any other id.
    /// </summary>
    public CommPortDeviceID PortId;
    /// <summary>
    /// Supplied by the caller and read only in GetCommPortInfo when no record is found, where entry
    /// 5 goes into the log.
    /// </summary>
    public string[] Messages;
    /// <summary>
    /// Looked up by name once, when the form is constructed, so the main form must already be open.
    /// The as-cast yields null when nothing is found under that name or the form found is not a
    /// WeighingMainForm.
    /// </summary>
    readonly WeighingMainForm mainfrm = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;

    private IContainer components;
    /// <summary>
    /// Tab names carry the device ids. TextBoxList and GetCommPortInfo read them after the first
    /// three characters, and comtype_SelectedIndexChanged reads the part after the '_'.
    /// </summary>
    private TabControl comtype;
    private TabPage tabMeter;
    private TabPage tabInput;
    private TabPage tabScale;
    private Button btnSaveMeter;
    /// <summary>
    /// Starts hidden. The Click handler of chkMeterAdvanced sets its visibility to that box's
    /// checked state.
    /// </summary>
    private GroupBox groupBox5;
    private Label lblMeterDecimals;
    private Label lblMeterEnd;
    private Label lblMeterStart;
    private Label lblMeterFrame;
    private ComboBox cbox_Protocol;
    private Label lblMeterModel;
    private GroupBox groupMeterPort;
    private ComboBox cboxMeterStopBits;
    private Label lblMeterStopBits;
    private ComboBox cboxMeterParity;
    private Label lblMeterParity;
    private ComboBox cboxMeterDataBits;
    private Label lblMeterDataBits;
    private ComboBox cboxMeterBaudRate;
    private Label lblMeterBaudRate;
    private ComboBox cboxMeterPort;
    private Label lblMeterPort;
    private CheckBox chkMeterEnable;
    private Button btnSaveInput;
    private GroupBox groupInputProtocol;
    private Label lblInputDecimals;
    private Label lblInputEnd;
    private Label lblInputStart;
    private Label lblInputFrame;
    private ComboBox cboxInputModel;
    private Label lblInputModel;
    private GroupBox groupInputPort;
    private ComboBox cboxInputStopBits;
    private Label lblInputStopBits;
    private ComboBox cboxInputParity;
    private Label lblInputParity;
    private ComboBox cboxInputDataBits;
    private Label lblInputDataBits;
    private ComboBox cboxInputBaudRate;
    private Label lblInputBaudRate;
    private ComboBox cboxInputPort;
    private Label lblInputPort;
    private CheckBox chkInputEnable;
    private Button btnSaveScale;
    private GroupBox groupScaleProtocol;
    private Label lblScaleDecimals;
    private Label lblScaleEnd;
    private Label lblScaleStart;
    private Label lblScaleFrame;
    private ComboBox cboxScaleModel;
    private Label lblScaleModel;
    private GroupBox groupScalePort;
    private ComboBox cboxScaleStopBits;
    private Label lblScaleStopBits;
    private ComboBox cboxScaleParity;
    private Label lblScaleParity;
    private ComboBox cboxScaleDataBits;
    private Label lblScaleDataBits;
    private ComboBox cboxScaleBaudRate;
    private Label lblScaleBaudRate;
    private ComboBox cboxScalePort;
    private Label lblScalePort;
    private CheckBox chkScaleEnable;
    private TextBox txtMeterDecimals;
    private TextBox txtMeterEnd;
    private TextBox txtMeterFrame;
    private TextBox txtMeterStart;
    private TextBox txtInputDecimals;
    private TextBox txtInputEnd;
    private TextBox txtInputFrame;
    private TextBox txtInputStart;
    private TextBox txtScaleDecimals;
    private TextBox txtScaleEnd;
    private TextBox txtScaleFrame;
    private TextBox txtScaleStart;
    public TextBox MeterLogBox;
    public TextBox InputLogBox;
    public TextBox ScaleLogBox;
    private ComboBox cboxMeterByteOrder;
    private Label lblMeterByteOrder;
    private ComboBox cboxInputByteOrder;
    private Label lblInputByteOrder;
    private ComboBox cboxScaleByteOrder;
    private Label lblScaleByteOrder;
    private Label lblMeterUnit;
    private TextBox txtMeterLeftCount;
    private TextBox txtMeterLeftStart;
    private Label lblMeterLeftCount;
    private Label lblMeterLeftStart;
    private Label lblInputUnit;
    private TextBox txtInputLeftCount;
    private TextBox txtInputLeftStart;
    private Label lblInputLeftCount;
    private Label lblInputLeftStart;
    private Label lblScaleUnit;
    private TextBox txtScaleLeftCount;
    private TextBox txtScaleLeftStart;
    private Label lblScaleLeftCount;
    private Label lblScaleLeftStart;
    private CheckBox chkMeterHex;
    private CheckBox chkInputHex;
    private CheckBox chkScaleHex;
    private GroupBox groupInputs;
    private CheckBox cbox_EnableInput1;
    private CheckBox cbox_EnableInput2;
    private CheckBox cbox_EnableInput3;
    private CheckBox cbox_EnableInput4;
    private CheckBox cbox_EnableInput5;
    private CheckBox cbox_EnableInput6;
    private CheckBox cbox_EnableInput7;
    private CheckBox cbox_EnableInput8;
    private TabPage tabRfid;
    private Button btnSaveRfid;
    public TextBox RfidLogBox;
    private GroupBox groupRfidProtocol;
    private CheckBox chkRfidHex;
    private Label lblRfidUnit;
    private TextBox txtRfidLeftCount;
    private TextBox txtRfidLeftStart;
    private Label lblRfidLeftCount;
    private Label lblRfidLeftStart;
    private ComboBox cboxRfidByteOrder;
    private Label lblRfidByteOrder;
    private TextBox txtRfidDecimals;
    private TextBox txtRfidEnd;
    private TextBox txtRfidFrame;
    private TextBox txtRfidStart;
    private Label lblRfidDecimals;
    private Label lblRfidEnd;
    private Label lblRfidStart;
    private Label lblRfidFrame;
    private ComboBox cboxRfidModel;
    private Label lblRfidModel;
    private GroupBox groupRfidPort;
    private ComboBox cboxRfidStopBits;
    private Label lblRfidStopBits;
    private ComboBox cboxRfidParity;
    private Label lblRfidParity;
    private ComboBox cboxRfidDataBits;
    private Label lblRfidDataBits;
    private ComboBox cboxRfidBaudRate;
    private Label lblRfidBaudRate;
    private ComboBox cboxRfidPort;
    private Label lblRfidPort;
    private CheckBox chkRfidEnable;
    private GroupBox groupReader;
    /// <summary>
    /// Holds the reader address as hex, at most two characters because of MaxLength, so 00 to FF.
    /// It is parsed as hex for the reader commands and stored as decimal by Save.
    /// </summary>
    public TextBox ReaderAddressBox;
    private Label lblReaderAddress;
    private Button btnReader;
    public ComboBox WorkModeCombo;
    private Label lblWorkMode;
    private Button btnSetWorkMode;
    public ComboBox RegionCombo;
    private Label lblRegion;
    private GroupBox groupProtocol;
    public RadioButton ProtocolRadio1;
    public RadioButton ProtocolRadio2;
    private GroupBox groupOptions;
    public RadioButton OptionRadio1;
    public RadioButton OptionRadio2;
    public RadioButton OptionRadio3;
    public RadioButton OptionRadio4;
    public RadioButton OptionRadio5;
    public RadioButton OptionRadio6;
    public RadioButton OptionRadio7;
    public RadioButton OptionRadio8;
    public RadioButton OptionRadio9;
    /// <summary>
    /// Saved and loaded only for the Badbits type, together with txt_MoreThan, cbox_Wiring and
    /// cbox_CuttingSignal.
    /// </summary>
    private TextBox txt_LessThan;
    private TextBox txt_MoreThan;
    private Label lblLessThan;
    private Label lblMoreThan;
    private ComboBox cbox_Wiring;
    private Label lblWiring;
    private ComboBox cbox_CuttingSignal;
    private Label lblCuttingSignal;
    private Button btnClearScale;
    private Button btnScaleCalibrate;
    private Button btnScaleSelection;
    private Label lblScaleSelection;
    private Button btnScaleMode;
    private TextBox txtScaleMode;
    private Label lblScaleMode;
    private ComboBox cboxScaleSelection;
    private CheckBox chkMeterAdvanced;
    /// <summary>
    /// Each panel holds all the controls of one device type. comtype_SelectedIndexChanged finds it
    /// by name and reparents it into whichever tab is selected.
    /// </summary>
    private Panel panelMeter;
    private Panel panelScale;
    private Panel panelRfid;
    private Panel panelInput;

    public PortSettingsForm(CommPortDeviceType type)
    {
        InitializeComponent();
        this.EscapeToQuit();
        SkinManager.ApplySkin(this, true, new Control[0]);
        // Must run before ViewTab and TextBoxList, which read the type through GetDeviceType.
        SetDeviceType(type);

        // TextBoxList comes after this, so only the kept tabs and the added numbered tabs get a
        // Tag. Each added tab's name must therefore also parse as a CommPortDeviceID.
        ViewTab();
        TextBoxList();
    }
    public CommPortDeviceType GetDeviceType()
    {
        return deviceType;
    }
    /// <summary>
    /// Tabs are chosen only in the constructor. Changing the type later does not change the tabs,
    /// but it does change the suffix used for every control lookup.
    /// </summary>
    public void SetDeviceType(CommPortDeviceType val)
    {
        deviceType = val;
    }
    private void fmSyssetting_Load(object sender, EventArgs e)
    {
        MultiLanguage.Translate(Name, this);

        GetOpenPath();
        // GetCommPortInfo runs here and again through the tab-change handler below, so the first
        // tab's record is read twice on load.
        GetCommPortInfo();

        comtype.SelectedIndex = 0;
        // The handler is called directly with a null event argument, which it does not use. This
        // way the panel move, PortId and the log box are set even when setting the index raises no
        // event.
        comtype_SelectedIndexChanged(comtype, null);
    }

    /// <summary>
    /// Each tab's name, minus its first three characters, must parse as a CommPortDeviceID; the
    /// numeric value is stored in Tag, and Save later uses that Tag as the record number to update.
    /// A tab whose name does not parse throws here, during construction.
    /// </summary>
    private void TextBoxList()
    {
        foreach (TabPage tp in comtype.TabPages)
        {
            string enumName = tp.Name.Substring(3);
            // Tag holds a boxed int, and Save turns it into text with ToString, so an enum value
            // of 3 reaches the statement as "3".
            tp.Tag = (int)Enum.Parse(typeof(CommPortDeviceID), enumName, true);
        }
    }

    /// <summary>
    /// Keeps only the tabs whose name contains the device type name (case-insensitive), then adds
    /// numbered extra tabs for device types that have more than one channel.
    /// </summary>
    private void ViewTab()
    {
        int Count;
        CommPortDeviceType loadtype = GetDeviceType();
        string controlname;

        // Lower-cased so the match below ignores case. For example, type IC becomes "ic", which
        // keeps every tab whose lowered name contains "ic".
        string name = loadtype.ToString().ToLower();

        foreach (TabPage tm in comtype.TabPages)
        {// 通过设备类型加载对应设备控件
            if (tm.Name.ToLower().Contains(name) == false)
                comtype.TabPages.Remove(tm);
        }

        // Only types given a count above 1 get extra tabs; every other type, Input included, keeps
        // just its designer tab.
        Count = 1;
        loadtype = GetDeviceType();
        switch (loadtype)
        {
            case CommPortDeviceType.Demarcate:
                Count = 4;
                break;
            case CommPortDeviceType.Input:
                Count = 1;
                break;
            case CommPortDeviceType.Badbits:
                Count = 2;
                break;
            case CommPortDeviceType.IC:
                Count = 2;
                break;
        }

        if (Count > 1)
        {
            for (int i = 1; i <= Count; i++)
            {
                // The resource format is filled with the type name and the counter, 1 to Count.
                // The resulting text becomes the new tab's key, which sets its Name, and also its
                // caption.
                string format = StringResources.gwx(1031732222);
                loadtype = GetDeviceType();
                controlname = string.Format(format, loadtype.ToString(), i);
                // A tab is added only when no control of that name exists yet, so a name that is
                // already present is not duplicated.
                if (Controls.Find(controlname, true).Length < 1)
                {
                    // The added page is empty. Its controls arrive when it is selected and the
                    // shared panel is moved into it.
                    comtype.TabPages.Add(controlname, controlname);
                }
            }
        }
        // Selects the first tab that remains after pruning and adding.
        comtype.SelectedIndex = 0;
    }

    private void btnClearData_Click(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        // The resource prefix is stripped from the button's name to leave a channel number, which
        // Convert.ToInt16 must be able to parse.
        string channel = button.Name.Replace(StringResources.gwx(1031732206), string.Empty);
        // Only channel 6 clears anything: it empties the text of the control named by a second
        // resource prefix plus that channel. Any other number does nothing.
        if (Convert.ToInt16(channel) == 6)
        {
            button.Parent.Controls.Find(StringResources.gwx(1031732190) + channel, true)[0].Text = string.Empty;
        }
    }

    /// <summary>
    /// A null value stays null, and concatenating null into the statement adds no text for that
    /// field.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Saves the selected tab's port settings and frame layout, then reopens or closes the port to
    /// match the enable box. Controls are found by a name prefix plus the device type number, so
    /// designer names must keep that pattern.
    /// </summary>
    private void Save(object sender, EventArgs e)
    {
        TabPage tpage = comtype.SelectedTab;
        Button button = sender as Button;
        // Tag was set by TextBoxList, so this is the enum value of the selected tab's id, as text.
        string number = comtype.SelectedTab.Tag.ToString();
        CommPortDeviceType loadtype = GetDeviceType();
        // The numeric device type is the suffix shared by every control this method looks up.
        string controlname = ((int)loadtype).ToString();

        // This lookup uses searchAllChildren false, so the enable box must sit directly in the
        // button's parent; the other lookups also search nested group boxes. Every Find(...)[0]
        // throws IndexOutOfRangeException when no control has that name.
        CheckBox com_Enble = (CheckBox)button.Parent.Controls.Find("openenble" + controlname, false)[0];
        ComboBox com_name = button.Parent.Controls.Find("comport" + controlname, true)[0] as ComboBox;

        // An enabled port with no port chosen is refused, and the enable box is cleared so the
        // on-screen state matches what is stored.
        if (com_Enble.Checked == true && com_name.SelectedIndex < 0)
        {
            MessageBox.Show(MultiLanguage.Translate("xf_not_selectcom"));
            com_Enble.Checked = false;
            return;
        }
        else if (tpage.Name.ToLower().Contains("bits"))
        {
            // From here on the suffix is a resource value rather than the type number. The
            // Convert.ToInt16 below therefore requires it to be numeric, and every later lookup
            // uses it.
            controlname = StringResources.gwx(1031705532);
        }

        // The frame fields are required only when the suffix is below 5; other device types may
        // save with them blank.
        if (Convert.ToInt16(controlname) < 5)
        {
            if (button.Parent.Controls.Find("dataframe" + controlname, true)[0].Text == string.Empty
                || button.Parent.Controls.Find("startsign" + controlname, true)[0].Text == string.Empty
                || button.Parent.Controls.Find("endsign" + controlname, true)[0].Text == string.Empty
                || button.Parent.Controls.Find("DecimalPlaces" + controlname, true)[0].Text == string.Empty
                || button.Parent.Controls.Find("byteorder" + controlname, true)[0].Text == string.Empty
                || button.Parent.Controls.Find("LeftStart" + controlname, true)[0].Text == string.Empty
                || button.Parent.Controls.Find("LeftCount" + controlname, true)[0].Text == string.Empty)
            {
                MessageBox.Show(MultiLanguage.Translate("xf_Error_1001"));
                return;
            }
        }

        // Start and end marks are typed as hex but stored as decimal text: "0A" becomes "10". A
        // blank mark is stored blank, and text that is not hex throws here.
        CheckBox hexEnable = (CheckBox)button.Parent.Controls.Find("ASCII码" + controlname, true)[0];
        string startsign;
        string endsign;
        if (button.Parent.Controls.Find("startsign" + controlname, true)[0].Text != string.Empty)
        {
            startsign = Convert.ToInt32(button.Parent.Controls.Find("startsign" + controlname, true)[0].Text.ToUpper(), 16).ToString();
        }
        else
        {
            startsign = string.Empty;
        }
        if (button.Parent.Controls.Find("endsign" + controlname, true)[0].Text != string.Empty)
        {
            endsign = Convert.ToInt32(button.Parent.Controls.Find("endsign" + controlname, true)[0].Text.ToUpper(), 16).ToString();
        }
        else
        {
            endsign = string.Empty;
        }

        // Free-text values pass through EscapeSql, which doubles single quotes (O'B becomes O''B).
        // Parity is stored as its list index, not its text, and decimal places are stored as a
        // whole number.
        string SaveSql = StringResources.gwx(1031731939) + EscapeSql(com_name.Text)
            + StringResources.gwx(1031731911) + EscapeSql(button.Parent.Controls.Find("比特率" + controlname, true)[0].Text)
            + StringResources.gwx(1031731858) + EscapeSql(button.Parent.Controls.Find("数据位" + controlname, true)[0].Text)
            + StringResources.gwx(1031731553) + ((ComboBox)button.Parent.Controls.Find("奇偶校验" + controlname, true)[0]).SelectedIndex.ToString()
            + StringResources.gwx(1031731512) + EscapeSql(button.Parent.Controls.Find("停止位" + controlname, true)[0].Text)
            + StringResources.gwx(1031731479) + EscapeSql(button.Parent.Controls.Find("更1名称" + controlname, true)[0].Text)
            + StringResources.gwx(1031731462) + EscapeSql(button.Parent.Controls.Find("dataframe" + controlname, true)[0].Text)
            + StringResources.gwx(1031731689) + startsign
            + StringResources.gwx(1031731672) + endsign
            + StringResources.gwx(1031731657) + button.Parent.Controls.Find("DecimalPlaces" + controlname, true)[0].Text.ToInt32().ToString()
            + StringResources.gwx(1031731642) + EscapeSql(button.Parent.Controls.Find("byteorder" + controlname, true)[0].Text)
            + StringResources.gwx(1031731617) + EscapeSql(button.Parent.Controls.Find("LeftStart" + controlname, true)[0].Text)
            + StringResources.gwx(1031731604) + EscapeSql(button.Parent.Controls.Find("LeftCount" + controlname, true)[0].Text)
            + StringResources.gwx(1031731323) + hexEnable.Checked.ToString()
            + StringResources.gwx(1031731310) + com_Enble.Checked.ToString();

        // index stays 0 for every type except Input, and it is still copied to the main form's
        // SelectedMode after a successful save.
        byte index = 0;
        // The status is published before the statement runs, so it follows the enable box whatever
        // the update returns.
        if (com_Enble.Checked)
        {
            DeviceStatusReporter.GetInstance().PublishDeviceStatus(tpage.Text, DeviceStatusEnum.Opened, StringResources.gwx(1031726476));
        }
        else
        {
            DeviceStatusReporter.GetInstance().PublishDeviceStatus(tpage.Text, DeviceStatusEnum.Closed, StringResources.gwx(1031731281));
        }

        // Device types other than the three listed append no extra fields.
        switch (GetDeviceType())
        {
            case CommPortDeviceType.Input:
                // Input 8 is bit 0 and input 1 is bit 7. For example, inputs 1 and 8 checked give
                // 128 + 1 = 129. GetCommPortInfo reads the bits back with the same mapping.
                if (cbox_EnableInput8.Checked) index |= 1;
                if (cbox_EnableInput7.Checked) index |= 2;
                if (cbox_EnableInput6.Checked) index |= 4;
                if (cbox_EnableInput5.Checked) index |= 8;
                if (cbox_EnableInput4.Checked) index |= 16;
                if (cbox_EnableInput3.Checked) index |= 32;
                if (cbox_EnableInput2.Checked) index |= 64;
                if (cbox_EnableInput1.Checked) index |= 128;
                SaveSql += StringResources.gwx(1031731274) + index.ToString();
                break;
            case CommPortDeviceType.Badbits:
                // The Badbits values are escaped as text, not parsed, so blank boxes are saved
                // blank.
                SaveSql += StringResources.gwx(1031731248) + EscapeSql(txt_MoreThan.Text);
                SaveSql += StringResources.gwx(1031731236) + EscapeSql(txt_LessThan.Text);
                SaveSql += StringResources.gwx(1031731208) + EscapeSql(cbox_Wiring.Text);
                SaveSql += StringResources.gwx(1031731450) + EscapeSql(cbox_CuttingSignal.Text);
                break;
            case CommPortDeviceType.IC:
                // The reader address is typed in hex and stored in decimal: "1F" is stored as 31.
                SaveSql += StringResources.gwx(1031731429) + Convert.ToInt32(ReaderAddressBox.Text.ToUpper(), 16).ToString();
                break;
        }

        // The row to update is chosen by the selected tab's Tag, set in TextBoxList.
        SaveSql += StringResources.gwx(1031731403) + EscapeSql(number) + StringResources.gwx(1031701449);

        // The message and the port reopen happen only when at least one row was updated. A failed
        // reopen is shown and logged, but the save stands.
        if (CommPortBLL.Instance.Execute(SaveSql) > 0)
        {
            MessageBox.Show(MultiLanguage.Translate("bcxx_save_success"));
            mainfrm.SelectedMode = index;
            try
            {// 保存后，直接打开串口
                CommPortOpen(com_Enble.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogHelper.Error(ex.Message);
            }
        }
    }

    /// <summary>
    /// Maps PortId to one of the main form's ports, then either restarts it on a background thread
    /// or closes it. Ids not listed return without touching any port.
    /// </summary>
    private void CommPortOpen(bool Isonline)
    {
        // The array order fixes the mapping: index 0 is Port1, 1 is Port2, 2 is BarcodePort and 3
        // is FourthSerialPort.
        SerialPort[] com = new SerialPort[] { mainfrm.Port1, mainfrm.Port2, mainfrm.BarcodePort, mainfrm.FourthSerialPort };
        SerialPort commport = null;

        try
        {
            switch (PortId)
            {
                case CommPortDeviceID.主1:
                case CommPortDeviceID.主2:
                case CommPortDeviceID.主3:
                case CommPortDeviceID.主4:
                    // Assumes 主1 to 主4 are consecutive enum values starting at 1, so they index
                    // the four-entry array in order.
                    int portIndex = (int)PortId - 1;
                    // Under that assumption, 主3 gives 3 − 1 = 2, the BarcodePort entry.
                    commport = com[portIndex];
                    break;
                case CommPortDeviceID.辅:
                    commport = mainfrm.CardPort;
                    break;
                case CommPortDeviceID.IC卡:
                    commport = mainfrm.CardReaderPort;
                    break;
                case CommPortDeviceID.IC卡写卡:
                    commport = mainfrm.BarrierPort;
                    break;
                // Returning inside the try leaves every port as it was and shows nothing.
                default:
                    return;
            }
            if (Isonline)
            {
                // A port object created here is passed only to ConfigureAndOpenPort; the other
                // branches open the main form's own port.
                if (commport == null)
                {
                    commport = new SerialPort();
                }
                else if (commport.IsOpen)
                {
                    // An open port is closed first, so the background thread starts from a closed
                    // port.
                    commport.Close();
                }
                // A background thread keeps the UI responsive while the port starts, and it does
                // not keep the process alive on exit.
                Thread CommPortThread = new Thread(() =>
                {
                    switch (PortId)
                    {
                        case CommPortDeviceID.主1:
                        case CommPortDeviceID.主2:
                        case CommPortDeviceID.主3:
                        case CommPortDeviceID.主4:
                            mainfrm.ConfigureAndOpenPort(commport);
                            break;
                        case CommPortDeviceID.辅:
                            mainfrm.ConfigureAndOpenPort(mainfrm.CardPort);
                            break;
                        case CommPortDeviceID.IC卡:
                            mainfrm.ConfigureAndOpenPort(mainfrm.CardReaderPort);
                            break;
                        case CommPortDeviceID.IC卡写卡:
                            mainfrm.ConfigureAndOpenPort(mainfrm.BarrierPort);
                            break;
                        default:
                            break;
                    }
                })
                { IsBackground = true };
                CommPortThread.Start();
            }
            else
            {
                // A null port, which occurs when the main form's port for that id is null, means
                // there is nothing to close.
                commport?.Close();
            }
        }
        catch (Exception err)
        {
            // Errors from the mapping, from closing or from starting the thread are shown here and
            // not rethrown, so Save's catch does not receive them.
            MessageBox.Show(err.Message);
        }
    }

    /// <summary>
    /// Only the Demarcate type fills cbox_Protocol. The list is cleared first so repeated calls do
    /// not duplicate entries, and only models that are not empty are added; other types leave the
    /// list as the designer built it.
    /// </summary>
    private void GetOpenPath()
    {
        if (GetDeviceType() == CommPortDeviceType.Demarcate)
        {
            ComboBox cb = cbox_Protocol;
            cb.Items.Clear();
            foreach (MeterListEntity ml in MeterListBLL.Instance.GetList(p => p.Model != string.Empty))
            {
                cb.Items.Add(ml.Model);
            }
        }
    }

    /// <summary>
    /// Fills the frame and port fields from the stored meter entry whose model matches the combo
    /// text. An unknown model clears the frame fields but leaves the port fields as they are.
    /// </summary>
    private void GetMeterInfo(object sender, EventArgs e)
    {
        string controlname;
        MeterListEntity meter;
        string[] data;
        string start, end;
        ComboBox cb = sender as ComboBox;
        // The suffix is the combo's name with the "更1名称" prefix removed; for example, a combo
        // named "更1名称1" gives "1". Every field below is found with that suffix.
        controlname = cb.Name.Replace("更1名称", string.Empty);

        // The model text is read from the control found by that name, which may be the sender
        // itself.
        string model = this.Controls.Find("更1名称" + controlname, true)[0].Text;
        meter = MeterListBLL.Instance.Get(p => p.Model == model);
        if (meter != null)
        {
            try
            {
                start = meter.start;
                if (start != string.Empty)
                {
                    // Hex marks are normalised to two upper-case digits: "a" becomes "0A".
                    start = string.Format("{0:X2}", Convert.ToInt32(start, 16));
                }
                else
                {
                    start = string.Empty;
                }
                end = meter.end;
                if (end != string.Empty)
                {
                    end = string.Format("{0:X2}", Convert.ToInt32(end, 16));
                }
                else
                {
                    end = string.Empty;
                }
                // All fields are written only after both marks have been formatted, so invalid hex
                // in a stored mark leaves every field unchanged and shows the message instead.
                this.Controls.Find("更1名称" + controlname, true)[0].Text = meter.Model;
                this.Controls.Find("dataframe" + controlname, true)[0].Text = meter.frame;
                this.Controls.Find("DecimalPlaces" + controlname, true)[0].Text = meter.@decimal;
                this.Controls.Find("startsign" + controlname, true)[0].Text = start;
                this.Controls.Find("endsign" + controlname, true)[0].Text = end;
                this.Controls.Find("byteorder" + controlname, true)[0].Text = meter.dataorder;
                this.Controls.Find("LeftStart" + controlname, true)[0].Text = meter.LeftStart;
                this.Controls.Find("LeftCount" + controlname, true)[0].Text = meter.LeftCount;
                // Protocol is read as "baud,parity,databits,stopbits", for example
                // "9600,none,8,1". The port fields are set only when there are at least four
                // parts. A parity word other than none, odd or even gives index -1, which clears
                // the selection.
                data = meter.Protocol.Split(',');
                string[] dataend = new string[] { "none", "odd", "even" };
                if (data != null && data.Length > 3)
                {
                    this.Controls.Find("比特率" + controlname, true)[0].Text = data[0];
                    (this.Controls.Find("奇偶校验" + controlname, true)[0] as ComboBox).SelectedIndex = dataend.ToList().IndexOf(data[1].ToLower());
                    this.Controls.Find("数据位" + controlname, true)[0].Text = data[2];
                    this.Controls.Find("停止位" + controlname, true)[0].Text = data[3];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        else
        {
            this.Controls.Find("dataframe" + controlname, true)[0].Text = string.Empty;
            this.Controls.Find("DecimalPlaces" + controlname, true)[0].Text = string.Empty;
            this.Controls.Find("startsign" + controlname, true)[0].Text = string.Empty;
            this.Controls.Find("endsign" + controlname, true)[0].Text = string.Empty;
            this.Controls.Find("byteorder" + controlname, true)[0].Text = string.Empty;
            this.Controls.Find("LeftStart" + controlname, true)[0].Text = string.Empty;
            this.Controls.Find("LeftCount" + controlname, true)[0].Text = string.Empty;
        }

    }

    /// <summary>
    /// 获取串口信息
    /// </summary>
    private void GetCommPortInfo()
    {
        CommPortEntity commport;
        // Loads the stored settings for the selected tab. The record id is the enum value parsed
        // from the tab name, the same id Save uses.
        string tabname = comtype.SelectedTab.Name.Substring(3);
        string channel = ((int)Enum.Parse(typeof(CommPortDeviceID), tabname, true)).ToString();
        string singlenulltitle = MultiLanguage.Translate("不合格发行");
        string singlezerotitle = MultiLanguage.Translate("不合格");

        commport = CommPortBLL.Instance.Get(p => p.ID == channel.ToInt32());
        // Controls are looked up with the numeric device type as suffix, the same suffix Save
        // starts with.
        string controlname = ((int)GetDeviceType()).ToString();

        ComboBox ComPortList = this.Controls.Find("comport" + controlname, true)[0] as ComboBox;
        // The port list is refilled before the stored port name is put into the box.
        StaticClass.GetSerialPortList(ref ComPortList);

        // On this early return every other field keeps its previous contents, which can include
        // values shown for the tab selected before.
        if (commport == null)
        {
            // Messages must hold at least six entries when no record is found, or this line
            // throws.
            LogHelper.Error("找不到电脑上对应的串口," + Messages[5]);
            return;
        }
        string beginsign = string.Empty;
        string endsign = string.Empty;
        if (!commport.start.IsEmpty())
        {
            // Stored marks are decimal and shown as two-digit hex: 10 is shown as "0A".
            beginsign = string.Format("{0:X2}", commport.start.ToInt32());
        }
        if (!commport.end.IsEmpty())
        {
            endsign = string.Format("{0:X2}", commport.end.ToInt32());
        }

        this.Controls.Find("comport" + controlname, true)[0].Text = commport.ComName;
        this.Controls.Find("比特率" + controlname, true)[0].Text = commport.ComBaudrate;
        this.Controls.Find("数据位" + controlname, true)[0].Text = commport.ComDatabits;
        (this.Controls.Find("奇偶校验" + controlname, true)[0] as ComboBox).SelectedIndex = commport.ComParity.ToInt32();
        this.Controls.Find("停止位" + controlname, true)[0].Text = commport.ComStopbits;
        this.Controls.Find("更1名称" + controlname, true)[0].Text = commport.Model;
        this.Controls.Find("dataframe" + controlname, true)[0].Text = commport.frame;
        this.Controls.Find("startsign" + controlname, true)[0].Text = beginsign;
        this.Controls.Find("endsign" + controlname, true)[0].Text = endsign;
        this.Controls.Find("DecimalPlaces" + controlname, true)[0].Text = commport.@decimal;
        this.Controls.Find("byteorder" + controlname, true)[0].Text = commport.dataorder;//字节顺序
        this.Controls.Find("LeftStart" + controlname, true)[0].Text = commport.LeftStart;//左侧起始
        this.Controls.Find("LeftCount" + controlname, true)[0].Text = commport.LeftCount;//左侧长度
        (this.Controls.Find("ASCII码" + controlname, true)[0] as CheckBox).Checked = commport.HexEnable;
        (this.Controls.Find("openenble" + controlname, true)[0] as CheckBox).Checked = commport.Enble;
        // These three lookups need controls with those prefixes and the same suffix. Like every
        // Find(...)[0] here, a missing control throws IndexOutOfRangeException.
        this.Controls.Find("weighbridgename" + controlname, true)[0].Text = MultiLanguage.Translate("门道");//设备名称
        this.Controls.Find("lalbe_weightnull" + controlname, true)[0].Text = singlenulltitle;
        this.Controls.Find("lalbe_weight0" + controlname, true)[0].Text = singlezerotitle;

        switch (GetDeviceType())
        {
            case CommPortDeviceType.Input:
                // Same bit mapping as in Save: input 8 is bit 0 and input 1 is bit 7.
                cbox_EnableInput8.Checked = (Convert.ToByte(commport.InputEnble) & 1) > 0;
                cbox_EnableInput7.Checked = (Convert.ToByte(commport.InputEnble) & 2) > 0;
                cbox_EnableInput6.Checked = (Convert.ToByte(commport.InputEnble) & 4) > 0;
                cbox_EnableInput5.Checked = (Convert.ToByte(commport.InputEnble) & 8) > 0;
                cbox_EnableInput4.Checked = (Convert.ToByte(commport.InputEnble) & 16) > 0;
                cbox_EnableInput3.Checked = (Convert.ToByte(commport.InputEnble) & 32) > 0;
                cbox_EnableInput2.Checked = (Convert.ToByte(commport.InputEnble) & 64) > 0;
                cbox_EnableInput1.Checked = (Convert.ToByte(commport.InputEnble) & 128) > 0;
                break;
            case CommPortDeviceType.Badbits:
                txt_MoreThan.Text = commport.Morethan;
                txt_LessThan.Text = commport.Lessthan;
                cbox_Wiring.Text = commport.Wiring;
                cbox_CuttingSignal.Text = commport.CuttingSignal;
                break;
            case CommPortDeviceType.IC://显示卡地址
                if (!commport.IOaddress1.IsEmpty())
                {
                    // The stored decimal address is shown as two-digit hex, so 31 becomes "1F",
                    // the form that Save parses back.
                    ReaderAddressBox.Text = string.Format("{0:X2}", commport.IOaddress1.ToInt32());
                }
                else
                {
                    // An empty stored address is replaced by a resource default rather than left
                    // blank.
                    ReaderAddressBox.Text = StringResources.gwx(1031669530);
                }
                break;
        }
    }

    /// <summary>
    /// Allows the characters '/' through ':' and backspace (char 8); all other keys are swallowed.
    /// </summary>
    private void NumberKeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = true;
        // The range '/' to ':' covers the ten digits and also '/' and ':' themselves.
        if ((e.KeyChar >= '/' && e.KeyChar <= ':') || e.KeyChar == (char)8)
        {
            e.Handled = false;
        }
    }

    /// <summary>
    /// Same as NumberKeyPress, plus A-F in either case, for hex fields.
    /// </summary>
    private void NumberABCDEFFKeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = true;
        if ((e.KeyChar >= '/' && e.KeyChar <= ':') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || e.KeyChar == (char)8)
        {
            e.Handled = false;
        }
    }

    /// <summary>
    /// Builds the 6-byte work-mode block for the reader. Byte 0 is the region index. Byte 1 always
    /// has bit 1 set, adds bit 0 for OptionRadio8 and bit 2 for ProtocolRadio1, so both checked
    /// give 0x07. Byte 2 is 0 to 6 for OptionRadio7 down to OptionRadio1. Byte 3 is fixed at 1,
    /// byte 4 stays 0, and byte 5 is the work-mode index.
    /// </summary>
    private void btn_test_Click(object sender, EventArgs e)
    {
        // An empty address is refused with a message before any parsing.
        if (ReaderAddressBox.Text == string.Empty)
        {
            MessageBox.Show(MultiLanguage.Translate("tips_address_ready"));
            return;
        }
        byte[] workmode = new byte[6];
        // SelectedIndex is -1 when nothing is chosen, and that casts to byte 255; the same holds
        // for byte 5 below.
        workmode[0] = (byte)RegionCombo.SelectedIndex;
        workmode[1] |= 0x02;
        if (OptionRadio8.Checked)
            workmode[1] |= 0x01;
        if (ProtocolRadio1.Checked)
            workmode[1] |= 0x04;
        // If none of OptionRadio1 to OptionRadio7 is checked, byte 2 stays 0, the same value
        // OptionRadio7 gives.
        if (OptionRadio7.Checked)
            workmode[2] = 0x00;
        if (OptionRadio6.Checked)
            workmode[2] = 0x01;
        if (OptionRadio5.Checked)
            workmode[2] = 0x02;
        if (OptionRadio4.Checked)
            workmode[2] = 0x03;
        if (OptionRadio3.Checked)
            workmode[2] = 0x04;
        if (OptionRadio2.Checked)
            workmode[2] = 0x05;
        if (OptionRadio1.Checked)
            workmode[2] = 0x06;

        workmode[3] = 0x01;
        workmode[5] = (byte)WorkModeCombo.SelectedIndex;

        // The address is parsed as hex. If the reader port is closed, nothing is sent and no
        // message is shown.
        byte[] command = Information.SetWorkMode(Convert.ToByte(ReaderAddressBox.Text, 16), workmode);
        if (mainfrm.CardReaderPort.IsOpen)
        {
            mainfrm.CardReaderPort.Write(command, 0, command.Length);
        }
    }

    private void btnReader_Click(object sender, EventArgs e)
    {
        // When the reader port is closed, neither query is sent and nothing is shown.
        if (mainfrm.CardReaderPort.IsOpen)
        {
            byte[] read = Information.GetReaderInformation();
            // The first query takes no address. The second, below, is addressed with the hex value
            // from ReaderAddressBox.
            mainfrm.CardReaderPort.Write(read, 0, read.Length);
            // Waits a second between the two queries so the reader can answer the first. This
            // blocks the UI thread for that time.
            Thread.Sleep(1000);
            read = Information.GetWorkModeParameter(Convert.ToByte(ReaderAddressBox.Text, 16));
            mainfrm.CardReaderPort.Write(read, 0, read.Length);
        }
    }

    private void btnDemarcate_Click(object sender, EventArgs e)
    {
        Button button = sender as Button;
        // What remains after the calibrate button's prefix is stripped is compared with the same
        // resource value that btnClear_Click and btnLoad_Click use to pick the left axle channel.
        string name = button.Name.Replace(StringResources.gwx(1031669746), string.Empty);
        CalibrationForm calibration = new CalibrationForm();
        // Channel 1 is used only for the button whose suffix matches; every other button uses
        // channel 2.
        if (name == StringResources.gwx(1031706079))
        {
            calibration.Channel = 1;
        }
        else
        {
            calibration.Channel = 2;
        }
        // The caption comes from LeftAxleChannel whichever channel number is set.
        calibration.Text = mainfrm.LeftAxleChannel.connectionMode;
        calibration.ShowIcon = false;
        // The dialog is shown modally with this form as owner, so this form waits until
        // calibration closes.
        calibration.ShowDialog(this);
    }

    private void cboxModel_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox combobox = sender as ComboBox;
        // Same suffix rule as in GetMeterInfo.
        string controlname = combobox.Name.Replace("更1名称", string.Empty);
        // Choosing the custom model shows the extra setup controls and clears and disables one
        // field. Any other model hides them and enables that field again.
        if (combobox.Text == "自定义")
        {
            // Five of these prefixes are resource ids that btnClear_Click, btnLoad_Click and
            // btnDemarcate_Click strip from their own names or use to find their input controls.
            // The mode, selection and calibrate controls are therefore among those shown or hidden
            // here.
            combobox.Parent.Controls.Find(StringResources.gwx(1031669709) + controlname, true)[0].Visible = true;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669685) + controlname, true)[0].Visible = true;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669661) + controlname, true)[0].Visible = true;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669638) + controlname, true)[0].Visible = true;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669344) + controlname, true)[0].Visible = true;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669323) + controlname, true)[0].Visible = true;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669746) + controlname, true)[0].Visible = true;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669303) + controlname, true)[0].Text = string.Empty;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669303) + controlname, true)[0].Enabled = false;
        }
        else
        {
            combobox.Parent.Controls.Find(StringResources.gwx(1031669709) + controlname, true)[0].Visible = false;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669685) + controlname, true)[0].Visible = false;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669661) + controlname, true)[0].Visible = false;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669638) + controlname, true)[0].Visible = false;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669344) + controlname, true)[0].Visible = false;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669323) + controlname, true)[0].Visible = false;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669746) + controlname, true)[0].Visible = false;
            combobox.Parent.Controls.Find(StringResources.gwx(1031669303) + controlname, true)[0].Enabled = true;
        }
    }

    /// <summary>
    /// Sends the mode, waits, sends a calibrate command, waits, then treats the save as successful
    /// only if the channel now reports the same mode. The input must parse as a byte, 0 to 255.
    /// </summary>
    private void btnClear_Click(object sender, EventArgs e)
    {
        Button button = sender as Button;
        // The suffix left after stripping the mode button's prefix picks LeftAxleChannel when it
        // equals the resource value that btnDemarcate_Click also tests; any other suffix picks
        // RightAxleChannel.
        string controlname = button.Name.Replace(StringResources.gwx(1031669661), string.Empty);
        TextBox dateTextbox = button.Parent.Controls.Find(StringResources.gwx(1031669685) + controlname, true)[0] as TextBox;
        byte num;

        // byte.TryParse rejects text outside 0 to 255, so "300" or an empty box leads to the error
        // message instead.
        if (byte.TryParse(dateTextbox.Text, out num))
        {
            ScaleProtocolParser j;
            if (controlname == StringResources.gwx(1031706079))
            {
                // The hard cast requires the main form's channel to be a ScaleProtocolParser;
                // anything else throws InvalidCastException.
                j = (ScaleProtocolParser)mainfrm.LeftAxleChannel;
            }
            else
            {
                j = (ScaleProtocolParser)mainfrm.RightAxleChannel;
            }
            j.SendMode(num);
            Thread.Sleep(500);
            j.SendCalibrate();
            Thread.Sleep(500);
            // Mode is read only after both waits, each of which blocks the UI thread, so a reply
            // that arrives later still counts as a failure.
            if (j.Mode == num)
            {
                MessageBox.Show(MultiLanguage.Translate("mouldic_succ_save"));
                return;
            }
            else
            {
                MessageBox.Show(MultiLanguage.Translate("HalfstDetails_Failed"));
                return;
            }
        }
        else
        {
            MessageBox.Show(MultiLanguage.Translate("xf_Error_1001"));
        }
    }

    private void btnLoad_Click(object sender, EventArgs e)
    {
        Button button = sender as Button;
        string controlname = button.Name.Replace(StringResources.gwx(1031669323), string.Empty);
        // The selection combo is found by another resource prefix plus the same suffix, using the
        // same left-or-right rule as btnClear_Click.
        ComboBox type = (ComboBox)button.Parent.Controls.Find(StringResources.gwx(1031669344) + controlname, true)[0];
        ScaleProtocolParser j;
        if (controlname == StringResources.gwx(1031706079))
        {
            j = (ScaleProtocolParser)mainfrm.LeftAxleChannel;
        }
        else
        {
            j = (ScaleProtocolParser)mainfrm.RightAxleChannel;
        }
        // Only the first two selections send anything; any other index does nothing.
        if (type.SelectedIndex == 0)
        {
            j.SendSelection("SetToA0");
            return;
        }
        else if (type.SelectedIndex == 1)
        {
            j.SendSelection("SetToB1");
            return;
        }
    }

    private void chkBox_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox chkBox = sender as CheckBox;
        // The handler is wired to Click, which a CheckBox raises after toggling Checked, so the
        // group follows the new state. It always targets groupBox5, whatever box raised the event.
        groupBox5.Visible = chkBox.Checked;
    }

    /// <summary>
    /// One shared panel per device type is moved into whichever tab is selected, so every tab shows
    /// the same controls. PortId comes from the part of the tab name after '_', so every tab name
    /// needs an underscore followed by a CommPortDeviceID name.
    /// </summary>
    private void comtype_SelectedIndexChanged(object sender, EventArgs e)
    {
        TabPage tp = comtype.SelectedTab;
        // The panel name is "panel" plus the type name, for example "panelIC" for type IC. When no
        // such panel exists, the tab is left as it is.
        string channel = "panel" + GetDeviceType().ToString();
        if (Controls.Find(channel, true).Length != 0)
        {
            (Controls.Find(channel, true)[0] as Panel).Parent = tp;
        }
        // The log box is found as "txtdata" plus the numeric type, for example "txtdata2" for a
        // type whose value is 2. If none exists, this line throws.
        datalist = Controls.Find(string.Format("txtdata{0}", (int)GetDeviceType()), true)[0] as TextBox;
        // Cleared on every switch so that text received for the previous tab's port is not shown
        // under the new one.
        datalist.Clear();
        // Parsed case-sensitively here, while TextBoxList and GetCommPortInfo ignore case, so the
        // part after '_' must match the enum name exactly. A name without '_' throws
        // IndexOutOfRangeException.
        PortId = (CommPortDeviceID)Enum.Parse(typeof(CommPortDeviceID), tp.Name.Split('_')[1]);
        GetCommPortInfo();
    }

    /// <summary>
    /// Shows received text only for the port currently selected. Calls from other threads are
    /// passed to the UI thread through AppendOutputToOpenForm, which looks the form up again. Once
    /// the box holds more than 1000 characters it is cleared completely before the new text is
    /// added.
    /// </summary>
    public void AppendOutput(CommPortDeviceID id, string text)
    {
        // Checked first on whatever thread is calling, so text for other ports costs no UI call.
        if (id != PortId)
        {
            return;
        }
        if (datalist == null)
        {
            return;
        }
        if (!datalist.IsDisposed)
        {
            if (datalist.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run AppendOutputToOpenForm,
                // which finds this form again and calls AppendOutput with the same arguments on
                // the UI thread.
                datalist.Invoke(new Action<CommPortDeviceID, string>(AppendOutputToOpenForm), id, text);
                return;
            }
            // A resource suffix is added to each chunk before it is appended.
            text += StringResources.gwx(1031709456);
            // For example, a box already holding 1,001 characters is emptied and then holds only
            // the new text; at exactly 1,000 characters it keeps growing.
            if (datalist.Text.Length > 1000)
            {
                datalist.Clear();
            }
            datalist.AppendText(text);
        }
    }

    /// <summary>
    /// Entry point for receive threads. It does nothing when the form is closed or shows another
    /// port, and only logs errors so that the caller is never interrupted.
    /// </summary>
    public static void AppendOutputToOpenForm(CommPortDeviceID id, string text)
    {
        try
        {
            // A null result is treated as no such form being open, and the id is compared again
            // before the call.
            PortSettingsForm form = FormHelper.FindOpenedForm<PortSettingsForm>();
            if (form != null && form.PortId == id)
            {
                form.AppendOutput(id, text);
            }
        }
        catch (Exception ex)
        {
            // Any exception, including one from the UI call, is logged and swallowed, so the
            // receive thread carries on.
            LogHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// Double-clicking a text box copies its text to the clipboard; empty or blank text is not
    /// copied.
    /// </summary>
    private void labCommand_DoubleClick(object sender, EventArgs e)
    {
        // The same handler is also attached to comtype's DoubleClick. There the sender is the
        // TabControl, the as-cast gives null, and nothing is copied.
        var box = sender as TextBox;
        var text = box?.Text;
        if (!string.IsNullOrWhiteSpace(text)) Clipboard.SetText(text);
    }

    /// <summary>
    /// Disposes the designer container before the base form disposes its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout code. Every control Name, and most captions and list items, come from
    /// resource strings, and Save, GetCommPortInfo and the button handlers find controls by those
    /// names, so changing a name string changes which lookups succeed. The four save buttons all
    /// share Save, and the four panels are the candidates for the panel that
    /// comtype_SelectedIndexChanged moves by name.
    /// </summary>
    private void InitializeComponent()
    {
        comtype = new TabControl();
        tabMeter = new TabPage();
        panelMeter = new Panel();
        btnSaveMeter = new Button();
        MeterLogBox = new TextBox();
        groupBox5 = new GroupBox();
        chkMeterHex = new CheckBox();
        cboxMeterStopBits = new ComboBox();
        lblMeterUnit = new Label();
        lblMeterStopBits = new Label();
        txtMeterLeftCount = new TextBox();
        cboxMeterParity = new ComboBox();
        txtMeterLeftStart = new TextBox();
        lblMeterParity = new Label();
        lblMeterLeftCount = new Label();
        cboxMeterDataBits = new ComboBox();
        lblMeterLeftStart = new Label();
        lblMeterDataBits = new Label();
        cboxMeterBaudRate = new ComboBox();
        cboxMeterByteOrder = new ComboBox();
        lblMeterBaudRate = new Label();
        lblMeterByteOrder = new Label();
        txtMeterDecimals = new TextBox();
        txtMeterEnd = new TextBox();
        txtMeterFrame = new TextBox();
        txtMeterStart = new TextBox();
        lblMeterDecimals = new Label();
        lblMeterEnd = new Label();
        lblMeterStart = new Label();
        lblMeterFrame = new Label();
        groupMeterPort = new GroupBox();
        chkMeterAdvanced = new CheckBox();
        cboxMeterPort = new ComboBox();
        lblMeterPort = new Label();
        cbox_Protocol = new ComboBox();
        lblMeterModel = new Label();
        chkMeterEnable = new CheckBox();
        tabInput = new TabPage();
        panelInput = new Panel();
        groupInputs = new GroupBox();
        cbox_EnableInput1 = new CheckBox();
        cbox_EnableInput2 = new CheckBox();
        cbox_EnableInput3 = new CheckBox();
        cbox_EnableInput4 = new CheckBox();
        cbox_EnableInput5 = new CheckBox();
        cbox_EnableInput6 = new CheckBox();
        cbox_EnableInput7 = new CheckBox();
        cbox_EnableInput8 = new CheckBox();
        btnSaveInput = new Button();
        InputLogBox = new TextBox();
        groupInputProtocol = new GroupBox();
        chkInputHex = new CheckBox();
        lblInputUnit = new Label();
        txtInputLeftCount = new TextBox();
        txtInputLeftStart = new TextBox();
        lblInputLeftCount = new Label();
        lblInputLeftStart = new Label();
        cboxInputByteOrder = new ComboBox();
        lblInputByteOrder = new Label();
        txtInputDecimals = new TextBox();
        txtInputEnd = new TextBox();
        txtInputFrame = new TextBox();
        txtInputStart = new TextBox();
        lblInputDecimals = new Label();
        lblInputEnd = new Label();
        lblInputStart = new Label();
        lblInputFrame = new Label();
        cboxInputModel = new ComboBox();
        lblInputModel = new Label();
        groupInputPort = new GroupBox();
        cboxInputStopBits = new ComboBox();
        lblInputStopBits = new Label();
        cboxInputParity = new ComboBox();
        lblInputParity = new Label();
        cboxInputDataBits = new ComboBox();
        lblInputDataBits = new Label();
        cboxInputBaudRate = new ComboBox();
        lblInputBaudRate = new Label();
        cboxInputPort = new ComboBox();
        lblInputPort = new Label();
        chkInputEnable = new CheckBox();
        tabScale = new TabPage();
        panelScale = new Panel();
        btnClearScale = new Button();
        btnSaveScale = new Button();
        ScaleLogBox = new TextBox();
        groupScaleProtocol = new GroupBox();
        cboxScaleSelection = new ComboBox();
        btnScaleSelection = new Button();
        lblScaleSelection = new Label();
        btnScaleMode = new Button();
        txtScaleMode = new TextBox();
        lblScaleMode = new Label();
        btnScaleCalibrate = new Button();
        cbox_CuttingSignal = new ComboBox();
        lblCuttingSignal = new Label();
        cbox_Wiring = new ComboBox();
        lblWiring = new Label();
        txt_LessThan = new TextBox();
        chkScaleHex = new CheckBox();
        txt_MoreThan = new TextBox();
        lblScaleUnit = new Label();
        lblLessThan = new Label();
        lblMoreThan = new Label();
        txtScaleLeftCount = new TextBox();
        txtScaleLeftStart = new TextBox();
        lblScaleLeftCount = new Label();
        lblScaleLeftStart = new Label();
        cboxScaleByteOrder = new ComboBox();
        lblScaleByteOrder = new Label();
        txtScaleDecimals = new TextBox();
        txtScaleEnd = new TextBox();
        txtScaleFrame = new TextBox();
        txtScaleStart = new TextBox();
        lblScaleDecimals = new Label();
        lblScaleEnd = new Label();
        lblScaleStart = new Label();
        lblScaleFrame = new Label();
        cboxScaleModel = new ComboBox();
        lblScaleModel = new Label();
        groupScalePort = new GroupBox();
        cboxScaleStopBits = new ComboBox();
        lblScaleStopBits = new Label();
        cboxScaleParity = new ComboBox();
        lblScaleParity = new Label();
        cboxScaleDataBits = new ComboBox();
        lblScaleDataBits = new Label();
        cboxScaleBaudRate = new ComboBox();
        lblScaleBaudRate = new Label();
        cboxScalePort = new ComboBox();
        lblScalePort = new Label();
        chkScaleEnable = new CheckBox();
        tabRfid = new TabPage();
        panelRfid = new Panel();
        groupReader = new GroupBox();
        ReaderAddressBox = new TextBox();
        lblReaderAddress = new Label();
        btnReader = new Button();
        WorkModeCombo = new ComboBox();
        lblWorkMode = new Label();
        btnSetWorkMode = new Button();
        RegionCombo = new ComboBox();
        lblRegion = new Label();
        groupProtocol = new GroupBox();
        ProtocolRadio1 = new RadioButton();
        ProtocolRadio2 = new RadioButton();
        groupOptions = new GroupBox();
        OptionRadio1 = new RadioButton();
        OptionRadio2 = new RadioButton();
        OptionRadio3 = new RadioButton();
        OptionRadio4 = new RadioButton();
        OptionRadio5 = new RadioButton();
        OptionRadio6 = new RadioButton();
        OptionRadio7 = new RadioButton();
        OptionRadio8 = new RadioButton();
        OptionRadio9 = new RadioButton();
        btnSaveRfid = new Button();
        RfidLogBox = new TextBox();
        groupRfidProtocol = new GroupBox();
        chkRfidHex = new CheckBox();
        lblRfidUnit = new Label();
        txtRfidLeftCount = new TextBox();
        txtRfidLeftStart = new TextBox();
        lblRfidLeftCount = new Label();
        lblRfidLeftStart = new Label();
        cboxRfidByteOrder = new ComboBox();
        lblRfidByteOrder = new Label();
        txtRfidDecimals = new TextBox();
        txtRfidEnd = new TextBox();
        txtRfidFrame = new TextBox();
        txtRfidStart = new TextBox();
        lblRfidDecimals = new Label();
        lblRfidEnd = new Label();
        lblRfidStart = new Label();
        lblRfidFrame = new Label();
        cboxRfidModel = new ComboBox();
        lblRfidModel = new Label();
        groupRfidPort = new GroupBox();
        cboxRfidStopBits = new ComboBox();
        lblRfidStopBits = new Label();
        cboxRfidParity = new ComboBox();
        lblRfidParity = new Label();
        cboxRfidDataBits = new ComboBox();
        lblRfidDataBits = new Label();
        cboxRfidBaudRate = new ComboBox();
        lblRfidBaudRate = new Label();
        cboxRfidPort = new ComboBox();
        lblRfidPort = new Label();
        chkRfidEnable = new CheckBox();
        comtype.SuspendLayout();
        tabMeter.SuspendLayout();
        panelMeter.SuspendLayout();
        groupBox5.SuspendLayout();
        groupMeterPort.SuspendLayout();
        tabInput.SuspendLayout();
        panelInput.SuspendLayout();
        groupInputs.SuspendLayout();
        groupInputProtocol.SuspendLayout();
        groupInputPort.SuspendLayout();
        tabScale.SuspendLayout();
        panelScale.SuspendLayout();
        groupScaleProtocol.SuspendLayout();
        groupScalePort.SuspendLayout();
        tabRfid.SuspendLayout();
        panelRfid.SuspendLayout();
        groupReader.SuspendLayout();
        groupProtocol.SuspendLayout();
        groupOptions.SuspendLayout();
        groupRfidProtocol.SuspendLayout();
        groupRfidPort.SuspendLayout();
        SuspendLayout();
        // comtype
        comtype.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        comtype.Controls.Add(tabMeter);
        comtype.Controls.Add(tabInput);
        comtype.Controls.Add(tabScale);
        comtype.Controls.Add(tabRfid);
        comtype.Location = new Point(0, 4);
        comtype.Name = StringResources.gwx(1031721504);
        comtype.SelectedIndex = 0;
        comtype.Size = new Size(811, 453);
        comtype.TabIndex = 0;
        comtype.SelectedIndexChanged += new EventHandler(comtype_SelectedIndexChanged);
        comtype.DoubleClick += new EventHandler(labCommand_DoubleClick);
        // tabMeter
        tabMeter.BackColor = Color.FromArgb(0, 9, 40);
        tabMeter.Controls.Add(panelMeter);
        tabMeter.Location = new Point(4, 22);
        tabMeter.Name = StringResources.gwx(1031669420);
        tabMeter.Padding = new Padding(3);
        tabMeter.Size = new Size(803, 427);
        tabMeter.TabIndex = 0;
        tabMeter.Text = StringResources.gwx(1031669404);
        // panelMeter
        panelMeter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panelMeter.Controls.Add(btnSaveMeter);
        panelMeter.Controls.Add(MeterLogBox);
        panelMeter.Controls.Add(groupBox5);
        panelMeter.Controls.Add(groupMeterPort);
        panelMeter.Controls.Add(chkMeterEnable);
        panelMeter.Location = new Point(0, 0);
        panelMeter.Name = StringResources.gwx(1031669387);
        panelMeter.Size = new Size(803, 424);
        panelMeter.TabIndex = 45;
        // btnSaveMeter
        btnSaveMeter.Location = new Point(602, 371);
        btnSaveMeter.Name = StringResources.gwx(1031669112);
        btnSaveMeter.Size = new Size(100, 35);
        btnSaveMeter.TabIndex = 4;
        btnSaveMeter.Text = StringResources.gwx(1031722614);
        btnSaveMeter.UseVisualStyleBackColor = true;
        btnSaveMeter.Click += new EventHandler(Save);
        // MeterLogBox
        MeterLogBox.Location = new Point(442, 14);
        MeterLogBox.Multiline = true;
        MeterLogBox.Name = StringResources.gwx(1031669096);
        MeterLogBox.Size = new Size(340, 344);
        MeterLogBox.TabIndex = 3;
        MeterLogBox.DoubleClick += new EventHandler(labCommand_DoubleClick);
        // groupBox5
        groupBox5.Controls.Add(chkMeterHex);
        groupBox5.Controls.Add(cboxMeterStopBits);
        groupBox5.Controls.Add(lblMeterUnit);
        groupBox5.Controls.Add(lblMeterStopBits);
        groupBox5.Controls.Add(txtMeterLeftCount);
        groupBox5.Controls.Add(cboxMeterParity);
        groupBox5.Controls.Add(txtMeterLeftStart);
        groupBox5.Controls.Add(lblMeterParity);
        groupBox5.Controls.Add(lblMeterLeftCount);
        groupBox5.Controls.Add(cboxMeterDataBits);
        groupBox5.Controls.Add(lblMeterLeftStart);
        groupBox5.Controls.Add(lblMeterDataBits);
        groupBox5.Controls.Add(cboxMeterBaudRate);
        groupBox5.Controls.Add(cboxMeterByteOrder);
        groupBox5.Controls.Add(lblMeterBaudRate);
        groupBox5.Controls.Add(lblMeterByteOrder);
        groupBox5.Controls.Add(txtMeterDecimals);
        groupBox5.Controls.Add(txtMeterEnd);
        groupBox5.Controls.Add(txtMeterFrame);
        groupBox5.Controls.Add(txtMeterStart);
        groupBox5.Controls.Add(lblMeterDecimals);
        groupBox5.Controls.Add(lblMeterEnd);
        groupBox5.Controls.Add(lblMeterStart);
        groupBox5.Controls.Add(lblMeterFrame);
        groupBox5.ForeColor = Color.White;
        groupBox5.Location = new Point(12, 155);
        groupBox5.Name = StringResources.gwx(1031669085);
        groupBox5.Size = new Size(388, 251);
        groupBox5.TabIndex = 2;
        groupBox5.TabStop = false;
        groupBox5.Text = StringResources.gwx(1031669059);
        groupBox5.Visible = false;
        // chkMeterHex
        chkMeterHex.AutoSize = true;
        chkMeterHex.ForeColor = Color.White;
        chkMeterHex.Location = new Point(62, 216);
        chkMeterHex.Name = StringResources.gwx(1031669040);
        chkMeterHex.Size = new Size(60, 16);
        chkMeterHex.TabIndex = 44;
        chkMeterHex.Text = StringResources.gwx(1031669027);
        chkMeterHex.UseVisualStyleBackColor = true;
        // cboxMeterStopBits
        cboxMeterStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxMeterStopBits.FormattingEnabled = true;
        cboxMeterStopBits.Items.AddRange(new object[] { StringResources.gwx(1031705540), StringResources.gwx(1031705532), StringResources.gwx(1031669008) });
        cboxMeterStopBits.Location = new Point(62, 49);
        cboxMeterStopBits.Name = StringResources.gwx(1031669000);
        cboxMeterStopBits.Size = new Size(121, 20);
        cboxMeterStopBits.TabIndex = 9;
        // lblMeterUnit
        lblMeterUnit.AutoSize = true;
        lblMeterUnit.Location = new Point(357, 185);
        lblMeterUnit.Name = StringResources.gwx(1031708771);
        lblMeterUnit.Size = new Size(17, 12);
        lblMeterUnit.TabIndex = 29;
        lblMeterUnit.Text = StringResources.gwx(1031669233);
        // lblMeterStopBits
        lblMeterStopBits.AutoSize = true;
        lblMeterStopBits.Location = new Point(8, 53);
        lblMeterStopBits.Name = StringResources.gwx(1031669224);
        lblMeterStopBits.Size = new Size(41, 12);
        lblMeterStopBits.TabIndex = 8;
        lblMeterStopBits.Text = StringResources.gwx(1031669201);
        // txtMeterLeftCount
        txtMeterLeftCount.Location = new Point(259, 181);
        txtMeterLeftCount.Name = StringResources.gwx(1031669196);
        txtMeterLeftCount.Size = new Size(95, 21);
        txtMeterLeftCount.TabIndex = 28;
        txtMeterLeftCount.KeyPress += new KeyPressEventHandler(NumberKeyPress);
        // cboxMeterParity
        cboxMeterParity.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxMeterParity.FormattingEnabled = true;
        cboxMeterParity.Items.AddRange(new object[] { StringResources.gwx(1031669171), StringResources.gwx(1031669166), StringResources.gwx(1031669149) });
        cboxMeterParity.Location = new Point(250, 49);
        cboxMeterParity.Name = StringResources.gwx(1031669128);
        cboxMeterParity.Size = new Size(121, 20);
        cboxMeterParity.TabIndex = 7;
        // txtMeterLeftStart
        txtMeterLeftStart.Location = new Point(62, 181);
        txtMeterLeftStart.Name = StringResources.gwx(1031668863);
        txtMeterLeftStart.Size = new Size(121, 21);
        txtMeterLeftStart.TabIndex = 27;
        txtMeterLeftStart.KeyPress += new KeyPressEventHandler(NumberKeyPress);
        // lblMeterParity
        lblMeterParity.AutoSize = true;
        lblMeterParity.Location = new Point(196, 53);
        lblMeterParity.Name = StringResources.gwx(1031668834);
        lblMeterParity.Size = new Size(41, 12);
        lblMeterParity.TabIndex = 6;
        lblMeterParity.Text = StringResources.gwx(1031668809);
        // lblMeterLeftCount
        lblMeterLeftCount.AutoSize = true;
        lblMeterLeftCount.Location = new Point(185, 185);
        lblMeterLeftCount.Name = StringResources.gwx(1031708921);
        lblMeterLeftCount.Size = new Size(71, 12);
        lblMeterLeftCount.TabIndex = 26;
        lblMeterLeftCount.Text = StringResources.gwx(1031668804);
        // cboxMeterDataBits
        cboxMeterDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxMeterDataBits.FormattingEnabled = true;
        cboxMeterDataBits.Items.AddRange(new object[] { StringResources.gwx(1031668781), StringResources.gwx(1031668773) });
        cboxMeterDataBits.Location = new Point(62, 20);
        cboxMeterDataBits.Name = StringResources.gwx(1031668765);
        cboxMeterDataBits.Size = new Size(121, 20);
        cboxMeterDataBits.TabIndex = 5;
        // lblMeterLeftStart
        lblMeterLeftStart.AutoSize = true;
        lblMeterLeftStart.Location = new Point(8, 185);
        lblMeterLeftStart.Name = StringResources.gwx(1031708899);
        lblMeterLeftStart.Size = new Size(41, 12);
        lblMeterLeftStart.TabIndex = 25;
        lblMeterLeftStart.Text = StringResources.gwx(1031668738);
        // lblMeterDataBits
        lblMeterDataBits.AutoSize = true;
        lblMeterDataBits.Location = new Point(8, 24);
        lblMeterDataBits.Name = StringResources.gwx(1031668977);
        lblMeterDataBits.Size = new Size(41, 12);
        lblMeterDataBits.TabIndex = 4;
        lblMeterDataBits.Text = StringResources.gwx(1031668966);
        // cboxMeterBaudRate
        cboxMeterBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxMeterBaudRate.FormattingEnabled = true;
        cboxMeterBaudRate.Items.AddRange(new object[] { StringResources.gwx(1031668949), StringResources.gwx(1031668942), StringResources.gwx(1031668923), StringResources.gwx(1031668916), StringResources.gwx(1031668897), StringResources.gwx(1031668893), StringResources.gwx(1031668873), StringResources.gwx(1031668869), StringResources.gwx(1031668593) });
        cboxMeterBaudRate.Location = new Point(250, 20);
        cboxMeterBaudRate.Name = StringResources.gwx(1031668588);
        cboxMeterBaudRate.Size = new Size(121, 20);
        cboxMeterBaudRate.TabIndex = 3;
        // cboxMeterByteOrder
        cboxMeterByteOrder.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxMeterByteOrder.FormattingEnabled = true;
        cboxMeterByteOrder.Items.AddRange(new object[] { StringResources.gwx(1031703182), StringResources.gwx(1031668565) });
        cboxMeterByteOrder.Location = new Point(258, 152);
        cboxMeterByteOrder.Name = StringResources.gwx(1031668558);
        cboxMeterByteOrder.Size = new Size(121, 20);
        cboxMeterByteOrder.TabIndex = 24;
        // lblMeterBaudRate
        lblMeterBaudRate.AutoSize = true;
        lblMeterBaudRate.Location = new Point(196, 24);
        lblMeterBaudRate.Name = StringResources.gwx(1031668529);
        lblMeterBaudRate.Size = new Size(41, 12);
        lblMeterBaudRate.TabIndex = 2;
        lblMeterBaudRate.Text = StringResources.gwx(1031668518);
        // lblMeterByteOrder
        lblMeterByteOrder.AutoSize = true;
        lblMeterByteOrder.Location = new Point(196, 156);
        lblMeterByteOrder.Name = StringResources.gwx(1031668501);
        lblMeterByteOrder.Size = new Size(53, 12);
        lblMeterByteOrder.TabIndex = 23;
        lblMeterByteOrder.Text = StringResources.gwx(1031668484);
        // txtMeterDecimals
        txtMeterDecimals.Location = new Point(62, 152);
        txtMeterDecimals.Name = StringResources.gwx(1031668725);
        txtMeterDecimals.Size = new Size(121, 21);
        txtMeterDecimals.TabIndex = 22;
        // txtMeterEnd
        txtMeterEnd.Location = new Point(258, 123);
        txtMeterEnd.Name = StringResources.gwx(1031668710);
        txtMeterEnd.Size = new Size(121, 21);
        txtMeterEnd.TabIndex = 21;
        txtMeterEnd.KeyPress += new KeyPressEventHandler(NumberABCDEFFKeyPress);
        // txtMeterFrame
        txtMeterFrame.Location = new Point(62, 94);
        txtMeterFrame.Name = StringResources.gwx(1031668695);
        txtMeterFrame.Size = new Size(121, 21);
        txtMeterFrame.TabIndex = 20;
        txtMeterFrame.KeyPress += new KeyPressEventHandler(NumberKeyPress);
        // txtMeterStart
        txtMeterStart.Location = new Point(62, 123);
        txtMeterStart.Name = StringResources.gwx(1031668678);
        txtMeterStart.Size = new Size(121, 21);
        txtMeterStart.TabIndex = 19;
        txtMeterStart.KeyPress += new KeyPressEventHandler(NumberABCDEFFKeyPress);
        // lblMeterDecimals
        lblMeterDecimals.AutoSize = true;
        lblMeterDecimals.Location = new Point(8, 156);
        lblMeterDecimals.Name = StringResources.gwx(1031668649);
        lblMeterDecimals.Size = new Size(53, 12);
        lblMeterDecimals.TabIndex = 18;
        lblMeterDecimals.Text = StringResources.gwx(1031668634);
        // lblMeterEnd
        lblMeterEnd.AutoSize = true;
        lblMeterEnd.Location = new Point(196, 127);
        lblMeterEnd.Name = StringResources.gwx(1031668619);
        lblMeterEnd.Size = new Size(53, 12);
        lblMeterEnd.TabIndex = 16;
        lblMeterEnd.Text = StringResources.gwx(1031668344);
        // lblMeterStart
        lblMeterStart.AutoSize = true;
        lblMeterStart.Location = new Point(8, 127);
        lblMeterStart.Name = StringResources.gwx(1031668329);
        lblMeterStart.Size = new Size(53, 12);
        lblMeterStart.TabIndex = 14;
        lblMeterStart.Text = StringResources.gwx(1031668312);
        // lblMeterFrame
        lblMeterFrame.AutoSize = true;
        lblMeterFrame.Location = new Point(8, 98);
        lblMeterFrame.Name = StringResources.gwx(1031668297);
        lblMeterFrame.Size = new Size(29, 12);
        lblMeterFrame.TabIndex = 12;
        lblMeterFrame.Text = StringResources.gwx(1031668280);
        // groupMeterPort
        groupMeterPort.Controls.Add(chkMeterAdvanced);
        groupMeterPort.Controls.Add(cboxMeterPort);
        groupMeterPort.Controls.Add(lblMeterPort);
        groupMeterPort.Controls.Add(cbox_Protocol);
        groupMeterPort.Controls.Add(lblMeterModel);
        groupMeterPort.ForeColor = Color.White;
        groupMeterPort.Location = new Point(10, 53);
        groupMeterPort.Name = StringResources.gwx(1031668277);
        groupMeterPort.Size = new Size(392, 86);
        groupMeterPort.TabIndex = 1;
        groupMeterPort.TabStop = false;
        groupMeterPort.Text = StringResources.gwx(1031668249);
        // chkMeterAdvanced
        chkMeterAdvanced.AutoSize = true;
        chkMeterAdvanced.Location = new Point(242, 25);
        chkMeterAdvanced.Name = StringResources.gwx(1031668246);
        chkMeterAdvanced.Size = new Size(72, 16);
        chkMeterAdvanced.TabIndex = 12;
        chkMeterAdvanced.Text = StringResources.gwx(1031669059);
        chkMeterAdvanced.UseVisualStyleBackColor = true;
        chkMeterAdvanced.Click += new EventHandler(chkBox_CheckedChanged);
        // cboxMeterPort
        cboxMeterPort.FormattingEnabled = true;
        cboxMeterPort.Location = new Point(77, 23);
        cboxMeterPort.Name = StringResources.gwx(1031668473);
        cboxMeterPort.Size = new Size(121, 20);
        cboxMeterPort.TabIndex = 1;
        // lblMeterPort
        lblMeterPort.AutoSize = true;
        lblMeterPort.Location = new Point(23, 27);
        lblMeterPort.Name = StringResources.gwx(1031668458);
        lblMeterPort.Size = new Size(29, 12);
        lblMeterPort.TabIndex = 0;
        lblMeterPort.Text = StringResources.gwx(1031668447);
        // cbox_Protocol
        cbox_Protocol.FormattingEnabled = true;
        cbox_Protocol.Location = new Point(77, 51);
        cbox_Protocol.Name = StringResources.gwx(1031668424);
        cbox_Protocol.Size = new Size(302, 20);
        cbox_Protocol.TabIndex = 11;
        cbox_Protocol.SelectedIndexChanged += new EventHandler(GetMeterInfo);
        // lblMeterModel
        lblMeterModel.AutoSize = true;
        lblMeterModel.Location = new Point(23, 55);
        lblMeterModel.Name = StringResources.gwx(1031668411);
        lblMeterModel.Size = new Size(29, 12);
        lblMeterModel.TabIndex = 10;
        lblMeterModel.Text = StringResources.gwx(1031726499);
        // chkMeterEnable
        chkMeterEnable.AutoSize = true;
        chkMeterEnable.ForeColor = Color.White;
        chkMeterEnable.Location = new Point(17, 27);
        chkMeterEnable.Name = StringResources.gwx(1031668394);
        chkMeterEnable.Size = new Size(48, 16);
        chkMeterEnable.TabIndex = 0;
        chkMeterEnable.Text = StringResources.gwx(1031726476);
        chkMeterEnable.UseVisualStyleBackColor = true;
        // tabInput
        tabInput.BackColor = Color.FromArgb(0, 9, 40);
        tabInput.Controls.Add(panelInput);
        tabInput.Location = new Point(4, 22);
        tabInput.Name = StringResources.gwx(1031668381);
        tabInput.Padding = new Padding(3);
        tabInput.Size = new Size(803, 427);
        tabInput.TabIndex = 4;
        tabInput.Text = StringResources.gwx(1031668361);
        // panelInput
        panelInput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panelInput.Controls.Add(groupInputs);
        panelInput.Controls.Add(btnSaveInput);
        panelInput.Controls.Add(InputLogBox);
        panelInput.Controls.Add(groupInputProtocol);
        panelInput.Controls.Add(groupInputPort);
        panelInput.Controls.Add(chkInputEnable);
        panelInput.Location = new Point(0, 0);
        panelInput.Name = StringResources.gwx(1031668352);
        panelInput.Size = new Size(802, 426);
        panelInput.TabIndex = 16;
        // groupInputs
        groupInputs.Controls.Add(cbox_EnableInput1);
        groupInputs.Controls.Add(cbox_EnableInput2);
        groupInputs.Controls.Add(cbox_EnableInput3);
        groupInputs.Controls.Add(cbox_EnableInput4);
        groupInputs.Controls.Add(cbox_EnableInput5);
        groupInputs.Controls.Add(cbox_EnableInput6);
        groupInputs.Controls.Add(cbox_EnableInput7);
        groupInputs.Controls.Add(cbox_EnableInput8);
        groupInputs.ForeColor = Color.White;
        groupInputs.Location = new Point(10, 353);
        groupInputs.Margin = new Padding(2);
        groupInputs.Name = StringResources.gwx(1031668092);
        groupInputs.Padding = new Padding(2);
        groupInputs.Size = new Size(427, 69);
        groupInputs.TabIndex = 15;
        groupInputs.TabStop = false;
        groupInputs.Text = StringResources.gwx(1031668076);
        // cbox_EnableInput1
        cbox_EnableInput1.AutoSize = true;
        cbox_EnableInput1.Location = new Point(322, 45);
        cbox_EnableInput1.Margin = new Padding(2);
        cbox_EnableInput1.Name = StringResources.gwx(1031668051);
        cbox_EnableInput1.Size = new Size(96, 16);
        cbox_EnableInput1.TabIndex = 7;
        cbox_EnableInput1.Text = StringResources.gwx(1031668046);
        cbox_EnableInput1.UseVisualStyleBackColor = true;
        // cbox_EnableInput2
        cbox_EnableInput2.AutoSize = true;
        cbox_EnableInput2.Location = new Point(216, 45);
        cbox_EnableInput2.Margin = new Padding(2);
        cbox_EnableInput2.Name = StringResources.gwx(1031668023);
        cbox_EnableInput2.Size = new Size(96, 16);
        cbox_EnableInput2.TabIndex = 6;
        cbox_EnableInput2.Text = StringResources.gwx(1031668002);
        cbox_EnableInput2.UseVisualStyleBackColor = true;
        // cbox_EnableInput3
        cbox_EnableInput3.AutoSize = true;
        cbox_EnableInput3.Location = new Point(110, 45);
        cbox_EnableInput3.Margin = new Padding(2);
        cbox_EnableInput3.Name = StringResources.gwx(1031667979);
        cbox_EnableInput3.Size = new Size(90, 16);
        cbox_EnableInput3.TabIndex = 5;
        cbox_EnableInput3.Text = StringResources.gwx(1031667974);
        cbox_EnableInput3.UseVisualStyleBackColor = true;
        // cbox_EnableInput4
        cbox_EnableInput4.AutoSize = true;
        cbox_EnableInput4.Location = new Point(4, 45);
        cbox_EnableInput4.Margin = new Padding(2);
        cbox_EnableInput4.Name = StringResources.gwx(1031668205);
        cbox_EnableInput4.Size = new Size(90, 16);
        cbox_EnableInput4.TabIndex = 4;
        cbox_EnableInput4.Text = StringResources.gwx(1031668184);
        cbox_EnableInput4.UseVisualStyleBackColor = true;
        // cbox_EnableInput5
        cbox_EnableInput5.AutoSize = true;
        cbox_EnableInput5.Location = new Point(322, 22);
        cbox_EnableInput5.Margin = new Padding(2);
        cbox_EnableInput5.Name = StringResources.gwx(1031668175);
        cbox_EnableInput5.Size = new Size(102, 16);
        cbox_EnableInput5.TabIndex = 3;
        cbox_EnableInput5.Text = StringResources.gwx(1031668154);
        cbox_EnableInput5.UseVisualStyleBackColor = true;
        // cbox_EnableInput6
        cbox_EnableInput6.AutoSize = true;
        cbox_EnableInput6.Location = new Point(216, 22);
        cbox_EnableInput6.Margin = new Padding(2);
        cbox_EnableInput6.Name = StringResources.gwx(1031668133);
        cbox_EnableInput6.Size = new Size(102, 16);
        cbox_EnableInput6.TabIndex = 2;
        cbox_EnableInput6.Text = StringResources.gwx(1031668112);
        cbox_EnableInput6.UseVisualStyleBackColor = true;
        // cbox_EnableInput7
        cbox_EnableInput7.AutoSize = true;
        cbox_EnableInput7.Location = new Point(110, 22);
        cbox_EnableInput7.Margin = new Padding(2);
        cbox_EnableInput7.Name = StringResources.gwx(1031667835);
        cbox_EnableInput7.Size = new Size(102, 16);
        cbox_EnableInput7.TabIndex = 1;
        cbox_EnableInput7.Text = StringResources.gwx(1031667830);
        cbox_EnableInput7.UseVisualStyleBackColor = true;
        // cbox_EnableInput8
        cbox_EnableInput8.AutoSize = true;
        cbox_EnableInput8.Location = new Point(4, 22);
        cbox_EnableInput8.Margin = new Padding(2);
        cbox_EnableInput8.Name = StringResources.gwx(1031667793);
        cbox_EnableInput8.Size = new Size(102, 16);
        cbox_EnableInput8.TabIndex = 0;
        cbox_EnableInput8.Text = StringResources.gwx(1031667788);
        cbox_EnableInput8.UseVisualStyleBackColor = true;
        // btnSaveInput
        btnSaveInput.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnSaveInput.Location = new Point(688, 382);
        btnSaveInput.Name = StringResources.gwx(1031667767);
        btnSaveInput.Size = new Size(75, 30);
        btnSaveInput.TabIndex = 14;
        btnSaveInput.Text = StringResources.gwx(1031722614);
        btnSaveInput.UseVisualStyleBackColor = true;
        btnSaveInput.Click += new EventHandler(Save);
        // InputLogBox
        InputLogBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        InputLogBox.Location = new Point(423, 10);
        InputLogBox.Multiline = true;
        InputLogBox.Name = StringResources.gwx(1031667751);
        InputLogBox.ScrollBars = ScrollBars.Vertical;
        InputLogBox.Size = new Size(359, 351);
        InputLogBox.TabIndex = 13;
        InputLogBox.DoubleClick += new EventHandler(labCommand_DoubleClick);
        // groupInputProtocol
        groupInputProtocol.Controls.Add(chkInputHex);
        groupInputProtocol.Controls.Add(lblInputUnit);
        groupInputProtocol.Controls.Add(txtInputLeftCount);
        groupInputProtocol.Controls.Add(txtInputLeftStart);
        groupInputProtocol.Controls.Add(lblInputLeftCount);
        groupInputProtocol.Controls.Add(lblInputLeftStart);
        groupInputProtocol.Controls.Add(cboxInputByteOrder);
        groupInputProtocol.Controls.Add(lblInputByteOrder);
        groupInputProtocol.Controls.Add(txtInputDecimals);
        groupInputProtocol.Controls.Add(txtInputEnd);
        groupInputProtocol.Controls.Add(txtInputFrame);
        groupInputProtocol.Controls.Add(txtInputStart);
        groupInputProtocol.Controls.Add(lblInputDecimals);
        groupInputProtocol.Controls.Add(lblInputEnd);
        groupInputProtocol.Controls.Add(lblInputStart);
        groupInputProtocol.Controls.Add(lblInputFrame);
        groupInputProtocol.Controls.Add(cboxInputModel);
        groupInputProtocol.Controls.Add(lblInputModel);
        groupInputProtocol.ForeColor = Color.White;
        groupInputProtocol.Location = new Point(10, 183);
        groupInputProtocol.Name = StringResources.gwx(1031667720);
        groupInputProtocol.Size = new Size(392, 156);
        groupInputProtocol.TabIndex = 12;
        groupInputProtocol.TabStop = false;
        groupInputProtocol.Text = StringResources.gwx(1031667966);
        // chkInputHex
        chkInputHex.AutoSize = true;
        chkInputHex.Location = new Point(69, 129);
        chkInputHex.Name = StringResources.gwx(1031667937);
        chkInputHex.Size = new Size(60, 16);
        chkInputHex.TabIndex = 45;
        chkInputHex.Text = StringResources.gwx(1031669027);
        chkInputHex.UseVisualStyleBackColor = true;
        chkInputHex.Visible = false;
        // lblInputUnit
        lblInputUnit.AutoSize = true;
        lblInputUnit.Location = new Point(364, 103);
        lblInputUnit.Name = StringResources.gwx(1031667920);
        lblInputUnit.Size = new Size(17, 12);
        lblInputUnit.TabIndex = 39;
        lblInputUnit.Text = StringResources.gwx(1031669233);
        lblInputUnit.Visible = false;
        // txtInputLeftCount
        txtInputLeftCount.Location = new Point(266, 99);
        txtInputLeftCount.Name = StringResources.gwx(1031667918);
        txtInputLeftCount.Size = new Size(95, 21);
        txtInputLeftCount.TabIndex = 38;
        txtInputLeftCount.Visible = false;
        // txtInputLeftStart
        txtInputLeftStart.Location = new Point(69, 99);
        txtInputLeftStart.Name = StringResources.gwx(1031667893);
        txtInputLeftStart.Size = new Size(121, 21);
        txtInputLeftStart.TabIndex = 37;
        txtInputLeftStart.Visible = false;
        // lblInputLeftCount
        lblInputLeftCount.AutoSize = true;
        lblInputLeftCount.Location = new Point(192, 103);
        lblInputLeftCount.Name = StringResources.gwx(1031667864);
        lblInputLeftCount.Size = new Size(71, 12);
        lblInputLeftCount.TabIndex = 36;
        lblInputLeftCount.Text = StringResources.gwx(1031668804);
        lblInputLeftCount.Visible = false;
        // lblInputLeftStart
        lblInputLeftStart.AutoSize = true;
        lblInputLeftStart.Location = new Point(15, 103);
        lblInputLeftStart.Name = StringResources.gwx(1031667862);
        lblInputLeftStart.Size = new Size(41, 12);
        lblInputLeftStart.TabIndex = 35;
        lblInputLeftStart.Text = StringResources.gwx(1031668738);
        lblInputLeftStart.Visible = false;
        // cboxInputByteOrder
        cboxInputByteOrder.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxInputByteOrder.FormattingEnabled = true;
        cboxInputByteOrder.Items.AddRange(new object[] { StringResources.gwx(1031703182), StringResources.gwx(1031668565) });
        cboxInputByteOrder.Location = new Point(265, 71);
        cboxInputByteOrder.Name = StringResources.gwx(1031667844);
        cboxInputByteOrder.Size = new Size(121, 20);
        cboxInputByteOrder.TabIndex = 30;
        cboxInputByteOrder.Visible = false;
        // lblInputByteOrder
        lblInputByteOrder.AutoSize = true;
        lblInputByteOrder.Location = new Point(203, 74);
        lblInputByteOrder.Name = StringResources.gwx(1031671671);
        lblInputByteOrder.Size = new Size(53, 12);
        lblInputByteOrder.TabIndex = 29;
        lblInputByteOrder.Text = StringResources.gwx(1031668484);
        lblInputByteOrder.Visible = false;
        // txtInputDecimals
        txtInputDecimals.Location = new Point(69, 70);
        txtInputDecimals.Name = StringResources.gwx(1031671654);
        txtInputDecimals.Size = new Size(121, 21);
        txtInputDecimals.TabIndex = 26;
        txtInputDecimals.Visible = false;
        // txtInputEnd
        txtInputEnd.Location = new Point(265, 44);
        txtInputEnd.Name = StringResources.gwx(1031671627);
        txtInputEnd.Size = new Size(121, 21);
        txtInputEnd.TabIndex = 25;
        txtInputEnd.Visible = false;
        // txtInputFrame
        txtInputFrame.Location = new Point(265, 18);
        txtInputFrame.Name = StringResources.gwx(1031671608);
        txtInputFrame.Size = new Size(121, 21);
        txtInputFrame.TabIndex = 24;
        txtInputFrame.Visible = false;
        // txtInputStart
        txtInputStart.Location = new Point(69, 44);
        txtInputStart.Name = StringResources.gwx(1031671595);
        txtInputStart.Size = new Size(121, 21);
        txtInputStart.TabIndex = 23;
        txtInputStart.Visible = false;
        // lblInputDecimals
        lblInputDecimals.AutoSize = true;
        lblInputDecimals.Location = new Point(15, 74);
        lblInputDecimals.Name = StringResources.gwx(1031671578);
        lblInputDecimals.Size = new Size(53, 12);
        lblInputDecimals.TabIndex = 18;
        lblInputDecimals.Text = StringResources.gwx(1031668634);
        lblInputDecimals.Visible = false;
        // lblInputEnd
        lblInputEnd.AutoSize = true;
        lblInputEnd.Location = new Point(203, 48);
        lblInputEnd.Name = StringResources.gwx(1031671567);
        lblInputEnd.Size = new Size(53, 12);
        lblInputEnd.TabIndex = 16;
        lblInputEnd.Text = StringResources.gwx(1031668344);
        lblInputEnd.Visible = false;
        // lblInputStart
        lblInputStart.AutoSize = true;
        lblInputStart.Location = new Point(15, 48);
        lblInputStart.Name = StringResources.gwx(1031671804);
        lblInputStart.Size = new Size(53, 12);
        lblInputStart.TabIndex = 14;
        lblInputStart.Text = StringResources.gwx(1031668312);
        lblInputStart.Visible = false;
        // lblInputFrame
        lblInputFrame.AutoSize = true;
        lblInputFrame.Location = new Point(203, 22);
        lblInputFrame.Name = StringResources.gwx(1031671791);
        lblInputFrame.Size = new Size(29, 12);
        lblInputFrame.TabIndex = 12;
        lblInputFrame.Text = StringResources.gwx(1031668280);
        lblInputFrame.Visible = false;
        // cboxInputModel
        cboxInputModel.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxInputModel.FormattingEnabled = true;
        cboxInputModel.Items.AddRange(new object[] { string.Empty, StringResources.gwx(1031671774), StringResources.gwx(1031671755), StringResources.gwx(1031671748), StringResources.gwx(1031671719), StringResources.gwx(1031671684) });
        cboxInputModel.Location = new Point(69, 18);
        cboxInputModel.Name = StringResources.gwx(1031671399);
        cboxInputModel.Size = new Size(121, 20);
        cboxInputModel.TabIndex = 11;
        // lblInputModel
        lblInputModel.AutoSize = true;
        lblInputModel.Location = new Point(15, 22);
        lblInputModel.Name = StringResources.gwx(1031671382);
        lblInputModel.Size = new Size(29, 12);
        lblInputModel.TabIndex = 10;
        lblInputModel.Text = StringResources.gwx(1031726499);
        // groupInputPort
        groupInputPort.Controls.Add(cboxInputStopBits);
        groupInputPort.Controls.Add(lblInputStopBits);
        groupInputPort.Controls.Add(cboxInputParity);
        groupInputPort.Controls.Add(lblInputParity);
        groupInputPort.Controls.Add(cboxInputDataBits);
        groupInputPort.Controls.Add(lblInputDataBits);
        groupInputPort.Controls.Add(cboxInputBaudRate);
        groupInputPort.Controls.Add(lblInputBaudRate);
        groupInputPort.Controls.Add(cboxInputPort);
        groupInputPort.Controls.Add(lblInputPort);
        groupInputPort.ForeColor = Color.White;
        groupInputPort.Location = new Point(10, 59);
        groupInputPort.Name = StringResources.gwx(1031671353);
        groupInputPort.Size = new Size(392, 108);
        groupInputPort.TabIndex = 11;
        groupInputPort.TabStop = false;
        groupInputPort.Text = StringResources.gwx(1031671341);
        // cboxInputStopBits
        cboxInputStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxInputStopBits.FormattingEnabled = true;
        cboxInputStopBits.Items.AddRange(new object[] { StringResources.gwx(1031705540), StringResources.gwx(1031705532), StringResources.gwx(1031669008) });
        cboxInputStopBits.Location = new Point(77, 75);
        cboxInputStopBits.Name = StringResources.gwx(1031671322);
        cboxInputStopBits.Size = new Size(121, 20);
        cboxInputStopBits.TabIndex = 9;
        // lblInputStopBits
        lblInputStopBits.AutoSize = true;
        lblInputStopBits.Location = new Point(23, 79);
        lblInputStopBits.Name = StringResources.gwx(1031671299);
        lblInputStopBits.Size = new Size(41, 12);
        lblInputStopBits.TabIndex = 8;
        lblInputStopBits.Text = StringResources.gwx(1031669201);
        // cboxInputParity
        cboxInputParity.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxInputParity.FormattingEnabled = true;
        cboxInputParity.Items.AddRange(new object[] { StringResources.gwx(1031669171), StringResources.gwx(1031669166), StringResources.gwx(1031669149) });
        cboxInputParity.Location = new Point(265, 49);
        cboxInputParity.Name = StringResources.gwx(1031671528);
        cboxInputParity.Size = new Size(121, 20);
        cboxInputParity.TabIndex = 7;
        // lblInputParity
        lblInputParity.AutoSize = true;
        lblInputParity.Location = new Point(211, 53);
        lblInputParity.Name = StringResources.gwx(1031671519);
        lblInputParity.Size = new Size(41, 12);
        lblInputParity.TabIndex = 6;
        lblInputParity.Text = StringResources.gwx(1031668809);
        // cboxInputDataBits
        cboxInputDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxInputDataBits.FormattingEnabled = true;
        cboxInputDataBits.Items.AddRange(new object[] { StringResources.gwx(1031668781), StringResources.gwx(1031668773) });
        cboxInputDataBits.Location = new Point(77, 49);
        cboxInputDataBits.Name = StringResources.gwx(1031671490);
        cboxInputDataBits.Size = new Size(121, 20);
        cboxInputDataBits.TabIndex = 5;
        // lblInputDataBits
        lblInputDataBits.AutoSize = true;
        lblInputDataBits.Location = new Point(23, 53);
        lblInputDataBits.Name = StringResources.gwx(1031671467);
        lblInputDataBits.Size = new Size(41, 12);
        lblInputDataBits.TabIndex = 4;
        lblInputDataBits.Text = StringResources.gwx(1031668966);
        // cboxInputBaudRate
        cboxInputBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxInputBaudRate.FormattingEnabled = true;
        cboxInputBaudRate.Items.AddRange(new object[] { StringResources.gwx(1031668949), StringResources.gwx(1031668942), StringResources.gwx(1031668923), StringResources.gwx(1031668916), StringResources.gwx(1031668897), StringResources.gwx(1031668893), StringResources.gwx(1031668873), StringResources.gwx(1031668869), StringResources.gwx(1031668593) });
        cboxInputBaudRate.Location = new Point(265, 23);
        cboxInputBaudRate.Name = StringResources.gwx(1031671449);
        cboxInputBaudRate.Size = new Size(121, 20);
        cboxInputBaudRate.TabIndex = 3;
        // lblInputBaudRate
        lblInputBaudRate.AutoSize = true;
        lblInputBaudRate.Location = new Point(211, 27);
        lblInputBaudRate.Name = StringResources.gwx(1031671438);
        lblInputBaudRate.Size = new Size(41, 12);
        lblInputBaudRate.TabIndex = 2;
        lblInputBaudRate.Text = StringResources.gwx(1031668518);
        // cboxInputPort
        cboxInputPort.FormattingEnabled = true;
        cboxInputPort.Location = new Point(77, 23);
        cboxInputPort.Name = StringResources.gwx(1031671159);
        cboxInputPort.Size = new Size(121, 20);
        cboxInputPort.TabIndex = 1;
        // lblInputPort
        lblInputPort.AutoSize = true;
        lblInputPort.Location = new Point(23, 27);
        lblInputPort.Name = StringResources.gwx(1031671128);
        lblInputPort.Size = new Size(29, 12);
        lblInputPort.TabIndex = 0;
        lblInputPort.Text = StringResources.gwx(1031668447);
        // chkInputEnable
        chkInputEnable.AutoSize = true;
        chkInputEnable.ForeColor = Color.White;
        chkInputEnable.Location = new Point(17, 31);
        chkInputEnable.Name = StringResources.gwx(1031671117);
        chkInputEnable.Size = new Size(48, 16);
        chkInputEnable.TabIndex = 10;
        chkInputEnable.Text = StringResources.gwx(1031726476);
        chkInputEnable.UseVisualStyleBackColor = true;
        // tabScale
        tabScale.BackColor = Color.FromArgb(0, 9, 40);
        tabScale.Controls.Add(panelScale);
        tabScale.Location = new Point(4, 22);
        tabScale.Name = StringResources.gwx(1031671100);
        tabScale.Padding = new Padding(3);
        tabScale.Size = new Size(803, 427);
        tabScale.TabIndex = 5;
        tabScale.Text = StringResources.gwx(1031671085);
        // panelScale
        panelScale.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panelScale.Controls.Add(btnClearScale);
        panelScale.Controls.Add(btnSaveScale);
        panelScale.Controls.Add(ScaleLogBox);
        panelScale.Controls.Add(groupScaleProtocol);
        panelScale.Controls.Add(groupScalePort);
        panelScale.Controls.Add(chkScaleEnable);
        panelScale.Location = new Point(2, 1);
        panelScale.Name = StringResources.gwx(1031671064);
        panelScale.Size = new Size(801, 426);
        panelScale.TabIndex = 22;
        // btnClearScale
        btnClearScale.Location = new Point(560, 368);
        btnClearScale.Name = StringResources.gwx(1031671062);
        btnClearScale.Size = new Size(100, 35);
        btnClearScale.TabIndex = 21;
        btnClearScale.Text = StringResources.gwx(1031671289);
        btnClearScale.UseVisualStyleBackColor = true;
        btnClearScale.Click += new EventHandler(btnClearData_Click);
        // btnSaveScale
        btnSaveScale.Location = new Point(673, 368);
        btnSaveScale.Name = StringResources.gwx(1031671282);
        btnSaveScale.Size = new Size(100, 35);
        btnSaveScale.TabIndex = 14;
        btnSaveScale.Text = StringResources.gwx(1031722614);
        btnSaveScale.UseVisualStyleBackColor = true;
        btnSaveScale.Click += new EventHandler(Save);
        // ScaleLogBox
        ScaleLogBox.Location = new Point(439, 13);
        ScaleLogBox.Multiline = true;
        ScaleLogBox.Name = StringResources.gwx(1031671266);
        ScaleLogBox.Size = new Size(340, 344);
        ScaleLogBox.TabIndex = 13;
        // groupScaleProtocol
        groupScaleProtocol.Controls.Add(cboxScaleSelection);
        groupScaleProtocol.Controls.Add(btnScaleSelection);
        groupScaleProtocol.Controls.Add(lblScaleSelection);
        groupScaleProtocol.Controls.Add(btnScaleMode);
        groupScaleProtocol.Controls.Add(txtScaleMode);
        groupScaleProtocol.Controls.Add(lblScaleMode);
        groupScaleProtocol.Controls.Add(btnScaleCalibrate);
        groupScaleProtocol.Controls.Add(cbox_CuttingSignal);
        groupScaleProtocol.Controls.Add(lblCuttingSignal);
        groupScaleProtocol.Controls.Add(cbox_Wiring);
        groupScaleProtocol.Controls.Add(lblWiring);
        groupScaleProtocol.Controls.Add(txt_LessThan);
        groupScaleProtocol.Controls.Add(chkScaleHex);
        groupScaleProtocol.Controls.Add(txt_MoreThan);
        groupScaleProtocol.Controls.Add(lblScaleUnit);
        groupScaleProtocol.Controls.Add(lblLessThan);
        groupScaleProtocol.Controls.Add(lblMoreThan);
        groupScaleProtocol.Controls.Add(txtScaleLeftCount);
        groupScaleProtocol.Controls.Add(txtScaleLeftStart);
        groupScaleProtocol.Controls.Add(lblScaleLeftCount);
        groupScaleProtocol.Controls.Add(lblScaleLeftStart);
        groupScaleProtocol.Controls.Add(cboxScaleByteOrder);
        groupScaleProtocol.Controls.Add(lblScaleByteOrder);
        groupScaleProtocol.Controls.Add(txtScaleDecimals);
        groupScaleProtocol.Controls.Add(txtScaleEnd);
        groupScaleProtocol.Controls.Add(txtScaleFrame);
        groupScaleProtocol.Controls.Add(txtScaleStart);
        groupScaleProtocol.Controls.Add(lblScaleDecimals);
        groupScaleProtocol.Controls.Add(lblScaleEnd);
        groupScaleProtocol.Controls.Add(lblScaleStart);
        groupScaleProtocol.Controls.Add(lblScaleFrame);
        groupScaleProtocol.Controls.Add(cboxScaleModel);
        groupScaleProtocol.Controls.Add(lblScaleModel);
        groupScaleProtocol.ForeColor = Color.White;
        groupScaleProtocol.Location = new Point(8, 149);
        groupScaleProtocol.Name = StringResources.gwx(1031671255);
        groupScaleProtocol.Size = new Size(392, 254);
        groupScaleProtocol.TabIndex = 12;
        groupScaleProtocol.TabStop = false;
        groupScaleProtocol.Text = StringResources.gwx(1031668249);
        // cboxScaleSelection
        cboxScaleSelection.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxScaleSelection.FormattingEnabled = true;
        cboxScaleSelection.Items.AddRange(new object[] { StringResources.gwx(1031671229), StringResources.gwx(1031671209) });
        cboxScaleSelection.Location = new Point(266, 189);
        cboxScaleSelection.Name = StringResources.gwx(1031671205);
        cboxScaleSelection.Size = new Size(55, 20);
        cboxScaleSelection.TabIndex = 61;
        // btnScaleSelection
        btnScaleSelection.ForeColor = Color.Black;
        btnScaleSelection.Location = new Point(331, 188);
        btnScaleSelection.Name = StringResources.gwx(1031671183);
        btnScaleSelection.Size = new Size(55, 23);
        btnScaleSelection.TabIndex = 60;
        btnScaleSelection.Text = StringResources.gwx(1031727045);
        btnScaleSelection.UseVisualStyleBackColor = true;
        btnScaleSelection.Click += new EventHandler(btnLoad_Click);
        // lblScaleSelection
        lblScaleSelection.AutoSize = true;
        lblScaleSelection.Location = new Point(203, 193);
        lblScaleSelection.Name = StringResources.gwx(1031670890);
        lblScaleSelection.Size = new Size(53, 12);
        lblScaleSelection.TabIndex = 58;
        lblScaleSelection.Text = StringResources.gwx(1031670871);
        // btnScaleMode
        btnScaleMode.ForeColor = Color.Black;
        btnScaleMode.Location = new Point(135, 188);
        btnScaleMode.Name = StringResources.gwx(1031670852);
        btnScaleMode.Size = new Size(55, 23);
        btnScaleMode.TabIndex = 57;
        btnScaleMode.Text = StringResources.gwx(1031727045);
        btnScaleMode.UseVisualStyleBackColor = true;
        btnScaleMode.Click += new EventHandler(btnClear_Click);
        // txtScaleMode
        txtScaleMode.Location = new Point(69, 189);
        txtScaleMode.Name = StringResources.gwx(1031670816);
        txtScaleMode.Size = new Size(55, 21);
        txtScaleMode.TabIndex = 56;
        // lblScaleMode
        lblScaleMode.AutoSize = true;
        lblScaleMode.Location = new Point(15, 193);
        lblScaleMode.Name = StringResources.gwx(1031670795);
        lblScaleMode.Size = new Size(53, 12);
        lblScaleMode.TabIndex = 55;
        lblScaleMode.Text = StringResources.gwx(1031671026);
        // btnScaleCalibrate
        btnScaleCalibrate.ForeColor = Color.Black;
        btnScaleCalibrate.Location = new Point(311, 219);
        btnScaleCalibrate.Name = StringResources.gwx(1031671011);
        btnScaleCalibrate.Size = new Size(75, 26);
        btnScaleCalibrate.TabIndex = 54;
        btnScaleCalibrate.Text = StringResources.gwx(1031670984);
        btnScaleCalibrate.UseVisualStyleBackColor = true;
        btnScaleCalibrate.Click += new EventHandler(btnDemarcate_Click);
        // cbox_CuttingSignal
        cbox_CuttingSignal.DropDownStyle = ComboBoxStyle.DropDownList;
        cbox_CuttingSignal.FormattingEnabled = true;
        cbox_CuttingSignal.Items.AddRange(new object[] { string.Empty, StringResources.gwx(1031670981), StringResources.gwx(1031670964), StringResources.gwx(1031670951), StringResources.gwx(1031670934), StringResources.gwx(1031670649), StringResources.gwx(1031670632) });
        cbox_CuttingSignal.Location = new Point(69, 163);
        cbox_CuttingSignal.Name = StringResources.gwx(1031670619);
        cbox_CuttingSignal.Size = new Size(121, 20);
        cbox_CuttingSignal.TabIndex = 49;
        // lblCuttingSignal
        lblCuttingSignal.AutoSize = true;
        lblCuttingSignal.Location = new Point(15, 167);
        lblCuttingSignal.Name = StringResources.gwx(1031670594);
        lblCuttingSignal.Size = new Size(53, 12);
        lblCuttingSignal.TabIndex = 48;
        lblCuttingSignal.Text = StringResources.gwx(1031670576);
        // cbox_Wiring
        cbox_Wiring.DropDownStyle = ComboBoxStyle.DropDownList;
        cbox_Wiring.FormattingEnabled = true;
        cbox_Wiring.Items.AddRange(new object[] { StringResources.gwx(1031706071), StringResources.gwx(1031705974) });
        cbox_Wiring.Location = new Point(265, 163);
        cbox_Wiring.Name = StringResources.gwx(1031670561);
        cbox_Wiring.Size = new Size(121, 20);
        cbox_Wiring.TabIndex = 47;
        // lblWiring
        lblWiring.AutoSize = true;
        lblWiring.Location = new Point(203, 167);
        lblWiring.Name = StringResources.gwx(1031670544);
        lblWiring.Size = new Size(53, 12);
        lblWiring.TabIndex = 46;
        lblWiring.Text = StringResources.gwx(1031670531);
        // txt_LessThan
        txt_LessThan.Location = new Point(265, 134);
        txt_LessThan.Name = StringResources.gwx(1031670768);
        txt_LessThan.Size = new Size(121, 21);
        txt_LessThan.TabIndex = 29;
        txt_LessThan.KeyPress += new KeyPressEventHandler(NumberKeyPress);
        // chkScaleHex
        chkScaleHex.AutoSize = true;
        chkScaleHex.Location = new Point(15, 226);
        chkScaleHex.Name = StringResources.gwx(1031670757);
        chkScaleHex.Size = new Size(60, 16);
        chkScaleHex.TabIndex = 45;
        chkScaleHex.Text = StringResources.gwx(1031669027);
        chkScaleHex.UseVisualStyleBackColor = true;
        // txt_MoreThan
        txt_MoreThan.Location = new Point(69, 134);
        txt_MoreThan.Name = StringResources.gwx(1031670740);
        txt_MoreThan.Size = new Size(121, 21);
        txt_MoreThan.TabIndex = 28;
        txt_MoreThan.KeyPress += new KeyPressEventHandler(NumberKeyPress);
        // lblScaleUnit
        lblScaleUnit.AutoSize = true;
        lblScaleUnit.Location = new Point(364, 109);
        lblScaleUnit.Name = StringResources.gwx(1031670713);
        lblScaleUnit.Size = new Size(17, 12);
        lblScaleUnit.TabIndex = 39;
        lblScaleUnit.Text = StringResources.gwx(1031669233);
        // lblLessThan
        lblLessThan.AutoSize = true;
        lblLessThan.ForeColor = Color.White;
        lblLessThan.Location = new Point(203, 138);
        lblLessThan.Name = StringResources.gwx(1031670711);
        lblLessThan.Size = new Size(53, 12);
        lblLessThan.TabIndex = 27;
        lblLessThan.Text = StringResources.gwx(1031670680);
        // lblMoreThan
        lblMoreThan.AutoSize = true;
        lblMoreThan.ForeColor = Color.White;
        lblMoreThan.Location = new Point(15, 138);
        lblMoreThan.Name = StringResources.gwx(1031670665);
        lblMoreThan.Size = new Size(53, 12);
        lblMoreThan.TabIndex = 26;
        lblMoreThan.Text = StringResources.gwx(1031670394);
        // txtScaleLeftCount
        txtScaleLeftCount.Location = new Point(266, 105);
        txtScaleLeftCount.Name = StringResources.gwx(1031670379);
        txtScaleLeftCount.Size = new Size(95, 21);
        txtScaleLeftCount.TabIndex = 38;
        // txtScaleLeftStart
        txtScaleLeftStart.Location = new Point(69, 105);
        txtScaleLeftStart.Name = StringResources.gwx(1031670366);
        txtScaleLeftStart.Size = new Size(121, 21);
        txtScaleLeftStart.TabIndex = 37;
        // lblScaleLeftCount
        lblScaleLeftCount.AutoSize = true;
        lblScaleLeftCount.Location = new Point(192, 109);
        lblScaleLeftCount.Name = StringResources.gwx(1031670341);
        lblScaleLeftCount.Size = new Size(71, 12);
        lblScaleLeftCount.TabIndex = 36;
        lblScaleLeftCount.Text = StringResources.gwx(1031668804);
        // lblScaleLeftStart
        lblScaleLeftStart.AutoSize = true;
        lblScaleLeftStart.Location = new Point(15, 109);
        lblScaleLeftStart.Name = StringResources.gwx(1031670323);
        lblScaleLeftStart.Size = new Size(41, 12);
        lblScaleLeftStart.TabIndex = 35;
        lblScaleLeftStart.Text = StringResources.gwx(1031668738);
        // cboxScaleByteOrder
        cboxScaleByteOrder.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxScaleByteOrder.FormattingEnabled = true;
        cboxScaleByteOrder.Items.AddRange(new object[] { StringResources.gwx(1031703182), StringResources.gwx(1031668565) });
        cboxScaleByteOrder.Location = new Point(265, 76);
        cboxScaleByteOrder.Name = StringResources.gwx(1031670305);
        cboxScaleByteOrder.Size = new Size(121, 20);
        cboxScaleByteOrder.TabIndex = 30;
        // lblScaleByteOrder
        lblScaleByteOrder.AutoSize = true;
        lblScaleByteOrder.Location = new Point(203, 80);
        lblScaleByteOrder.Name = StringResources.gwx(1031670288);
        lblScaleByteOrder.Size = new Size(53, 12);
        lblScaleByteOrder.TabIndex = 29;
        lblScaleByteOrder.Text = StringResources.gwx(1031668484);
        // txtScaleDecimals
        txtScaleDecimals.Location = new Point(69, 76);
        txtScaleDecimals.Name = StringResources.gwx(1031670275);
        txtScaleDecimals.Size = new Size(121, 21);
        txtScaleDecimals.TabIndex = 26;
        // txtScaleEnd
        txtScaleEnd.Location = new Point(265, 47);
        txtScaleEnd.Name = StringResources.gwx(1031670516);
        txtScaleEnd.Size = new Size(121, 21);
        txtScaleEnd.TabIndex = 25;
        // txtScaleFrame
        txtScaleFrame.Location = new Point(265, 18);
        txtScaleFrame.Name = StringResources.gwx(1031670501);
        txtScaleFrame.Size = new Size(121, 21);
        txtScaleFrame.TabIndex = 24;
        // txtScaleStart
        txtScaleStart.Location = new Point(69, 47);
        txtScaleStart.Name = StringResources.gwx(1031670484);
        txtScaleStart.Size = new Size(121, 21);
        txtScaleStart.TabIndex = 23;
        // lblScaleDecimals
        lblScaleDecimals.AutoSize = true;
        lblScaleDecimals.Location = new Point(15, 80);
        lblScaleDecimals.Name = StringResources.gwx(1031670471);
        lblScaleDecimals.Size = new Size(53, 12);
        lblScaleDecimals.TabIndex = 18;
        lblScaleDecimals.Text = StringResources.gwx(1031668634);
        // lblScaleEnd
        lblScaleEnd.AutoSize = true;
        lblScaleEnd.Location = new Point(203, 51);
        lblScaleEnd.Name = StringResources.gwx(1031670440);
        lblScaleEnd.Size = new Size(53, 12);
        lblScaleEnd.TabIndex = 16;
        lblScaleEnd.Text = StringResources.gwx(1031668344);
        // lblScaleStart
        lblScaleStart.AutoSize = true;
        lblScaleStart.Location = new Point(15, 51);
        lblScaleStart.Name = StringResources.gwx(1031670425);
        lblScaleStart.Size = new Size(53, 12);
        lblScaleStart.TabIndex = 14;
        lblScaleStart.Text = StringResources.gwx(1031668312);
        // lblScaleFrame
        lblScaleFrame.AutoSize = true;
        lblScaleFrame.Location = new Point(203, 22);
        lblScaleFrame.Name = StringResources.gwx(1031670408);
        lblScaleFrame.Size = new Size(29, 12);
        lblScaleFrame.TabIndex = 12;
        lblScaleFrame.Text = StringResources.gwx(1031668280);
        // cboxScaleModel
        cboxScaleModel.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxScaleModel.FormattingEnabled = true;
        cboxScaleModel.Items.AddRange(new object[] { string.Empty, StringResources.gwx(1031670139), StringResources.gwx(1031669720), StringResources.gwx(1031670114), StringResources.gwx(1031670099) });
        cboxScaleModel.Location = new Point(69, 18);
        cboxScaleModel.Name = StringResources.gwx(1031670084);
        cboxScaleModel.Size = new Size(121, 20);
        cboxScaleModel.TabIndex = 11;
        cboxScaleModel.SelectedIndexChanged += new EventHandler(cboxModel_SelectedIndexChanged);
        // lblScaleModel
        lblScaleModel.AutoSize = true;
        lblScaleModel.Location = new Point(15, 22);
        lblScaleModel.Name = StringResources.gwx(1031670071);
        lblScaleModel.Size = new Size(29, 12);
        lblScaleModel.TabIndex = 10;
        lblScaleModel.Text = StringResources.gwx(1031726499);
        // groupScalePort
        groupScalePort.Controls.Add(cboxScaleStopBits);
        groupScalePort.Controls.Add(lblScaleStopBits);
        groupScalePort.Controls.Add(cboxScaleParity);
        groupScalePort.Controls.Add(lblScaleParity);
        groupScalePort.Controls.Add(cboxScaleDataBits);
        groupScalePort.Controls.Add(lblScaleDataBits);
        groupScalePort.Controls.Add(cboxScaleBaudRate);
        groupScalePort.Controls.Add(lblScaleBaudRate);
        groupScalePort.Controls.Add(cboxScalePort);
        groupScalePort.Controls.Add(lblScalePort);
        groupScalePort.ForeColor = Color.White;
        groupScalePort.Location = new Point(8, 32);
        groupScalePort.Name = StringResources.gwx(1031670054);
        groupScalePort.Size = new Size(392, 104);
        groupScalePort.TabIndex = 11;
        groupScalePort.TabStop = false;
        groupScalePort.Text = StringResources.gwx(1031671341);
        // cboxScaleStopBits
        cboxScaleStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxScaleStopBits.FormattingEnabled = true;
        cboxScaleStopBits.Items.AddRange(new object[] { StringResources.gwx(1031705540), StringResources.gwx(1031705532), StringResources.gwx(1031669008) });
        cboxScaleStopBits.Location = new Point(77, 74);
        cboxScaleStopBits.Name = StringResources.gwx(1031670026);
        cboxScaleStopBits.Size = new Size(121, 20);
        cboxScaleStopBits.TabIndex = 9;
        // lblScaleStopBits
        lblScaleStopBits.AutoSize = true;
        lblScaleStopBits.Location = new Point(23, 78);
        lblScaleStopBits.Name = StringResources.gwx(1031670259);
        lblScaleStopBits.Size = new Size(41, 12);
        lblScaleStopBits.TabIndex = 8;
        lblScaleStopBits.Text = StringResources.gwx(1031669201);
        // cboxScaleParity
        cboxScaleParity.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxScaleParity.FormattingEnabled = true;
        cboxScaleParity.Items.AddRange(new object[] { StringResources.gwx(1031669171), StringResources.gwx(1031669166), StringResources.gwx(1031669149) });
        cboxScaleParity.Location = new Point(265, 47);
        cboxScaleParity.Name = StringResources.gwx(1031670232);
        cboxScaleParity.Size = new Size(121, 20);
        cboxScaleParity.TabIndex = 7;
        // lblScaleParity
        lblScaleParity.AutoSize = true;
        lblScaleParity.Location = new Point(211, 51);
        lblScaleParity.Name = StringResources.gwx(1031670223);
        lblScaleParity.Size = new Size(41, 12);
        lblScaleParity.TabIndex = 6;
        lblScaleParity.Text = StringResources.gwx(1031668809);
        // cboxScaleDataBits
        cboxScaleDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxScaleDataBits.FormattingEnabled = true;
        cboxScaleDataBits.Items.AddRange(new object[] { StringResources.gwx(1031668781), StringResources.gwx(1031668773) });
        cboxScaleDataBits.Location = new Point(77, 47);
        cboxScaleDataBits.Name = StringResources.gwx(1031670194);
        cboxScaleDataBits.Size = new Size(121, 20);
        cboxScaleDataBits.TabIndex = 5;
        // lblScaleDataBits
        lblScaleDataBits.AutoSize = true;
        lblScaleDataBits.Location = new Point(23, 51);
        lblScaleDataBits.Name = StringResources.gwx(1031670171);
        lblScaleDataBits.Size = new Size(41, 12);
        lblScaleDataBits.TabIndex = 4;
        lblScaleDataBits.Text = StringResources.gwx(1031668966);
        // cboxScaleBaudRate
        cboxScaleBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxScaleBaudRate.FormattingEnabled = true;
        cboxScaleBaudRate.Items.AddRange(new object[] { StringResources.gwx(1031668949), StringResources.gwx(1031668942), StringResources.gwx(1031668923), StringResources.gwx(1031668916), StringResources.gwx(1031668897), StringResources.gwx(1031668893), StringResources.gwx(1031668873), StringResources.gwx(1031668869), StringResources.gwx(1031668593) });
        cboxScaleBaudRate.Location = new Point(265, 20);
        cboxScaleBaudRate.Name = StringResources.gwx(1031670144);
        cboxScaleBaudRate.Size = new Size(121, 20);
        cboxScaleBaudRate.TabIndex = 3;
        // lblScaleBaudRate
        lblScaleBaudRate.AutoSize = true;
        lblScaleBaudRate.Location = new Point(211, 24);
        lblScaleBaudRate.Name = StringResources.gwx(1031669865);
        lblScaleBaudRate.Size = new Size(41, 12);
        lblScaleBaudRate.TabIndex = 2;
        lblScaleBaudRate.Text = StringResources.gwx(1031668518);
        // cboxScalePort
        cboxScalePort.FormattingEnabled = true;
        cboxScalePort.Location = new Point(77, 20);
        cboxScalePort.Name = StringResources.gwx(1031669854);
        cboxScalePort.Size = new Size(121, 20);
        cboxScalePort.TabIndex = 1;
        // lblScalePort
        lblScalePort.AutoSize = true;
        lblScalePort.Location = new Point(23, 24);
        lblScalePort.Name = StringResources.gwx(1031669827);
        lblScalePort.Size = new Size(29, 12);
        lblScalePort.TabIndex = 0;
        lblScalePort.Text = StringResources.gwx(1031668447);
        // chkScaleEnable
        chkScaleEnable.AutoSize = true;
        chkScaleEnable.ForeColor = Color.White;
        chkScaleEnable.Location = new Point(15, 8);
        chkScaleEnable.Name = StringResources.gwx(1031669809);
        chkScaleEnable.Size = new Size(48, 16);
        chkScaleEnable.TabIndex = 10;
        chkScaleEnable.Text = StringResources.gwx(1031726476);
        chkScaleEnable.UseVisualStyleBackColor = true;
        // tabRfid
        tabRfid.BackColor = Color.FromArgb(0, 9, 40);
        tabRfid.Controls.Add(panelRfid);
        tabRfid.Location = new Point(4, 22);
        tabRfid.Margin = new Padding(2);
        tabRfid.Name = StringResources.gwx(1031669792);
        tabRfid.Padding = new Padding(2);
        tabRfid.Size = new Size(803, 427);
        tabRfid.TabIndex = 6;
        tabRfid.Text = StringResources.gwx(1031669780);
        // panelRfid
        panelRfid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panelRfid.Controls.Add(groupReader);
        panelRfid.Controls.Add(btnSaveRfid);
        panelRfid.Controls.Add(RfidLogBox);
        panelRfid.Controls.Add(groupRfidProtocol);
        panelRfid.Controls.Add(groupRfidPort);
        panelRfid.Controls.Add(chkRfidEnable);
        panelRfid.Location = new Point(0, 2);
        panelRfid.Name = StringResources.gwx(1031670009);
        panelRfid.Size = new Size(811, 421);
        panelRfid.TabIndex = 21;
        // groupReader
        groupReader.Controls.Add(ReaderAddressBox);
        groupReader.Controls.Add(lblReaderAddress);
        groupReader.Controls.Add(btnReader);
        groupReader.Controls.Add(WorkModeCombo);
        groupReader.Controls.Add(lblWorkMode);
        groupReader.Controls.Add(btnSetWorkMode);
        groupReader.Controls.Add(RegionCombo);
        groupReader.Controls.Add(lblRegion);
        groupReader.Controls.Add(groupProtocol);
        groupReader.Controls.Add(groupOptions);
        groupReader.Controls.Add(OptionRadio8);
        groupReader.Controls.Add(OptionRadio9);
        groupReader.ForeColor = Color.White;
        groupReader.Location = new Point(10, 199);
        groupReader.Name = StringResources.gwx(1031669994);
        groupReader.Size = new Size(470, 166);
        groupReader.TabIndex = 20;
        groupReader.TabStop = false;
        groupReader.Text = StringResources.gwx(1031669981);
        // ReaderAddressBox
        ReaderAddressBox.Location = new Point(77, 22);
        ReaderAddressBox.MaxLength = 2;
        ReaderAddressBox.Name = StringResources.gwx(1031669966);
        ReaderAddressBox.Size = new Size(50, 21);
        ReaderAddressBox.TabIndex = 53;
        ReaderAddressBox.KeyPress += new KeyPressEventHandler(NumberABCDEFFKeyPress);
        // lblReaderAddress
        lblReaderAddress.AutoSize = true;
        lblReaderAddress.Location = new Point(10, 26);
        lblReaderAddress.Name = StringResources.gwx(1031669942);
        lblReaderAddress.Size = new Size(65, 12);
        lblReaderAddress.TabIndex = 52;
        lblReaderAddress.Text = StringResources.gwx(1031669924);
        // btnReader
        btnReader.ForeColor = Color.Black;
        btnReader.Location = new Point(296, 131);
        btnReader.Name = StringResources.gwx(1031669901);
        btnReader.Size = new Size(112, 23);
        btnReader.TabIndex = 51;
        btnReader.Text = StringResources.gwx(1031673723);
        btnReader.UseVisualStyleBackColor = true;
        btnReader.Click += new EventHandler(btnReader_Click);
        // WorkModeCombo
        WorkModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        WorkModeCombo.ForeColor = Color.Black;
        WorkModeCombo.FormattingEnabled = true;
        WorkModeCombo.Items.AddRange(new object[] { StringResources.gwx(1031673696), StringResources.gwx(1031673691), StringResources.gwx(1031673682), StringResources.gwx(1031673677), StringResources.gwx(1031673668), StringResources.gwx(1031673663), StringResources.gwx(1031673654), StringResources.gwx(1031673633), StringResources.gwx(1031673624), StringResources.gwx(1031673619) });
        WorkModeCombo.Location = new Point(413, 23);
        WorkModeCombo.Name = StringResources.gwx(1031673610);
        WorkModeCombo.Size = new Size(47, 20);
        WorkModeCombo.TabIndex = 50;
        // lblWorkMode
        lblWorkMode.AutoSize = true;
        lblWorkMode.ForeColor = Color.White;
        lblWorkMode.Location = new Point(308, 26);
        lblWorkMode.Name = StringResources.gwx(1031673852);
        lblWorkMode.Size = new Size(107, 12);
        lblWorkMode.TabIndex = 49;
        lblWorkMode.Text = StringResources.gwx(1031673834);
        // btnSetWorkMode
        btnSetWorkMode.ForeColor = Color.Black;
        btnSetWorkMode.Location = new Point(409, 120);
        btnSetWorkMode.Name = StringResources.gwx(1031673813);
        btnSetWorkMode.Size = new Size(55, 40);
        btnSetWorkMode.TabIndex = 11;
        btnSetWorkMode.Text = StringResources.gwx(1031727045);
        btnSetWorkMode.UseVisualStyleBackColor = true;
        btnSetWorkMode.Click += new EventHandler(btn_test_Click);
        // RegionCombo
        RegionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        RegionCombo.ForeColor = Color.Black;
        RegionCombo.FormattingEnabled = true;
        RegionCombo.Items.AddRange(new object[] { StringResources.gwx(1031673799), StringResources.gwx(1031673780), StringResources.gwx(1031673765), StringResources.gwx(1031673740) });
        RegionCombo.Location = new Point(190, 23);
        RegionCombo.Name = StringResources.gwx(1031673463);
        RegionCombo.Size = new Size(116, 20);
        RegionCombo.TabIndex = 6;
        // lblRegion
        lblRegion.AutoSize = true;
        lblRegion.ForeColor = Color.White;
        lblRegion.Location = new Point(130, 26);
        lblRegion.Name = StringResources.gwx(1031673432);
        lblRegion.Size = new Size(59, 12);
        lblRegion.TabIndex = 5;
        lblRegion.Text = StringResources.gwx(1031673430);
        // groupProtocol
        groupProtocol.Controls.Add(ProtocolRadio1);
        groupProtocol.Controls.Add(ProtocolRadio2);
        groupProtocol.ForeColor = Color.White;
        groupProtocol.Location = new Point(310, 58);
        groupProtocol.Name = StringResources.gwx(1031673401);
        groupProtocol.Size = new Size(91, 41);
        groupProtocol.TabIndex = 4;
        groupProtocol.TabStop = false;
        // ProtocolRadio1
        ProtocolRadio1.AutoSize = true;
        ProtocolRadio1.Location = new Point(6, 23);
        ProtocolRadio1.Name = StringResources.gwx(1031673384);
        ProtocolRadio1.Size = new Size(83, 16);
        ProtocolRadio1.TabIndex = 1;
        ProtocolRadio1.TabStop = true;
        ProtocolRadio1.Text = StringResources.gwx(1031673372);
        ProtocolRadio1.UseVisualStyleBackColor = true;
        // ProtocolRadio2
        ProtocolRadio2.AutoSize = true;
        ProtocolRadio2.Location = new Point(6, 7);
        ProtocolRadio2.Name = StringResources.gwx(1031673359);
        ProtocolRadio2.Size = new Size(83, 16);
        ProtocolRadio2.TabIndex = 0;
        ProtocolRadio2.TabStop = true;
        ProtocolRadio2.Text = StringResources.gwx(1031673584);
        ProtocolRadio2.UseVisualStyleBackColor = true;
        // groupOptions
        groupOptions.Controls.Add(OptionRadio1);
        groupOptions.Controls.Add(OptionRadio2);
        groupOptions.Controls.Add(OptionRadio3);
        groupOptions.Controls.Add(OptionRadio4);
        groupOptions.Controls.Add(OptionRadio5);
        groupOptions.Controls.Add(OptionRadio6);
        groupOptions.Controls.Add(OptionRadio7);
        groupOptions.ForeColor = Color.White;
        groupOptions.Location = new Point(12, 98);
        groupOptions.Name = StringResources.gwx(1031673571);
        groupOptions.Size = new Size(270, 56);
        groupOptions.TabIndex = 3;
        groupOptions.TabStop = false;
        groupOptions.Text = StringResources.gwx(1031673554);
        // OptionRadio1
        OptionRadio1.AutoSize = true;
        OptionRadio1.Location = new Point(219, 38);
        OptionRadio1.Name = StringResources.gwx(1031673531);
        OptionRadio1.Size = new Size(41, 16);
        OptionRadio1.TabIndex = 6;
        OptionRadio1.TabStop = true;
        OptionRadio1.Text = StringResources.gwx(1031673519);
        OptionRadio1.UseVisualStyleBackColor = true;
        // OptionRadio2
        OptionRadio2.AutoSize = true;
        OptionRadio2.Location = new Point(114, 37);
        OptionRadio2.Name = StringResources.gwx(1031673497);
        OptionRadio2.Size = new Size(95, 16);
        OptionRadio2.TabIndex = 5;
        OptionRadio2.TabStop = true;
        OptionRadio2.Text = StringResources.gwx(1031673485);
        OptionRadio2.UseVisualStyleBackColor = true;
        // OptionRadio3
        OptionRadio3.AutoSize = true;
        OptionRadio3.Location = new Point(6, 38);
        OptionRadio3.Name = StringResources.gwx(1031673214);
        OptionRadio3.Size = new Size(95, 16);
        OptionRadio3.TabIndex = 4;
        OptionRadio3.TabStop = true;
        OptionRadio3.Text = StringResources.gwx(1031673186);
        OptionRadio3.UseVisualStyleBackColor = true;
        // OptionRadio4
        OptionRadio4.AutoSize = true;
        OptionRadio4.Location = new Point(169, 16);
        OptionRadio4.Name = StringResources.gwx(1031673175);
        OptionRadio4.Size = new Size(59, 16);
        OptionRadio4.TabIndex = 3;
        OptionRadio4.TabStop = true;
        OptionRadio4.Text = StringResources.gwx(1031673147);
        OptionRadio4.UseVisualStyleBackColor = true;
        // OptionRadio5
        OptionRadio5.AutoSize = true;
        OptionRadio5.Location = new Point(116, 17);
        OptionRadio5.Name = StringResources.gwx(1031673142);
        OptionRadio5.Size = new Size(53, 16);
        OptionRadio5.TabIndex = 2;
        OptionRadio5.TabStop = true;
        OptionRadio5.Text = StringResources.gwx(1031673114);
        OptionRadio5.UseVisualStyleBackColor = true;
        // OptionRadio6
        OptionRadio6.AutoSize = true;
        OptionRadio6.Location = new Point(66, 16);
        OptionRadio6.Name = StringResources.gwx(1031673099);
        OptionRadio6.Size = new Size(53, 16);
        OptionRadio6.TabIndex = 1;
        OptionRadio6.TabStop = true;
        OptionRadio6.Text = StringResources.gwx(1031673343);
        OptionRadio6.UseVisualStyleBackColor = true;
        // OptionRadio7
        OptionRadio7.AutoSize = true;
        OptionRadio7.Location = new Point(6, 16);
        OptionRadio7.Name = StringResources.gwx(1031673324);
        OptionRadio7.Size = new Size(59, 16);
        OptionRadio7.TabIndex = 0;
        OptionRadio7.TabStop = true;
        OptionRadio7.Text = StringResources.gwx(1031673296);
        OptionRadio7.UseVisualStyleBackColor = true;
        // OptionRadio8
        OptionRadio8.AutoSize = true;
        OptionRadio8.ForeColor = Color.White;
        OptionRadio8.Location = new Point(106, 58);
        OptionRadio8.Name = StringResources.gwx(1031673295);
        OptionRadio8.Size = new Size(89, 16);
        OptionRadio8.TabIndex = 1;
        OptionRadio8.TabStop = true;
        OptionRadio8.Text = StringResources.gwx(1031673274);
        OptionRadio8.UseVisualStyleBackColor = true;
        // OptionRadio9
        OptionRadio9.AutoSize = true;
        OptionRadio9.ForeColor = Color.White;
        OptionRadio9.Location = new Point(11, 58);
        OptionRadio9.Name = StringResources.gwx(1031673260);
        OptionRadio9.Size = new Size(71, 16);
        OptionRadio9.TabIndex = 0;
        OptionRadio9.TabStop = true;
        OptionRadio9.Text = StringResources.gwx(1031673244);
        OptionRadio9.UseVisualStyleBackColor = true;
        // btnSaveRfid
        btnSaveRfid.Location = new Point(687, 381);
        btnSaveRfid.Name = StringResources.gwx(1031673229);
        btnSaveRfid.Size = new Size(75, 30);
        btnSaveRfid.TabIndex = 19;
        btnSaveRfid.Text = StringResources.gwx(1031722614);
        btnSaveRfid.UseVisualStyleBackColor = true;
        btnSaveRfid.Click += new EventHandler(Save);
        // RfidLogBox
        RfidLogBox.Location = new Point(479, 190);
        RfidLogBox.Multiline = true;
        RfidLogBox.Name = StringResources.gwx(1031672957);
        RfidLogBox.Size = new Size(302, 176);
        RfidLogBox.TabIndex = 18;
        RfidLogBox.DoubleClick += new EventHandler(labCommand_DoubleClick);
        // groupRfidProtocol
        groupRfidProtocol.Controls.Add(chkRfidHex);
        groupRfidProtocol.Controls.Add(lblRfidUnit);
        groupRfidProtocol.Controls.Add(txtRfidLeftCount);
        groupRfidProtocol.Controls.Add(txtRfidLeftStart);
        groupRfidProtocol.Controls.Add(lblRfidLeftCount);
        groupRfidProtocol.Controls.Add(lblRfidLeftStart);
        groupRfidProtocol.Controls.Add(cboxRfidByteOrder);
        groupRfidProtocol.Controls.Add(lblRfidByteOrder);
        groupRfidProtocol.Controls.Add(txtRfidDecimals);
        groupRfidProtocol.Controls.Add(txtRfidEnd);
        groupRfidProtocol.Controls.Add(txtRfidFrame);
        groupRfidProtocol.Controls.Add(txtRfidStart);
        groupRfidProtocol.Controls.Add(lblRfidDecimals);
        groupRfidProtocol.Controls.Add(lblRfidEnd);
        groupRfidProtocol.Controls.Add(lblRfidStart);
        groupRfidProtocol.Controls.Add(lblRfidFrame);
        groupRfidProtocol.Controls.Add(cboxRfidModel);
        groupRfidProtocol.Controls.Add(lblRfidModel);
        groupRfidProtocol.ForeColor = Color.White;
        groupRfidProtocol.Location = new Point(408, 28);
        groupRfidProtocol.Name = StringResources.gwx(1031672942);
        groupRfidProtocol.Size = new Size(392, 156);
        groupRfidProtocol.TabIndex = 17;
        groupRfidProtocol.TabStop = false;
        groupRfidProtocol.Text = StringResources.gwx(1031668249);
        groupRfidProtocol.Visible = false;
        // chkRfidHex
        chkRfidHex.AutoSize = true;
        chkRfidHex.Location = new Point(69, 129);
        chkRfidHex.Name = StringResources.gwx(1031672916);
        chkRfidHex.Size = new Size(60, 16);
        chkRfidHex.TabIndex = 45;
        chkRfidHex.Text = StringResources.gwx(1031669027);
        chkRfidHex.UseVisualStyleBackColor = true;
        // lblRfidUnit
        lblRfidUnit.AutoSize = true;
        lblRfidUnit.Location = new Point(364, 103);
        lblRfidUnit.Name = StringResources.gwx(1031672903);
        lblRfidUnit.Size = new Size(17, 12);
        lblRfidUnit.TabIndex = 39;
        lblRfidUnit.Text = StringResources.gwx(1031669233);
        // txtRfidLeftCount
        txtRfidLeftCount.Location = new Point(266, 99);
        txtRfidLeftCount.Name = StringResources.gwx(1031672885);
        txtRfidLeftCount.Size = new Size(95, 21);
        txtRfidLeftCount.TabIndex = 38;
        // txtRfidLeftStart
        txtRfidLeftStart.Location = new Point(69, 99);
        txtRfidLeftStart.Name = StringResources.gwx(1031672856);
        txtRfidLeftStart.Size = new Size(121, 21);
        txtRfidLeftStart.TabIndex = 37;
        // lblRfidLeftCount
        lblRfidLeftCount.AutoSize = true;
        lblRfidLeftCount.Location = new Point(192, 103);
        lblRfidLeftCount.Name = StringResources.gwx(1031672847);
        lblRfidLeftCount.Size = new Size(71, 12);
        lblRfidLeftCount.TabIndex = 36;
        lblRfidLeftCount.Text = StringResources.gwx(1031668804);
        // lblRfidLeftStart
        lblRfidLeftStart.AutoSize = true;
        lblRfidLeftStart.Location = new Point(15, 103);
        lblRfidLeftStart.Name = StringResources.gwx(1031673085);
        lblRfidLeftStart.Size = new Size(41, 12);
        lblRfidLeftStart.TabIndex = 35;
        lblRfidLeftStart.Text = StringResources.gwx(1031668738);
        // cboxRfidByteOrder
        cboxRfidByteOrder.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxRfidByteOrder.FormattingEnabled = true;
        cboxRfidByteOrder.Items.AddRange(new object[] { StringResources.gwx(1031703182), StringResources.gwx(1031668565) });
        cboxRfidByteOrder.Location = new Point(265, 71);
        cboxRfidByteOrder.Name = StringResources.gwx(1031673067);
        cboxRfidByteOrder.Size = new Size(121, 20);
        cboxRfidByteOrder.TabIndex = 30;
        // lblRfidByteOrder
        lblRfidByteOrder.AutoSize = true;
        lblRfidByteOrder.Location = new Point(203, 74);
        lblRfidByteOrder.Name = StringResources.gwx(1031673050);
        lblRfidByteOrder.Size = new Size(53, 12);
        lblRfidByteOrder.TabIndex = 29;
        lblRfidByteOrder.Text = StringResources.gwx(1031668484);
        // txtRfidDecimals
        txtRfidDecimals.Location = new Point(69, 70);
        txtRfidDecimals.Name = StringResources.gwx(1031673032);
        txtRfidDecimals.Size = new Size(121, 21);
        txtRfidDecimals.TabIndex = 26;
        // txtRfidEnd
        txtRfidEnd.Location = new Point(265, 44);
        txtRfidEnd.Name = StringResources.gwx(1031673021);
        txtRfidEnd.Size = new Size(121, 21);
        txtRfidEnd.TabIndex = 25;
        // txtRfidFrame
        txtRfidFrame.Location = new Point(265, 18);
        txtRfidFrame.Name = StringResources.gwx(1031673002);
        txtRfidFrame.Size = new Size(121, 21);
        txtRfidFrame.TabIndex = 24;
        // txtRfidStart
        txtRfidStart.Location = new Point(69, 44);
        txtRfidStart.Name = StringResources.gwx(1031672989);
        txtRfidStart.Size = new Size(121, 21);
        txtRfidStart.TabIndex = 23;
        // lblRfidDecimals
        lblRfidDecimals.AutoSize = true;
        lblRfidDecimals.Location = new Point(15, 74);
        lblRfidDecimals.Name = StringResources.gwx(1031672972);
        lblRfidDecimals.Size = new Size(53, 12);
        lblRfidDecimals.TabIndex = 18;
        lblRfidDecimals.Text = StringResources.gwx(1031668634);
        // lblRfidEnd
        lblRfidEnd.AutoSize = true;
        lblRfidEnd.Location = new Point(203, 48);
        lblRfidEnd.Name = StringResources.gwx(1031672698);
        lblRfidEnd.Size = new Size(53, 12);
        lblRfidEnd.TabIndex = 16;
        lblRfidEnd.Text = StringResources.gwx(1031668344);
        // lblRfidStart
        lblRfidStart.AutoSize = true;
        lblRfidStart.Location = new Point(15, 48);
        lblRfidStart.Name = StringResources.gwx(1031672680);
        lblRfidStart.Size = new Size(53, 12);
        lblRfidStart.TabIndex = 14;
        lblRfidStart.Text = StringResources.gwx(1031668312);
        // lblRfidFrame
        lblRfidFrame.AutoSize = true;
        lblRfidFrame.Location = new Point(203, 22);
        lblRfidFrame.Name = StringResources.gwx(1031672678);
        lblRfidFrame.Size = new Size(29, 12);
        lblRfidFrame.TabIndex = 12;
        lblRfidFrame.Text = StringResources.gwx(1031668280);
        // cboxRfidModel
        cboxRfidModel.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxRfidModel.FormattingEnabled = true;
        cboxRfidModel.Location = new Point(69, 18);
        cboxRfidModel.Name = StringResources.gwx(1031672660);
        cboxRfidModel.Size = new Size(121, 20);
        cboxRfidModel.TabIndex = 11;
        // lblRfidModel
        lblRfidModel.AutoSize = true;
        lblRfidModel.Location = new Point(15, 22);
        lblRfidModel.Name = StringResources.gwx(1031672647);
        lblRfidModel.Size = new Size(29, 12);
        lblRfidModel.TabIndex = 10;
        lblRfidModel.Text = StringResources.gwx(1031726499);
        // groupRfidPort
        groupRfidPort.Controls.Add(cboxRfidStopBits);
        groupRfidPort.Controls.Add(lblRfidStopBits);
        groupRfidPort.Controls.Add(cboxRfidParity);
        groupRfidPort.Controls.Add(lblRfidParity);
        groupRfidPort.Controls.Add(cboxRfidDataBits);
        groupRfidPort.Controls.Add(lblRfidDataBits);
        groupRfidPort.Controls.Add(cboxRfidBaudRate);
        groupRfidPort.Controls.Add(lblRfidBaudRate);
        groupRfidPort.Controls.Add(cboxRfidPort);
        groupRfidPort.Controls.Add(lblRfidPort);
        groupRfidPort.ForeColor = Color.White;
        groupRfidPort.Location = new Point(10, 57);
        groupRfidPort.Name = StringResources.gwx(1031672629);
        groupRfidPort.Size = new Size(392, 108);
        groupRfidPort.TabIndex = 16;
        groupRfidPort.TabStop = false;
        groupRfidPort.Text = StringResources.gwx(1031671341);
        // cboxRfidStopBits
        cboxRfidStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxRfidStopBits.FormattingEnabled = true;
        cboxRfidStopBits.Items.AddRange(new object[] { StringResources.gwx(1031705540), StringResources.gwx(1031705532), StringResources.gwx(1031669008) });
        cboxRfidStopBits.Location = new Point(77, 75);
        cboxRfidStopBits.Name = StringResources.gwx(1031672601);
        cboxRfidStopBits.Size = new Size(121, 20);
        cboxRfidStopBits.TabIndex = 9;
        // lblRfidStopBits
        lblRfidStopBits.AutoSize = true;
        lblRfidStopBits.Location = new Point(23, 79);
        lblRfidStopBits.Name = StringResources.gwx(1031672590);
        lblRfidStopBits.Size = new Size(41, 12);
        lblRfidStopBits.TabIndex = 8;
        lblRfidStopBits.Text = StringResources.gwx(1031669201);
        // cboxRfidParity
        cboxRfidParity.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxRfidParity.FormattingEnabled = true;
        cboxRfidParity.Items.AddRange(new object[] { StringResources.gwx(1031669171), StringResources.gwx(1031669166), StringResources.gwx(1031669149) });
        cboxRfidParity.Location = new Point(265, 49);
        cboxRfidParity.Name = StringResources.gwx(1031672828);
        cboxRfidParity.Size = new Size(121, 20);
        cboxRfidParity.TabIndex = 7;
        // lblRfidParity
        lblRfidParity.AutoSize = true;
        lblRfidParity.Location = new Point(211, 53);
        lblRfidParity.Name = StringResources.gwx(1031672803);
        lblRfidParity.Size = new Size(41, 12);
        lblRfidParity.TabIndex = 6;
        lblRfidParity.Text = StringResources.gwx(1031668809);
        // cboxRfidDataBits
        cboxRfidDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxRfidDataBits.FormattingEnabled = true;
        cboxRfidDataBits.Items.AddRange(new object[] { StringResources.gwx(1031668781), StringResources.gwx(1031668773) });
        cboxRfidDataBits.Location = new Point(77, 49);
        cboxRfidDataBits.Name = StringResources.gwx(1031672785);
        cboxRfidDataBits.Size = new Size(121, 20);
        cboxRfidDataBits.TabIndex = 5;
        // lblRfidDataBits
        lblRfidDataBits.AutoSize = true;
        lblRfidDataBits.Location = new Point(23, 53);
        lblRfidDataBits.Name = StringResources.gwx(1031672774);
        lblRfidDataBits.Size = new Size(41, 12);
        lblRfidDataBits.TabIndex = 4;
        lblRfidDataBits.Text = StringResources.gwx(1031668966);
        // cboxRfidBaudRate
        cboxRfidBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
        cboxRfidBaudRate.FormattingEnabled = true;
        cboxRfidBaudRate.Items.AddRange(new object[] { StringResources.gwx(1031668949), StringResources.gwx(1031668942), StringResources.gwx(1031668923), StringResources.gwx(1031668916), StringResources.gwx(1031668897), StringResources.gwx(1031668893), StringResources.gwx(1031668873), StringResources.gwx(1031668869), StringResources.gwx(1031668593) });
        cboxRfidBaudRate.Location = new Point(265, 23);
        cboxRfidBaudRate.Name = StringResources.gwx(1031672756);
        cboxRfidBaudRate.Size = new Size(121, 20);
        cboxRfidBaudRate.TabIndex = 3;
        // lblRfidBaudRate
        lblRfidBaudRate.AutoSize = true;
        lblRfidBaudRate.Location = new Point(211, 27);
        lblRfidBaudRate.Name = StringResources.gwx(1031672733);
        lblRfidBaudRate.Size = new Size(41, 12);
        lblRfidBaudRate.TabIndex = 2;
        lblRfidBaudRate.Text = StringResources.gwx(1031668518);
        // cboxRfidPort
        cboxRfidPort.FormattingEnabled = true;
        cboxRfidPort.Location = new Point(77, 23);
        cboxRfidPort.Name = StringResources.gwx(1031672715);
        cboxRfidPort.Size = new Size(121, 20);
        cboxRfidPort.TabIndex = 1;
        // lblRfidPort
        lblRfidPort.AutoSize = true;
        lblRfidPort.Location = new Point(23, 27);
        lblRfidPort.Name = StringResources.gwx(1031672444);
        lblRfidPort.Size = new Size(29, 12);
        lblRfidPort.TabIndex = 0;
        lblRfidPort.Text = StringResources.gwx(1031668447);
        // chkRfidEnable
        chkRfidEnable.AutoSize = true;
        chkRfidEnable.ForeColor = Color.White;
        chkRfidEnable.Location = new Point(17, 29);
        chkRfidEnable.Name = StringResources.gwx(1031672426);
        chkRfidEnable.Size = new Size(48, 16);
        chkRfidEnable.TabIndex = 15;
        chkRfidEnable.Text = StringResources.gwx(1031726476);
        chkRfidEnable.UseVisualStyleBackColor = true;
        // PortSettingsForm
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(0, 9, 40);
        ClientSize = new Size(811, 456);
        Controls.Add(comtype);
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResources.gwx(1031672413);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringResources.gwx(1031672399);
        Load += new EventHandler(fmSyssetting_Load);
        comtype.ResumeLayout(false);
        tabMeter.ResumeLayout(false);
        panelMeter.ResumeLayout(false);
        panelMeter.PerformLayout();
        groupBox5.ResumeLayout(false);
        groupBox5.PerformLayout();
        groupMeterPort.ResumeLayout(false);
        groupMeterPort.PerformLayout();
        tabInput.ResumeLayout(false);
        panelInput.ResumeLayout(false);
        panelInput.PerformLayout();
        groupInputs.ResumeLayout(false);
        groupInputs.PerformLayout();
        groupInputProtocol.ResumeLayout(false);
        groupInputProtocol.PerformLayout();
        groupInputPort.ResumeLayout(false);
        groupInputPort.PerformLayout();
        tabScale.ResumeLayout(false);
        panelScale.ResumeLayout(false);
        panelScale.PerformLayout();
        groupScaleProtocol.ResumeLayout(false);
        groupScaleProtocol.PerformLayout();
        groupScalePort.ResumeLayout(false);
        groupScalePort.PerformLayout();
        tabRfid.ResumeLayout(false);
        panelRfid.ResumeLayout(false);
        panelRfid.PerformLayout();
        groupReader.ResumeLayout(false);
        groupReader.PerformLayout();
        groupProtocol.ResumeLayout(false);
        groupProtocol.PerformLayout();
        groupOptions.ResumeLayout(false);
        groupOptions.PerformLayout();
        groupRfidProtocol.ResumeLayout(false);
        groupRfidProtocol.PerformLayout();
        groupRfidPort.ResumeLayout(false);
        groupRfidPort.PerformLayout();
        ResumeLayout(false);
    }
}
