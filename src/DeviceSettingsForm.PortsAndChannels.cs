/*
 * Builds a settings dialog for the weighing station's serial ports, network devices and camera
 * previews, showing only the tab pages that match the chosen DeviceKind. On load it fills numbered
 * controls from net-port records and, in camera mode, from two serial-port records. The save
 * handlers read those controls back into entities and report the device as online or offline.
 * Preview panels start a device stream through the main form and keep its login and play handles
 * in per-slot arrays. Closing a panel or the form uses those arrays to stop the streams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

using NLog;
using System.Drawing.Drawing2D;


using System.Threading;

/// <summary>
/// 串口通讯设置
/// </summary>
public sealed partial class DeviceSettingsForm : Form
{
    /// <summary>
    /// Geometry of each preview group box before it was enlarged, indexed by slot number minus one,
    /// so that ToggleChannelSize and RemoveChannelPanel can put it back.
    /// </summary>
    public Size[] ChannelOriginalSizes = new Size[32];
    public Point[] ChannelOriginalLocations = new Point[32];
    /// <summary>
    /// Per-slot SDK handles, indexed by slot number minus one (slot 1 is element 0).
    /// AddChannelPanel fills them by ref, and RemoveChannelPanel and OnFormClosing read them to
    /// stop and log out. Their 32 elements cover the slots that OnFormLoad initialises (index below
    /// 33).
    /// </summary>
    public int[] realPlayHandles = new int[32];
    public int[] netLoginIds = new int[32];
    public int[] vzPlayHandles = new int[32];
    public int[] vzLoginIds = new int[32];
    public IntPtr[] ipcHandles = new IntPtr[32];
    public IntPtr[] netClientLoginHandles = new IntPtr[32];
    public IntPtr[] netClientPlayHandles = new IntPtr[32];
    public int[] secondaryPlayHandles = new int[32];
    public int[] tertiaryPlayHandles = new int[32];

    /// <summary>
    /// Resolved once, when the form is constructed, by looking up an open form named MainFrame. It
    /// is null if no such form is open or if that form is not a WeighingMainForm, and the serial
    /// and preview handlers use it without a check.
    /// </summary>
    private readonly WeighingMainForm deviceController = Application.OpenForms["MainFrame"] as WeighingMainForm;

    /// <summary>
    /// DeviceKind.All matches no case in OnFormLoad's switch, so no tab page is hidden and
    /// LoadCommPorts is not called.
    /// </summary>
    public DeviceSettingsForm() : this(DeviceKind.All)
    {
    }

    public DeviceSettingsForm(DeviceKind type)
    {
        InitializeComponent();

        FormExt.EscapeToQuit(this);
        // The mode must be set before Load fires, because OnFormLoad reads it to decide which
        // pages stay visible.
        SetViewMode(type);
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
    }

    public DeviceKind GetViewMode()
    {
        return deviceKind;
    }

    /// <summary>
    /// Takes effect only if it is called before the form loads, since the page filtering in
    /// OnFormLoad runs once.
    /// </summary>
    public void SetViewMode(DeviceKind type)
    {
        deviceKind = type;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // A zero-size, invisible TabControl parented to the form. It acts as a holding place for
        // pages removed from MainTabControl, so those pages keep their controls and Controls.Find
        // with recursion still reaches them.
        hiddenTabs = new TabControl();
        hiddenTabs.Width = 0;
        hiddenTabs.Height = 0;
        hiddenTabs.Parent = this;
        hiddenTabs.Visible = false;

        int index;
        List<string> list = new List<string>();
        // Each mode keeps only the listed pages in MainTabControl. Every other page is reparented to
        // hiddenTabs.
        switch (GetViewMode())
        {
            case DeviceKind.CommPort:
                list.AddRange(new string[] { "tabPageCommSet", "tabPageOutputSet", "tabPageLightSet", "tabPageLEDSet" });
                foreach (TabPage page in MainTabControl.TabPages)
                {
                    if (!list.Contains(page.Name))
                        page.Parent = hiddenTabs;
                }
                break;
            case DeviceKind.Net:
                list.AddRange(new string[] { "tabPageBalanceSet", "tabPageBalanceSetLY", "tabPageBalanceSetLWDZ", "tabPageVoiceBroadcast" });
                foreach (TabPage page in MainTabControl.TabPages)
                {
                    if (!list.Contains(page.Name))
                        page.Parent = hiddenTabs;
                }
                break;
            case DeviceKind.Automation:
                list.AddRange(new string[] { "tabPageAutoSet" });
                foreach (TabPage page in MainTabControl.TabPages)
                {
                    if (!list.Contains(page.Name))
                        page.Parent = hiddenTabs;
                }
                break;
            case DeviceKind.Camera:
                list.AddRange(new string[] {  "tabPageCameraSet" });
                foreach (TabPage page in MainTabControl.TabPages)
                {
                    if (!list.Contains(page.Name))
                        page.Parent = hiddenTabs;
                }
                // Only camera mode fills the serial-port fields. In every other mode those combo
                // boxes keep their designer contents.
                LoadCommPorts();
                break;
            case DeviceKind.Recycle:
                list.AddRange(new string[] { "tabPageDemolitionRecycle" });
                foreach (TabPage page in MainTabControl.TabPages)
                {
                    if (!list.Contains(page.Name))
                        page.Parent = hiddenTabs;
                }
                break;
        }
        MultiLanguage.Translate(this.Name, this, true);

        #region 网口
        string 地磅 = MultiLanguage.Translate("地磅",string.Empty), 
            地磅2 = MultiLanguage.Translate("地磅2",string.Empty), 
            摄像头 = MultiLanguage.Translate("摄像头",string.Empty);
        // Records are numbered by their position in the returned list, starting at 1, not by their
        // id. Control suffix N therefore belongs to the Nth record with id below 37.
        List<NetPortEntity> list1 = NetPortBLL.Instance.GetList(tu => tu.id < 37);
        index = 1;
        foreach (var item in list1)
        {
            // Controls.Find(...)[0] throws if no control with that name exists, so every record
            // position needs matching ID, Model, IP, Port and checkBox controls.
            Controls.Find("ID" + index.ToString(), true)[0].Text = item.DeviceID;
            Controls.Find("Model" + index.ToString(), true)[0].Text = item.Model;
            Controls.Find("IP" + index.ToString(), true)[0].Text = item.IP;
            Controls.Find("Port" + index.ToString(), true)[0].Text = item.Port;

            // Slots 1 to 32 get their handles reset and their credential and record fields filled.
            // Records at positions 33 to 36 only get the fields above and their enable checkbox.
            if (index < 33)
            {
                #region 初始化
                // Hik, Model5 and Model6 handles start at -1 and IPC handles at IntPtr.Zero. These
                // are the "not open" values tested by RemoveChannelPanel and (Hik and IPC only)
                // OnFormClosing.
                realPlayHandles[index - 1] = -1;
                netLoginIds[index - 1] = -1;
                secondaryPlayHandles[index - 1] = -1;
                tertiaryPlayHandles[index - 1] = -1;
                ipcHandles[index - 1] = IntPtr.Zero;
                Controls.Find("Userername" + index.ToString(), true)[0].Text = item.UserName;
                Controls.Find("Password" + index.ToString(), true)[0].Text = item.UserPassWord;
                Controls.Find("Channel" + index.ToString(), true)[0].Text = item.Binding;
                Controls.Find("MinRecord" + index.ToString(), true)[0].Text = item.MinRecordDuration;
                Controls.Find("MaxRecord" + index.ToString(), true)[0].Text = item.MaxRecordDuration;
                Controls.Find("videoText1" + index.ToString(), true)[0].Text = MultiLanguage.Translate("最小", string.Empty);
                Controls.Find("videoText2" + index.ToString(), true)[0].Text = MultiLanguage.Translate("最大", string.Empty);
                #endregion
            }

            // Only slots 1 to 8 have the I/O address group (checkcomm N), the priority checkbox
            // and the two weight fields.
            if (index <= 8)
            {
                Controls.Find("checkcomm" + index.ToString(), true)[0].Controls.Find("DI1_addr" + index.ToString(), true)[0].Text = item.DI1;
                Controls.Find("checkcomm" + index.ToString(), true)[0].Controls.Find("DI2_addr" + index.ToString(), true)[0].Text = item.DI2;
                Controls.Find("checkcomm" + index.ToString(), true)[0].Controls.Find("DO1_addr" + index.ToString(), true)[0].Text = item.DO1;
                Controls.Find("checkcomm" + index.ToString(), true)[0].Controls.Find("DO2_addr" + index.ToString(), true)[0].Text = item.DO2;
                Controls.Find("checkcomm" + index.ToString(), true)[0].Controls.Find("R485_addr" + index.ToString(), true)[0].Text = item.R485;
                Controls.Find("checkcomm" + index.ToString(), true)[0].Controls.Find("R232_addr" + index.ToString(), true)[0].Text = item.R232;
                ((CheckBox)Controls.Find("Priority" + index.ToString(), true)[0]).Checked = item.Priority;
                Controls.Find("firstweight" + index.ToString(), true)[0].Text = item.FirstWeight;
                Controls.Find("secondweight" + index.ToString(), true)[0].Text = item.SecondWeight;
            }

            ((CheckBox)Controls.Find("checkBox" + index.ToString(), true)[0]).Checked = item.Enble;


            // Labels are numbered within their group. Slot 3 shows 地磅 + "3", slot 10 shows 地磅2 +
            // "2" (10 − 8), and slot 26 shows 摄像头 + "2" (26 − 24).
            if (index <= 8)
            {
                Controls.Find("labeltext" + index.ToString(), true)[0].Text = 地磅 + index.ToString();//地磅
            }
            else if (index > 8 && index <= 24)
            {
                ((CheckBox)Controls.Find("videocheckBox" + index.ToString(), true)[0]).Checked = item.IsRecord;
                Controls.Find("labeltext" + index.ToString(), true)[0].Text = 地磅2 + (index - 8).ToString();//地磅2
                if (index <= 16)
                {
                    Controls.Find("RecordModel" + index.ToString(), true)[0].Text = item.RecordModel;
                    Controls.Find("VideoSignal" + index.ToString(), true)[0].Text = item.VideoSignal;
                }
            }
            else if (index >= 25 && index < 33)
            {
                // Slots 25 to 32 only get a label here, because their recording fields were
                // already set in the index < 33 block.
                Controls.Find("labeltext" + index.ToString(), true)[0].Text = 摄像头 + (index - 24).ToString();//摄像头
            }

            ++index;
        }

        //初始化界面
        TabPage1.Text=地磅 + "1";
        // Tab captions are fixed and do not depend on how many records were loaded.
        TabPage2.Text=地磅 +"2";
        TabPage3.Text=地磅2 +"1";
        TabPage4.Text=地磅2 +"2";
        TabPage5.Text=地磅2 +"3";
        TabPage6.Text=地磅2 +"4";
        TabPage7.Text=摄像头 +"1";
        TabPage8.Text=摄像头 +"2";
        TabPage9.Text=MultiLanguage.Translate("自动采集例行化验套小车智能出卸系统",string.Empty);
        ReaderTabPage.Text=MultiLanguage.Translate("光",string.Empty);

        #endregion
    }

    /// <summary>
    /// Fills the controls with suffixes 12 and 13 from the serial-port records whose ID has the
    /// same number.
    /// </summary>
    private void LoadCommPorts()
    {
        #region 串口
        string id;
        int index;
        int[] nFindArr = new int[] { 12, 13 };
        for (index = 0; index < nFindArr.Length; index++)
        {
            id = nFindArr[index].ToString();
            int portId = nFindArr[index];
            CommPortEntity model = CommPortBLL.Instance.Get(entity => entity.ID == portId);
            // A missing record logs an error and stops the loop. If record 12 is missing, port 13
            // is not loaded either.
            if (model == null)
            {
                LogHelper.Error("串口数据库有误" + messages[5]);
                return;
            }
            ComboBox control = Controls.Find("comName" + id, true)[0] as ComboBox;
            // The combo box is refilled with the machine's serial port list before the stored name
            // is put into its Text.
            StaticClass.GetSerialPortList(ref control);
            Controls.Find("comName" + id, true)[0].Text = model.ComName;
            Controls.Find("comBaudrate" + id, true)[0].Text = model.ComBaudrate;
            Controls.Find("comDatabits" + id, true)[0].Text = model.ComDatabits;
            ((ComboBox)Controls.Find("comParity" + id, true)[0]).SelectedIndex = model.ComParity.ToInt32();
            Controls.Find("comStopbits" + id, true)[0].Text = model.ComStopbits;
            ((CheckBox)Controls.Find("Enbles" + id, true)[0]).Checked = model.Enble;
            Controls.Find("videoText1" + id, true)[0].Text = MultiLanguage.Translate("最小", string.Empty);
        }
        #endregion
    }


    /// <summary>
    /// The clicked button's name, without its btncommSet prefix, gives the port number used to find
    /// sibling controls and as the key passed to CommPortBLL.Save. For example, btncommSet12 maps
    /// to comName12, comBaudrate12 and so on.
    /// </summary>
    private void SaveCommPort(object sender, EventArgs e)
    {   
        Button btn = sender as Button;
        string id =btn.Name.Replace("btncommSet", string.Empty);
        // The search is not recursive, so the Enbles checkbox must sit directly in the button's
        // parent. The other fields are searched recursively within that parent.
        CheckBox Enbles = (CheckBox)btn.Parent.Controls.Find("Enbles" + id, false)[0];
        string text = btn.Parent.Text;
        ComboBox control = btn.Parent.Controls.Find("comName" + id, true)[0] as ComboBox;
        // An enabled port with no selected name is refused, and the checkbox is cleared so that
        // what is shown matches what was not saved.
        if(Enbles.Checked && control.SelectedIndex < 0)
        {
            MessageBox.Show(MultiLanguage.Translate("请选择所选串口正确",string.Empty));
            Enbles.Checked = false;
            return;
        }
        CommPortEntity entity = new CommPortEntity();
        entity.ComName = control.Text;
        entity.ComBaudrate = btn.Parent.Controls.Find("comBaudrate" + id, true)[0].Text;
        entity.ComDatabits = btn.Parent.Controls.Find("comDatabits" + id, true)[0].Text;
        // Stored as the index in text form, for example "0" for the first parity entry, which is
        // the form LoadCommPorts parses back.
        entity.ComParity = ((ComboBox)btn.Parent.Controls.Find("comParity" + id, true)[0]).SelectedIndex.ToString();
        entity.ComStopbits = btn.Parent.Controls.Find("comStopbits" + id, true)[0].Text;
        entity.Enble = Enbles.Checked;
        int num = CommPortBLL.Instance.Save(entity, id);
        if (num > 0)
        {
            // The status is published under the parent container's caption (text), not under the
            // port number.
            if (Enbles.Checked)
                DeviceStatusReporter.GetInstance().PublishDeviceStatus(text, DeviceStatusEnum.Online, "已连接");
            else
                DeviceStatusReporter.GetInstance().PublishDeviceStatus(text, DeviceStatusEnum.Offline, "已断开");
            MessageBox.Show(MultiLanguage.Translate("保存成功",string.Empty));
        }
        else
        {
            MessageBox.Show(MultiLanguage.Translate("保存失败",string.Empty));
        }
    
    }

    /// <summary>
    /// Acts only for port numbers 4 and 5 while their Enbles box is checked. In that case it
    /// replaces the main form's corresponding SerialPort with a new one wired to the main form's
    /// OnRawDataReceived, then runs the matching apply method on a background thread.
    /// </summary>
    private void ToggleSerialPort(object sender, EventArgs e)
    {
        Button btn = sender as Button;
        string id = btn.Name.Replace("btnOpen", string.Empty);
        CheckBox Enbles = (CheckBox)btn.Parent.Controls.Find("Enbles" + id, false)[0];
        Button btnEnble = (Button)btn.Parent.Controls.Find("btncommSet" + id, false)[0];
        if ((id == "4" || id == "5") && Enbles.Checked)
        {
            // IsOpen is read on the port the main form already holds, so the main form must hold a
            // port object before this runs. An open port is left as it is.
            if (id == "4" && !deviceController.NinthSerialPort.IsOpen)
            {
                deviceController.NinthSerialPort = new SerialPort();
                deviceController.NinthSerialPort.DataReceived += new SerialDataReceivedEventHandler(deviceController.OnRawDataReceived);
                // A background thread does not keep the process alive when the application exits.
                Thread thread = new Thread(new ThreadStart(ApplyFirstCommand));
                thread.IsBackground=true;
                thread.Start();
            }
            if (id == "5" )
            {
                if (Enbles.Checked  &&!deviceController.GatePort.IsOpen)
                {
                    deviceController.GatePort = new SerialPort();
                    deviceController.GatePort.DataReceived += new SerialDataReceivedEventHandler(deviceController.OnRawDataReceived);
                    Thread thread232 = new Thread(new ThreadStart(ApplySecondCommand));
                    thread232.IsBackground=true; 
                    thread232.Start();
                }
            }
        }
    }

    /// <summary>
    /// Builds a NetPortEntity from the slot's sibling controls and saves it under the slot number.
    /// On success it registers or unregisters the device's IP with DeviceStatusReporter, depending
    /// on the enable box.
    /// </summary>
    private void SaveNetPort(object sender, EventArgs e)
    {
        string id;
        Button btn = (Button)sender;
        // The save button is named videoText1 plus the slot number, the same control whose caption
        // OnFormLoad sets to the translated 最小 text.
        id = btn.Name.Replace("videoText1", string.Empty);
        NetPortEntity model;
        CheckBox Enbles = (CheckBox)btn.Parent.Controls.Find("checkBox" + id, false)[0];
        bool recordeable = false;
        // Not every slot has a recording checkbox. Where it is absent, IsRecord is saved as false.
        if (btn.Parent.Controls.Find("videocheckBox" + id, false).Length != 0)
            recordeable = ((CheckBox)btn.Parent.Controls.Find("videocheckBox" + id, false)[0]).Checked;
        string succeedID = btn.Parent.Controls.Find("ID" + id, false)[0].Text;
        string succeedIP = btn.Parent.Controls.Find("IP" + id, false)[0].Text;
        model = new NetPortEntity();
        model.DeviceID = succeedID;
        model.Model = btn.Parent.Controls.Find("Model" + id, false)[0].Text;
        model.IP = succeedIP;
        model.Port = btn.Parent.Controls.Find("Port" + id, false)[0].Text;
        model.UserName = btn.Parent.Controls.Find("Userername" + id, false)[0].Text;
        model.UserPassWord = btn.Parent.Controls.Find("Password" + id, false)[0].Text;
        model.Binding = btn.Parent.Controls.Find("Channel" + id, false)[0].Text;
        model.MinRecordDuration = btn.Parent.Controls.Find("MinRecord" + id, false)[0].Text;
        model.MaxRecordDuration = btn.Parent.Controls.Find("MaxRecord" + id, false)[0].Text;
        model.Enble = Enbles.Checked;
        model.IsRecord = recordeable;
        // The I/O, priority and weight fields are read only when TabPage1 or TabPage2 is selected.
        // The video fields are read only for TabPage3 or TabPage4. On other tabs these properties
        // keep their defaults in the saved entity.
        if (MainTabControl.SelectedTab == TabPage1 || MainTabControl.SelectedTab == TabPage2)
        {
            CheckBox Priority = (CheckBox)btn.Parent.Controls.Find("Priority" + id, false)[0];
            model.Priority = Priority.Checked;
            model.FirstWeight = btn.Parent.Controls.Find("firstweight" + id, false)[0].Text;
            model.SecondWeight = btn.Parent.Controls.Find("secondweight" + id, false)[0].Text;
            model.DI1 = btn.Parent.Controls.Find("checkcomm" + id, false)[0].Controls.Find("DI1_addr" + id.ToString(), false)[0].Text;
            model.DI2 = btn.Parent.Controls.Find("checkcomm" + id, false)[0].Controls.Find("DI2_addr" + id, false)[0].Text;
            model.DO1 = btn.Parent.Controls.Find("checkcomm" + id, false)[0].Controls.Find("DO1_addr" + id, false)[0].Text;
            model.DO2 = btn.Parent.Controls.Find("checkcomm" + id, false)[0].Controls.Find("DO2_addr" + id, false)[0].Text;
            model.R485 = btn.Parent.Controls.Find("checkcomm" + id, false)[0].Controls.Find("R485_addr" + id, false)[0].Text;
            model.R232 = btn.Parent.Controls.Find("checkcomm" + id, false)[0].Controls.Find("R232_addr" + id, false)[0].Text;
        }
        else if (MainTabControl.SelectedTab == TabPage3 || MainTabControl.SelectedTab == TabPage4)
        {
            model.VideoSignal = btn.Parent.Controls.Find("VideoSignal" + id, false)[0].Text;
            model.RecordModel = btn.Parent.Controls.Find("RecordModel" + id, false)[0].Text;
        }

        // The slot number string is the key. A return value above zero counts as success.
        int num = NetPortBLL.Instance.Save(model, id);
        if (num > 0)
        {
            // Enabling adds the device by IP with its device ID and publishes Online. Disabling
            // removes it by IP and publishes Offline. Both happen only after a successful save.
            if (Enbles.Checked)
            {
                DeviceStatusReporter.GetInstance().AddDevice(succeedIP, succeedID);
                DeviceStatusReporter.GetInstance().PublishDeviceStatus(succeedID, DeviceStatusEnum.Online, "已连接");
            }
            else
            {
                DeviceStatusReporter.GetInstance().RemoveDevice(succeedIP);
                DeviceStatusReporter.GetInstance().PublishDeviceStatus(succeedID, DeviceStatusEnum.Offline, "已断开");
            }
            MessageBox.Show(MultiLanguage.Translate("保存成功",string.Empty));
        }
        else
        {
            MessageBox.Show(MultiLanguage.Translate("保存失败",string.Empty));
        }
    }

    /// <summary>
    /// 上墙显示
    /// </summary>
    private void AddChannelPanel(object sender, EventArgs e)
    {
        // The button's parent must be a group box named labeltext plus the slot number, because
        // that suffix selects both the sibling fields and the handle-array element.
        Button btn = (Button)sender;
        GroupBox gbImage = (GroupBox)btn.Parent;
        // A black box the size of the group box, placed at its top-left corner, covers the slot's
        // fields. Its window handle is given to the SDK as the video surface.
        PictureBox pictureBox = new PictureBox()
        {
            Name = "PicBox",
            Size = gbImage.Size,
            Location = new Point(0, 0),
            BackColor = Color.Black
        };
        pictureBox.DoubleClick += new EventHandler(this.ToggleChannelSize);
        gbImage.Controls.Add(pictureBox);
        pictureBox.BringToFront();

        // The close icon's side is a tenth of the preview height, and the icon sits at the
        // top-right corner, 3 pixels down. For a 300 × 400 preview that is 30 × 30 at (370, 3).
        PictureBox closeBtn = new PictureBox()
        {
            Size = new Size(pictureBox.Height / 10, pictureBox.Height / 10),
            BackColor = Color.Transparent,
            ImageLocation = "Close.png",
            SizeMode = PictureBoxSizeMode.StretchImage,
        };
        closeBtn.Location = new Point(pictureBox.Width - closeBtn.Width, 3);
        closeBtn.Click += new EventHandler(this.RemoveChannelPanel);
        closeBtn.MouseEnter += new EventHandler(this.GrowPreview);
        closeBtn.MouseLeave += new EventHandler(this.ShrinkPreview);
        pictureBox.Controls.Add(closeBtn);
        closeBtn.BringToFront();

        //设备类型
        string index = gbImage.Name.Replace("labeltext", string.Empty);
        // These lookups use Controls[...] by name on the group box's direct children only. A
        // missing child gives null, and reading .Text on it throws.
        string deviceType = gbImage.Controls["Model" + index.ToString()].Text;
        string strIP = gbImage.Controls["IP" + index.ToString()].Text;
        string strPort= gbImage.Controls["Port" + index.ToString()].Text;
        string name = gbImage.Controls["Userername" + index.ToString()].Text;
        string pwd = gbImage.Controls["Password" + index.ToString()].Text;
        string deviceIndex = "0";
        // Camera mode passes "0" to HandleSdkCommand, while CommPort mode passes "unLoadVideo".
        if (GetViewMode() == DeviceKind.CommPort)
            deviceIndex = "unLoadVideo";
        deviceController.HandleSdkCommand(deviceType, deviceIndex);

        // Each model string selects which handle arrays receive the login and play handles through
        // ref. The element is slot number minus one, so slot 25 writes element 24. A slot number
        // above 32 would be out of range.
        switch (deviceType)
        {
            case "海康DS-2CD2935":
                deviceController.StartPreview("海康DS-2CD2935", ref netLoginIds[Convert.ToInt32(index) - 1], ref realPlayHandles[Convert.ToInt32(index) - 1], strIP, strPort, name, pwd, pictureBox.Handle);
                break;
            case "宇视":
                deviceController.StartIpcPreview(ref ipcHandles[Convert.ToInt32(index) - 1], strIP, pictureBox.Handle);
                break;
            case "汉邦高科_DS):":
                deviceController.StartPreview("汉邦高科_DS):", ref vzLoginIds[Convert.ToInt32(index) - 1], ref vzPlayHandles[Convert.ToInt32(index) - 1], strIP, strPort, name, pwd, pictureBox.Handle);
                break;
            case "NETClient":
                deviceController.StartNetClientPlay(ref netClientLoginHandles[Convert.ToInt32(index) - 1], ref netClientPlayHandles[Convert.ToInt32(index) - 1], strIP, strPort, name, pwd, pictureBox.Handle);
                break;
            // Model5 and Model6 keep their first handle in secondaryPlayHandles and
            // tertiaryPlayHandles, which RemoveChannelPanel later stops and deletes, and they also
            // pass a vzPlayHandles element.
            case "Model5":
                deviceController.StartPreview("Model5", ref secondaryPlayHandles[Convert.ToInt32(index) - 1], ref vzPlayHandles[Convert.ToInt32(index) - 1], strIP, strPort, name, pwd, pictureBox.Handle);
                break;
            case "Model6":
                deviceController.StartPreview("Model6", ref tertiaryPlayHandles[Convert.ToInt32(index) - 1], ref vzPlayHandles[Convert.ToInt32(index) - 1], strIP, strPort, name, pwd, pictureBox.Handle);
                break;
            // For an unrecognised model the black panel still appears, but no stream is started
            // and no handle is stored.
            default:
                break;
        }

    }
    /// <summary>
    /// A double-click on a preview switches its group box between filling its container and its
    /// saved geometry. The group box counts as enlarged exactly when its size equals its
    /// container's size.
    /// </summary>
    private void ToggleChannelSize(object sender, EventArgs e)
    {
        PictureBox pictureBox = (PictureBox)sender;
        // The slot index comes from the group box name. For example, labeltext3 gives element 2 of
        // the geometry arrays.
        int index = Convert.ToInt32(pictureBox.Parent.Name.Replace("labeltext", string.Empty)) - 1;
        //比较大小，双击了大的缩小，反之放大显示
        if (pictureBox.Parent.Size != pictureBox.Parent.Parent.Size)
        {
            //记录上一次的值
            this.ChannelOriginalSizes[index] = pictureBox.Parent.Size;
            this.ChannelOriginalLocations[index] = pictureBox.Parent.Location;
            pictureBox.Parent.Size = pictureBox.Parent.Parent.Size;
            pictureBox.Parent.Location = new Point(0, 0);
        }
        else
        {
            // Restores the values saved during the last enlargement. If that slot was never
            // enlarged, the arrays still hold default (0,0) values.
            pictureBox.Parent.Size = ChannelOriginalSizes[index];
            pictureBox.Parent.Location = ChannelOriginalLocations[index];
        }
        // The preview follows the group box size, and the close icon is then resized and moved
        // with the same one-tenth rule used in AddChannelPanel.
        pictureBox.Size = pictureBox.Parent.Size;
        pictureBox.Parent.BringToFront();
        pictureBox.BringToFront();

        foreach (Control c in pictureBox.Controls)
        {
            c.Size = new Size(pictureBox.Height / 10, pictureBox.Height / 10);
            c.Location = new Point(pictureBox.Width - c.Width, 3);
        }
    }

    /// <summary>
    /// The sender is the close icon. Its parent is the preview box, and the preview box's parent is
    /// the slot's group box.
    /// </summary>
    private void RemoveChannelPanel(object sender, EventArgs e)
    {
        PictureBox pictureBox = (PictureBox)sender;
        // Same name parsing as ToggleChannelSize, one level further up the parent chain.
        int index = Convert.ToInt32(pictureBox.Parent.Parent.Name.Replace("labeltext", string.Empty)) - 1;
        //判断最大化的状态,如果放大，在关闭时直接缩小
        if (pictureBox.Parent.Parent.Size == pictureBox.Parent.Parent.Parent.Size)
        {
            // An enlarged panel is shrunk first, so that after the preview is removed the group
            // box is back in its normal place.
            pictureBox.Parent.Parent.Size = this.ChannelOriginalSizes[index];
            pictureBox.Parent.Parent.Location = this.ChannelOriginalLocations[index];
        }
        // The branch follows the current text of the slot's Model box, not the model used when the
        // preview started.
        switch (pictureBox.Parent.Parent.Controls["Model" + (index + 1).ToString()].Text)
        {
            case "宇视":
                #region 宇视关摄像头
                if (ipcHandles[index] != IntPtr.Zero)
                {
                    ipcsdk.ICE_IPCSDK_Close(ipcHandles[index]);
                    ipcHandles[index] = IntPtr.Zero;
                }
                #endregion
                break;
            case "汉邦高科_DS):":
                #region 汉邦高科关摄像头
                if (vzPlayHandles[index] != 0)
                {
                    VzClientSDK.VzLPRClient_StopRealPlay(vzPlayHandles[index]);
                    vzPlayHandles[index] = 0;
                    if (vzLoginIds[index] > -1)
                    {
                        VzClientSDK.VzLPRClient_Close(vzLoginIds[index]);
                        vzLoginIds[index] = -1;
                    }
                }
                #endregion
                break;
            case "海康DS-2CD2935":
                #region 海康关摄像头  
                if (realPlayHandles[index] > -1)
                {

                    // If stopping the stream fails, the handler logs the error, shows it and
                    // returns. The handles and the panel stay in place, so the user can try
                    // closing again.
                    if (!CHCNetSDK.NET_DVR_StopRealPlay(realPlayHandles[index])) //预览停止
                    {
                        uint dwErr = CHCNetSDK.NET_DVR_GetLastError();
                        string strErr = ",多语言test8420" + dwErr;
                        LogManager.GetLogger("DriversLog").Error("关闭视频资源失败，错误信息：" + strErr);
                        MessageBox.Show(MultiLanguage.Translate("关闭视频资源失败",string.Empty) + strErr);
                        return;
                    }
                    realPlayHandles[index] = -1;

                    // The stream is stopped before the login is released, and the login is
                    // released only after a successful stop.
                    if (netLoginIds[index] > -1)
                    {
                        CHCNetSDK.NET_DVR_Logout(netLoginIds[index]);
                        netLoginIds[index] = -1;
                    }
                }
                #endregion
                break;
            case "NETClient":
                if (netClientPlayHandles[index] != IntPtr.Zero)
                {
                    if (!NETClient.StopSaveRealData(netClientPlayHandles[index]))
                    {
                        LogManager.GetLogger("DriversLog").Error("停止视频资源失败，错误信息：" + NETClient.GetLastError());
                        MessageBox.Show(MultiLanguage.Translate("停止视频资源失败", string.Empty) + NETClient.GetLastError());
                        return;
                    }
                    netClientPlayHandles[index] = IntPtr.Zero;

                    if (netClientLoginHandles[index] != IntPtr.Zero)
                    {
                        NETClient.Logout(netClientLoginHandles[index]);
                        netClientLoginHandles[index] = IntPtr.Zero;
                    }
                }
                break;
            case "Model5":
                // The same handle is passed to stop, disconnect and delete in that order, and then
                // reset to −1, the value OnFormLoad set.
                if (secondaryPlayHandles[index] != -1)
                {
                    VehicleDev.Net_StopVideo(secondaryPlayHandles[index]);
                    VehicleDev.Net_DisConnCamera(secondaryPlayHandles[index]);
                    VehicleDev.Net_DelCamera(secondaryPlayHandles[index]);
                    secondaryPlayHandles[index] = -1;
                }
                break;
            case "Model6":
                if (tertiaryPlayHandles[index] != -1)
                {
                    QYFaceSDK.Qfn_StopVideo(tertiaryPlayHandles[index]);
                    QYFaceSDK.Qfn_DisConnCamera(tertiaryPlayHandles[index]);
                    QYFaceSDK.Qfn_DelCamera(tertiaryPlayHandles[index]);
                    tertiaryPlayHandles[index] = -1;
                }
                break;
            default:
                break;
        }
        // Removes the preview box from the group box and disposes it, which also disposes the
        // close icon inside it and reveals the slot's fields again.
        pictureBox.Parent.Parent.Controls.Remove(pictureBox.Parent);
        pictureBox.Parent.Dispose();
    }

    /// <summary>
    /// A hover effect on the close icon: it moves 3 pixels up and left and grows by 3 pixels.
    /// ShrinkPreview undoes exactly this amount.
    /// </summary>
    private void GrowPreview(object sender, EventArgs e)
    {
        PictureBox picturebox = (PictureBox)sender;
        picturebox.Location = new Point(picturebox.Location.X - 3, picturebox.Location.Y - 3);
        picturebox.Size = new Size(picturebox.Size.Width + 3, picturebox.Size.Height + 3);
    }

    /// <summary>
    /// Reverses GrowPreview. As long as enter and leave events come in pairs, the icon ends where
    /// it started.
    /// </summary>
    private void ShrinkPreview(object sender, EventArgs e)
    {
        PictureBox picturebox = (PictureBox)sender;
        picturebox.Location = new Point(picturebox.Location.X + 3, picturebox.Location.Y + 3);
        picturebox.Size = new Size(picturebox.Size.Width - 3, picturebox.Size.Height - 3);
    }

    /// <summary>
    /// Walks all 32 slots and releases any open play handle with its login, and any open IPC
    /// handle, resetting each one to its "not open" value.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        for (int i = 0; i < realPlayHandles.Length; i++)
        {
            if (realPlayHandles[i] > -1)
            {

                if (!CHCNetSDK.NET_DVR_StopRealPlay(realPlayHandles[i])) //预览停止
                {
                    uint dwErr = CHCNetSDK.NET_DVR_GetLastError();
                    string strErr = ",多语言test8420" + dwErr;
                    LogManager.GetLogger("DriversLog").Error("关闭视频资源失败，错误信息：" + strErr);
                    MessageBox.Show(MultiLanguage.Translate("关闭视频资源失败",string.Empty) + strErr);

                    // A failed stop ends the loop early. Later slots are not released, and the
                    // form still closes because e.Cancel is not set.
                    return;
                }
                realPlayHandles[i] = -1;

                if (netLoginIds[i] > -1)
                {
                    CHCNetSDK.NET_DVR_Logout(netLoginIds[i]);
                    netLoginIds[i] = -1;
                }
            }
            if (ipcHandles[i] != IntPtr.Zero)
            {
                ipcsdk.ICE_IPCSDK_Close(ipcHandles[i]);
                ipcHandles[i] = IntPtr.Zero;
            }

            
        }
    }


}
