/*
 * Edits and test-sends LED display-screen settings. On construction it lists every stored screen
 * as a tab and fills a list of insertable field tokens; selecting a tab loads that screen's record
 * into the controls and stores its id in m_LED_ID, which saving reuses. The three multi-line step
 * boxes record which box was clicked and where its caret was when it lost focus, so a double-click
 * in the token list can insert "((token))" at that spot. Preview and immediate send both split the
 * first step box on "||" into areas stacked top to bottom. Send then builds model-specific frames
 * and writes them through the main window's serial port, device handles, PLC client or the LedDll
 * library, while saving writes the entity, a comm-port row and device status, then clears the LED
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Drawing;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using BLL = Weighing.BLL;
using Entity = Weighing.Entity;

/// <summary>
/// LED屏幕设置模块
/// </summary>
public sealed partial class DeviceLedSettingsForm : System.Windows.Forms.Form
{
    #region << 构 造 函 数 >> 
    /// <summary>
    /// 
    /// </summary>
    public DeviceLedSettingsForm()
    {
        // InitializeComponent must run first because frmLEDControl_Load fills the tab control and
        // list view it creates.
        InitializeComponent();
        FormExt.EscapeToQuit(this);
        SkinManager.ApplySkin(this, true);
        // Loading runs inside the constructor, so the first screen's values are already in the
        // controls when the form is shown.
        frmLEDControl_Load();
    }
    #endregion

    #region << 私 有 变 量 >> 
    /// <summary>
    /// 磅站主界面对象，用于改变状态
    /// </summary>
    private readonly WeighingMainForm frmMainExt = System.Windows.Forms.Application.OpenForms["frmMain"] as WeighingMainForm;

    /// <summary>
    /// Set only by Control_Enter; stays null until a step box is clicked, and until then
    /// double-clicks in the token list do nothing.
    /// </summary>
    public System.Windows.Forms.Control ActiveTextBox;
    /// <summary>
    /// Set on Leave of any step box, separately from ActiveTextBox, which is set on click.
    /// </summary>
    public int CaretIndex;
    /// <summary>
    /// Id of the screen in the selected tab, used by the save handler unless cbxAllStep is ticked;
    /// stays 1 if no tab is ever selected.
    /// </summary>
    int m_LED_ID = 1;
    #endregion

    #region << 方 法 >> 
    /// <summary>
    /// 
    /// </summary>
    private void frmLEDControl_Load()
    {
        // Clearing first means a repeated call rebuilds the tabs instead of appending duplicates.
        tabControl1.TabPages.Clear();

        // Every screen gets a tab, so disabled screens are listed too.
        var allScreen = BLL.Device_LedBLL.Instance.GetList();

        foreach (var screen in allScreen)
        {
            // The tab key carries the id, which selection reads back.
            tabControl1.TabPages.Add(string.Format("Screen_{0}", screen.F_Id), screen.F_ScrrenName);
        }

        // The second column of each item is the token text that double-click inserts and
        // ReplaceLedFieldText strips; two fixed entries come first, then one per field definition
        // returned for PoundTypes.归档.
        listView1.Items.Clear();
        var fds = FieldDefinitionBLL.Instance.GetList(PoundTypes.归档, true);

        listView1.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { MultiLanguage.Translate("当前进出门项进入"), "((1进出门项进入??进入))" }));
        listView1.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { MultiLanguage.Translate("当前进出门项出门"), "((0进出门项出门??出门))" }));
        foreach (var _fd in fds)
        {
            listView1.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { MultiLanguage.Translate(_fd.FieldName), _fd.FieldName }));
        }
        // The fallback "毛皮" entry is added only when the field definitions lack it, so the token
        // is never listed twice.
        if (!fds.Exists(s => s.FieldName == "毛皮"))
        {
            listView1.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { MultiLanguage.Translate("毛皮", "重量小计(正)"), "毛皮" }));
        }
        // With no stored screens no tab is selected, m_LED_ID stays 1 and the controls keep their
        // designer defaults.
        if (allScreen.Count > 0)
        {
            // Index 0 is already selected once tabs exist, so SelectTab(0) changes nothing and
            // raises no SelectedIndexChanged; that is why the handler is invoked directly.
            this.tabControl1.SelectTab(0);
            // Loads the first tab's screen id.
            this.tabControl1_SelectedIndexChanged(this.tabControl1, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    private void frmLEDControl_Load(int itemID)
    {
        // An id with no record returns early and leaves the previous screen's values in the
        // controls.
        var model = BLL.Device_LedBLL.Instance.GetModel(itemID);
        if (model == null)
            return;
        this.textBoxScreenName.Text = model.F_ScrrenName;
        this.textBoxIP.Text = model.F_IP;
        // Assigning the model can raise cmbMode_SelectedIndexChanged, whose PanelControl
        // overwrites textBoxScreenName with the model text and sets which connection fields are
        // visible, so the name box may show the model rather than F_ScrrenName.
        this.comboBoxLED.SelectedItem = model.F_Model;
        this.checkBoxEnable.Checked = model.F_Enable;
        this.comboBoxPort.SelectedItem = model.F_ComName;
        this.comboBoxBaud.SelectedItem = model.F_BaudRate;
        this.textBoxScreenWidth.Text = model.F_Width.ToString();
        this.textBoxScreenHeight.Text = model.F_Height.ToString();
        // The font combo holds strings such as "12", so the stored integer is converted to text
        // before matching.
        this.comboBoxFontSize.SelectedItem = model.F_FontSize.ToString();
        this.textBoxStep1Color.Text = model.F_Step1Text;
        this.textBoxStep2Color.Text = model.F_Step2Text;
        this.textBoxStep3Color.Text = model.F_Step3Text;
        this.chkSendType.Checked = model.IsCustomized;
        StaticClass.GetSerialPortList(ref comboBoxPort);
        MultiLanguage.Translate(this.Name, this, true);
    }

    /// <summary>
    /// Inserts the selected item's second column, wrapped as "((...))", into ActiveTextBox at
    /// CaretIndex; e.g. text "AB", caret 1 and token X give "A((X))B". Double-clicking the list
    /// takes focus from the step box, whose Leave handler has already stored the caret.
    /// </summary>
    private void listView1_DoubleClick(object sender, EventArgs e)
    {
        if (ActiveTextBox == null || this.listView1.SelectedItems.Count < 1)
            return;
        ActiveTextBox.Text = ActiveTextBox.Text.Insert(CaretIndex, "((" + this.listView1.SelectedItems[0].SubItems[1].Text + "))");
    }

    /// <summary>
    /// Used by the width and height boxes: only digits and backspace (char 8) pass, every other key
    /// is marked handled and dropped.
    /// </summary>
    private void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        e.Handled = true;
        if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
        {
            e.Handled = false;
        }
    }

    /// <summary>
    /// Draws a 3x mock-up of the screen: the picture box becomes width×3 by height×3 and gets one
    /// red label per "||"-separated part of the first step text. Example: 96×48 with "A||B" gives a
    /// 288×144 box and two 288×72 labels at y 0 and 72, each in a font of FontSize×3.
    /// </summary>
    private void btnShowPreview_Click(object sender, EventArgs e)
    {
        // Removes labels from an earlier preview so areas don't pile up.
        this.pictureBox1.Controls.Clear();
        pictureBox1.Size = new Size(Convert.ToInt32(textBoxScreenWidth.Text) * 3, Convert.ToInt32(textBoxScreenHeight.Text) * 3);
        List<string> lstStep = textBoxStep1Color.Text.Trim().Split(new string[] { "||" }, StringSplitOptions.None).ToList();
        List<AreaModel> areaList = new List<AreaModel>();
        // Area geometry falls back to 96, 48 and 12 when the text does not parse.
        int Width = Utils.StrToInt(textBoxScreenWidth.Text.Trim(), 96);
        int Height = Utils.StrToInt(textBoxScreenHeight.Text.Trim(), 48);
        int FontSize = Utils.StrToInt(comboBoxFontSize.SelectedItem.ToString(), 12);
        // i is the area count; each area gets Height / i rows by integer division, so 48 split
        // five ways gives 9 rows each and leaves the bottom 3 rows empty.
        int i = lstStep.Count;
        int j = 1;
        foreach (string text in lstStep)
        {
            AreaModel areaModel = new AreaModel();
            areaModel.AreaId = j;
            areaModel.FontSize = FontSize;
            areaModel.Width = Width;
            areaModel.Height = Height / i;
            areaModel.PointX = 0;
            // Areas stack vertically from x 0: area j starts (j-1) area heights down.
            areaModel.PointY = areaModel.Height * (j - 1);
            areaModel.AreaText = text;
            areaList.Add(areaModel);

            // Tokens are stripped, not filled with values, so the preview shows literal text and
            // resolved date tokens only.
            string areaText = ReplaceLedFieldText(areaModel.AreaText);
            Label label = new Label()
            {
                Name = "LedArea_" + areaModel.AreaId.ToString(),
                Size = new Size(areaModel.Width * 3, areaModel.Height * 3),
                Location = new System.Drawing.Point(areaModel.PointX * 3, areaModel.PointY * 3),
                AutoSize = false,
                Text = areaText,
                ForeColor = Color.Red,
                Font = new System.Drawing.Font("宋体", areaModel.FontSize * 3)
            };
            this.pictureBox1.Controls.Add(label);
            j++;
        }
    }

    /// <summary>
    /// Sends the first step box's text to the screen at once, dispatching on comboBoxLED's text;
    /// textBoxStep1Color is the only step box read, and the model that has no case below sends
    /// nothing. Each case first splits the text on "||" into stacked areas sized as in the preview.
    /// </summary>
    private void btnForeColorA_Click(object sender, EventArgs e)
    {
        List<byte[]> lstCode = new List<byte[]>();
        int scr = -1;
        // model and scr are reassigned by the channel-routing cases below; scr -1 means no channel
        // has been chosen.
        string model = "恒信926";

        #region 校验参数
        List<AreaModel> areaList = new List<AreaModel>();
        List<byte[]> buffer = new List<byte[]>();
        List<string> lstStep = new List<string>();
        // Holds LedDll return codes: 0 is success, any other value is passed to LS_GetError for
        // the message shown.
        int index = -1;
        List<string> lstStep1 = textBoxStep1Color.Text.Trim().Split(new string[] { "||" }, StringSplitOptions.None).ToList();
        int Width = Utils.StrToInt(textBoxScreenWidth.Text.Trim(), 96);
        int Height = Utils.StrToInt(textBoxScreenHeight.Text.Trim(), 48);
        int FontSize = Utils.StrToInt(comboBoxFontSize.SelectedItem.ToString(), 12);
        int i = lstStep1.Count;
        #endregion

        string ledModel = comboBoxLED.Text;
        switch (ledModel)
        {
            // One COMMUNICATIONINFO per comma-separated entry in textBoxIP, so "a,b" sends the
            // same program to two addresses and shows one result box per address.
            case "立关":
                #region
                try
                {
                    var ls = new List<LedDll.COMMUNICATIONINFO>();

                    var ipArray = textBoxIP.Text.Split(',').ToList();
                    while (ipArray.Count > 0)
                    {
                        var info = new LedDll.COMMUNICATIONINFO() { SendType = 0, IpStr = ipArray[0], LedNumber = 1 };
                        ls.Add(info);
                        ipArray.RemoveAt(0);
                    }

                    // The program handle is built with the screen size and released by
                    // LV_DeleteProgram after the sends.
                    long hProgram = LedDll.LV_CreateProgram(Width, Height, 1);
                    LogHelper.Track("LV_CreateProgram:" + hProgram);
                    index = LedDll.LV_AddProgram(hProgram, 1, 0, 1);//创建节目
                    if (index != 0)
                    {
                        MessageBox.Show(LedDll.LS_GetError(index));
                        // This break leaves the switch, skipping all areas and sends.
                        break;
                    }
                    #region 创建一个单行文本，然后发送
                    int k = 1;
                    foreach (string text in lstStep1)
                    {
                        LedDll.AREARECT rect = new LedDll.AREARECT();
                        AreaModel areaModel = new AreaModel();
                        areaModel.AreaId = k;
                        areaModel.FontSize = FontSize;
                        areaModel.Width = Width;
                        areaModel.Height = Height / i;
                        areaModel.PointX = 0;
                        areaModel.PointY = areaModel.Height * (k - 1);
                        areaModel.AreaText = text;

                        areaList.Add(areaModel);
                        //区域参数
                        rect.left = areaModel.PointX;
                        rect.top = areaModel.PointY;
                        rect.width = areaModel.Width;
                        rect.height = areaModel.Height;
                        string areaText = ReplaceLedFieldText(areaModel.AreaText);
                        // Each area is registered with its rectangle before text is added to it
                        // under the same AreaId.
                        LedDll.LV_AddImageTextArea(hProgram, 1, areaModel.AreaId, ref rect, 0);

                        //字体属性
                        LedDll.FONTPROP font = new LedDll.FONTPROP() { FontName = "宋体", FontSize = areaModel.FontSize, FontColor = 255, FontBold = 0 };
                        LedDll.PLAYPROP Play = new LedDll.PLAYPROP() { InStyle = 0, DelayTime = 3, Speed = 4 };
                        index = LedDll.LV_AddMultiLineTextToImageTextArea(hProgram, 1, areaModel.AreaId, 0, areaText, ref font, ref Play, 0, 0);//添加
                        if (index != 0)
                        {
                            MessageBox.Show(LedDll.LS_GetError(index));
                            // This return leaves the whole method, so remaining areas and every
                            // send are skipped.
                            return;
                        }
                        k++;
                    }
                    #endregion

                    // Every address is tried even after a failed send; each gets its own message
                    // box.
                    while (ls.Count > 0)
                    {
                        //发送节目
                        LedDll.COMMUNICATIONINFO comminfo = ls[0];
                        index = LedDll.LV_Send(ref comminfo, hProgram);
                        if (index != 0)
                        {
                            MessageBox.Show(LedDll.LS_GetError(index));
                        }
                        else
                        {
                            MessageBox.Show(MultiLanguage.Translate("下发LED指令成功!"));
                        }
                        ls.RemoveAt(0);
                    }
                    LedDll.LV_DeleteProgram(hProgram);//由用户释放内存，做到程序退出时内存控制在10M左右。
                }
                catch (Exception ex)
                {
                    // Exceptions from the library calls are only logged; the user sees no message.
                    LogHelper.Track("【下载模组异常】" + ex.Message);
                }
                break;
                #endregion
            // Each area becomes a 4-byte partition entry (x, y, width, height) plus one text frame
            // from LedDll.GetBytes. Convert.ToByte throws OverflowException above 255, so each of
            // these values must stay within 0 to 255; a 320-wide screen would not convert.
            case "康德8000":
                #region
                int j = 1;
                foreach (string mStr in lstStep1)
                {
                    AreaModel mArea = new AreaModel();
                    mArea.AreaId = j;
                    mArea.FontSize = FontSize;
                    mArea.Width = Width;
                    mArea.Height = Height / i;
                    mArea.PointX = 0;
                    mArea.PointY = mArea.Height * (j - 1);
                    mArea.AreaText = mStr;

                    areaList.Add(mArea);
                    buffer.Add(new byte[] { Convert.ToByte(mArea.PointX), Convert.ToByte(mArea.PointY), Convert.ToByte(mArea.Width), Convert.ToByte(mArea.Height) });

                    string areaText = ReplaceLedFieldText(mArea.AreaText);
                    lstCode.Add(LedDll.GetBytes(areaText, mArea.AreaId));
                    j++;
                }

                // Nothing is written, and no message shown, while the main window's serial port is
                // closed.
                if (frmMainExt.EighthSerialPort.IsOpen)
                {     //分屏参数设置
                    // Order of writes: screen size, then partitions, then each area's text, with a
                    // 100 ms pause after each write.
                    byte[] data = LedDll.SetScreenParams(Convert.ToInt16(textBoxScreenWidth.Text), Convert.ToInt16(textBoxScreenHeight.Text));
                    frmMainExt.EighthSerialPort.Write(data, 0, data.Length);
                    Thread.Sleep(100);
                    data = LedDll.SetPartitionParams(buffer);
                    frmMainExt.EighthSerialPort.Write(data, 0, data.Length);
                    Thread.Sleep(100);
                    for (int m = 0; m < lstCode.Count; m++)
                    {
                        frmMainExt.EighthSerialPort.Write(lstCode[m], 0, lstCode[m].Length);
                        Thread.Sleep(100);
                    }
                }
                break;
                #endregion
            // Builds one message per area and routes it to channel 0, channel 1 and the PLC serial
            // passthrough, each only when configured for this model.
            case "恒信926":
                #region
                int h = 1;
                foreach (string mStr in lstStep1)
                {
                    AreaModel mArea = new AreaModel();
                    mArea.AreaId = h;
                    mArea.FontSize = FontSize;
                    mArea.Width = Width;
                    mArea.Height = Height / i;
                    mArea.PointX = 0;
                    mArea.PointY = mArea.Height * (h - 1);
                    mArea.AreaText = mStr;

                    areaList.Add(mArea);

                    string areaText = ReplaceLedFieldText(mArea.AreaText);
                    lstCode.Add(LedDll.GetHXZXMessage(areaText, mArea.AreaId));
                    h++;
                }
                model = "恒信926";
                scr = -1;
                // For each channel the "高级模式" setting is checked after "启动推送", so when both name
                // this model the HXUCDisk mode and its RS232 call win.
                if (frmMainExt.ChannelSettings[0]["启动推送"] == "恒信926")
                {
                    model = HXControlCode.HXSimpleView;
                    scr = 0;
                }
                if (frmMainExt.ChannelSettings[0]["高级模式"] == "恒信926")
                {
                    model = HXControlCode.HXUCDisk;
                    scr = 0;
                }

                // Sending also requires a non-zero device handle for the channel.
                if (scr == 0 && frmMainExt.deviceHandles[scr] != IntPtr.Zero)
                {
                    for (int m = 0; m < lstCode.Count; m++)
                    {
                        if (model == HXControlCode.HXUCDisk)
                            ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        else
                            ipcsdk.ICE_IPCSDK_TransSerialPort(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        Thread.Sleep(100);
                    }
                }
                // scr stays 0 when channel 1 is not configured for this model, so the channel-1
                // block is skipped; when both match, both channels receive the messages.
                if (frmMainExt.ChannelSettings[1]["启动推送"] == "恒信926")
                {
                    model = HXControlCode.HXSimpleView;
                    scr = 1;
                }
                if (frmMainExt.ChannelSettings[1]["高级模式"] == "恒信926")
                {
                    model = HXControlCode.HXUCDisk;
                    scr = 1;
                }
                if (scr == 1 && frmMainExt.deviceHandles[scr] != IntPtr.Zero)
                {
                    for (int m = 0; m < lstCode.Count; m++)
                    {
                        if (model == HXControlCode.HXUCDisk)
                            ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        else
                            ipcsdk.ICE_IPCSDK_TransSerialPort(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        Thread.Sleep(100);
                    }
                }
                // The PLC path is independent of the channels: it sends whenever a PLC client
                // exists and reports a port index of 0 or more for this model.
                if (this.frmMainExt.PlcClient == null)
                    break;
                int port = this.frmMainExt.PlcClient.GetSerialPort("恒信926");
                if (port <= -1)
                    break;
                for (int n = 0; n < lstCode.Count; n++)
                {
                    this.frmMainExt.PlcClient.PenetrateSend(port, lstCode[n]);
                    Thread.Sleep(100);
                }
                break;
                #endregion

            // Same routing as the previous case, but messages come from GetMessage_KD8000 with a
            // zero-based area index and the chkSendType flag, which PanelControl shows only for
            // this model.
            case "鑫凯世联":
                #region
                int l = 1;
                foreach (string mStr in lstStep1)
                {
                    AreaModel mArea = new AreaModel();
                    mArea.AreaId = l;
                    mArea.FontSize = FontSize;
                    mArea.Width = Width;
                    mArea.Height = Height / i;
                    mArea.PointX = 0;
                    mArea.PointY = mArea.Height * (l - 1);
                    mArea.AreaText = mStr;

                    areaList.Add(mArea);

                    string areaText = ReplaceLedFieldText(mArea.AreaText);
                    lstCode.Add(LedDll.GetMessage_KD8000(areaText, mArea.AreaId - 1, chkSendType.Checked));
                    l++;
                }

                model = "鑫凯世联";
                scr = -1;
                if (frmMainExt.ChannelSettings[0]["启动推送"] == "鑫凯世联")
                {
                    model = HXControlCode.HXSimpleView;
                    scr = 0;
                }
                if (frmMainExt.ChannelSettings[0]["高级模式"] == "鑫凯世联")
                {
                    model = HXControlCode.HXUCDisk;
                    scr = 0;
                }
                if (scr == 0 && frmMainExt.deviceHandles[scr] != IntPtr.Zero)
                {
                    for (int m = 0; m < lstCode.Count; m++)
                    {
                        if (model == HXControlCode.HXUCDisk)
                            ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        else
                            ipcsdk.ICE_IPCSDK_TransSerialPort(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        Thread.Sleep(100);
                    }
                }
                if (frmMainExt.ChannelSettings[1]["启动推送"] == "鑫凯世联")
                {
                    model = HXControlCode.HXSimpleView;
                    scr = 1;
                }
                if (frmMainExt.ChannelSettings[1]["高级模式"] == "鑫凯世联")
                {
                    model = HXControlCode.HXUCDisk;
                    scr = 1;
                }
                if (scr == 1 && frmMainExt.deviceHandles[scr] != IntPtr.Zero)
                {
                    for (int m = 0; m < lstCode.Count; m++)
                    {
                        if (model == HXControlCode.HXUCDisk)
                            ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        else
                            ipcsdk.ICE_IPCSDK_TransSerialPort(frmMainExt.deviceHandles[scr], lstCode[m], (UInt32)lstCode[m].Length);
                        Thread.Sleep(100);
                    }
                }
                if (this.frmMainExt.PlcClient == null)
                    break;
                int port1 = this.frmMainExt.PlcClient.GetSerialPort("鑫凯世联");
                if (port1 <= -1)
                    break;
                for (int m = 0; m < lstCode.Count; m++)
                {
                    this.frmMainExt.PlcClient.PenetrateSend(port1, lstCode[m]);
                    Thread.Sleep(100);
                }
                break;
                #endregion
            // Each area keeps x, y and font size in buffer and its stripped text in lstStep; all
            // areas go out as one text frame followed by a fixed frame.
            case "信控咨询":
                int m1 = 1;
                foreach (string sl in lstStep1)
                {
                    AreaModel area = new AreaModel();
                    area.AreaId = m1;
                    area.FontSize = FontSize;
                    area.Width = Width;
                    area.Height = Height / i;
                    area.PointX = 0;
                    area.PointY = area.Height * (m1 - 1);
                    area.AreaText = sl;

                    areaList.Add(area);
                    buffer.Add(new byte[] { Convert.ToByte(area.PointX), Convert.ToByte(area.PointY), Convert.ToByte(area.FontSize) });

                    string areaText = ReplaceLedFieldText(area.AreaText);
                    lstStep.Add(areaText);
                    m1++;
                }

                // A closed port ends the case without sending.
                if (!frmMainExt.EighthSerialPort.IsOpen)
                { break; }
                string codeStr = ("<STX>85SE") + ((char)1) + ("Y000AA1\n \r");
                string codeFormat = "<STX>00WC{0}{1}00{2}{3}";

                // The first area writes its position as two digits each (5 becomes "05") and a
                // size bucket through codeFormat; later areas are appended after "<L>" with
                // neither.
                for (int p = 0; p < lstStep.Count; p++)
                {
                    string posX = buffer[p][0].ToString("d2");
                    string posY = buffer[p][1].ToString("d2");
                    int size;
                    // Size becomes the smallest of 16, 24, 32, 48 strictly above the font size,
                    // else 64: 12 gives 16, 16 gives 24, 42 gives 48, 48 and 64 give 64.
                    if (buffer[p][2] < 16)
                    {
                        size = 16;
                    }
                    else if (buffer[p][2] < 24)
                    {
                        size = 24;
                    }
                    else if (buffer[p][2] < 32)
                    {
                        size = 32;
                    }
                    else if (buffer[p][2] < 48)
                    {
                        size = 48;
                    }
                    else
                    {
                        size = 64;
                    }
                    if (p == 0)
                    {
                        codeStr += string.Format(codeFormat, posX, posY, size.ToString(), lstStep[p]);
                    }
                    else
                    {
                        codeStr += "<L>" + lstStep[p];
                    }
                }
                // The "||" terminator is appended after all areas, before LedDll.XKGetBytes
                // encodes the string.
                codeStr += "||";
                byte[] bytes = LedDll.XKGetBytes(codeStr);
                frmMainExt.EighthSerialPort.Write(bytes, 0, bytes.Length);
                // A second, fixed frame is written right after the text frame.
                byte[] bytes1 = { 0x02, (byte)'2', (byte)'2', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'.', (byte)'x', (byte)'k', (byte)'l', (byte)'z', 0x93, 0x03 };
                frmMainExt.EighthSerialPort.Write(bytes1, 0, bytes1.Length);
                break;
            // Builds one tag string from all areas and sends it as a single frame from
            // LedDll.SSGetBytes, which also takes the screen size and FontSize.
            case "深圳赛思特":
                int j2 = 1;
                foreach (string text2 in lstStep1)
                {
                    AreaModel areaModel = new AreaModel();
                    areaModel.AreaId = j2;
                    areaModel.FontSize = FontSize;
                    areaModel.Width = Width;
                    areaModel.Height = Height / i;
                    areaModel.PointX = 0;
                    areaModel.PointY = areaModel.Height * (j2 - 1);
                    areaModel.AreaText = text2;
                    areaList.Add(areaModel);
                    buffer.Add(new byte[] { Convert.ToByte(areaModel.PointX), Convert.ToByte(areaModel.PointY), Convert.ToByte(areaModel.FontSize) });

                    string areaText2 = ReplaceLedFieldText(areaModel.AreaText);
                    lstStep.Add(areaText2);
                    j2 = j2 + 1;
                }

                // This return ends the method, which here has the same effect as break since
                // nothing follows the switch.
                if (!frmMainExt.EighthSerialPort.IsOpen)
                    return;

                var msgInfo = string.Empty;
                for (int k3 = 0; k3 < lstStep.Count; k3++)
                {
                    if (k3 == 0)
                    {
                        // Only the first area carries position and font tags; size maps to 16 (up
                        // to 16), 24 (up to 24) or 32 (anything larger, e.g. 48).
                        msgInfo = "<L1><PY" + buffer[k3][0].ToString() + "><PX" + buffer[k3][1].ToString() + "><FE0><FS";
                        if (buffer[k3][2] <= 16)
                            msgInfo = msgInfo + "16><FT-2>";
                        else if (buffer[k3][2] <= 24)
                            msgInfo = msgInfo + "24><FT-2>";
                        else msgInfo = msgInfo + "32><FT-2>";
                        msgInfo = msgInfo + lstStep[k3];
                    }
                    else
                    {
                        // Later areas are appended after "<NP><L1>" with no position or font tags.
                        msgInfo = msgInfo + "<NP><L1>" + lstStep[k3];
                    }
                }
                // Width and height are converted from the text boxes directly here, not taken from
                // the parsed values with fallbacks.
                byte[] className = LedDll.SSGetBytes(msgInfo, Convert.ToInt32(textBoxScreenWidth.Text), Convert.ToInt32(textBoxScreenHeight.Text), FontSize);
                frmMainExt.EighthSerialPort.Write(className, 0, className.Length);
                break;
        }
    }
    #endregion

    /// <summary>
    /// 替换文本中的日期标记，并去除文本中剩余的要素标记
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    private string ReplaceLedFieldText(string s)
    {
        // Date tokens are resolved first, then each "((value))" whose value is a token-list item's
        // second column is removed; e.g. "Plate ((F))" becomes "Plate " when F is listed. A token
        // not in the list stays as typed.
        var s2 = TemplateFormatter.Instance().ReplaceDateTokens(s);
        for (int i = 0; i < listView1.Items.Count; i++)
        {
            if (s2.IndexOf("((" + listView1.Items[i].SubItems[1].Text + "))") > -1)
            {
                s2 = s2.Replace("((" + listView1.Items[i].SubItems[1].Text + "))", "");
            }
        }
        return s2;
    }

    /// <summary>
    /// Saves the controls as a screen record, updates a comm-port row, reports device status and
    /// clears the LED cache; width, height and font size fall back to 96, 48 and 12.
    /// </summary>
    private void btbBackColorA_Click(object sender, EventArgs e)
    {
        Entity.Device_LedEntity entity = new Entity.Device_LedEntity();
        entity.F_Width = Utils.StrToInt(textBoxScreenWidth.Text.Trim(), 96);
        entity.F_Height = Utils.StrToInt(textBoxScreenHeight.Text.Trim(), 48);
        entity.F_FontSize = Utils.StrToInt(comboBoxFontSize.SelectedItem.ToString(), 12);
        // ?. gives null port or baud when nothing is selected, as with models whose serial fields
        // are hidden.
        entity.F_ComName = comboBoxPort.SelectedItem?.ToString();
        entity.F_BaudRate = comboBoxBaud.SelectedItem?.ToString();
        entity.F_Model = comboBoxLED.SelectedItem.ToString();
        entity.F_IP = textBoxIP.Text.Trim();
        entity.F_ScrrenName = textBoxScreenName.Text.Trim();
        entity.F_Enable = checkBoxEnable.Checked;
        entity.F_Step1Text = textBoxStep1Color.Text.Trim();
        entity.F_Step2Text = textBoxStep2Color.Text.Trim();
        entity.F_Step3Text = textBoxStep3Color.Text.Trim();
        // Each step's text is turned into step info by GetStepInfo, which also receives the entity
        // with its size and font, and stored as JSON beside the text.
        entity.F_Step1Config = Json.ToJson(BLL.Device_LedBLL.Instance.GetStepInfo(entity, entity.F_Step1Text));
        entity.F_Step2Config = Json.ToJson(BLL.Device_LedBLL.Instance.GetStepInfo(entity, entity.F_Step2Text));
        entity.F_Step3Config = Json.ToJson(BLL.Device_LedBLL.Instance.GetStepInfo(entity, entity.F_Step3Text));
        entity.IsCustomized = this.chkSendType.Checked;

        // Ticking cbxAllStep passes 0 to Save instead of the selected screen's id.
        if (cbxAllStep.Checked)
        {
            BLL.Device_LedBLL.Instance.Save(entity, 0);
        }
        else
        {
            BLL.Device_LedBLL.Instance.Save(entity, m_LED_ID);
        }

        string sql = string.Empty;
        // Model indexes 0, 2 and 5 write fixed TCP values to CommPort row 14; any other model
        // writes the selected port and baud. Single quotes in the port name are doubled for the
        // SQL literal.
        if (comboBoxLED.SelectedIndex == 0 || comboBoxLED.SelectedIndex == 2 || comboBoxLED.SelectedIndex == 5)
        {
            sql = "Update CommPort set ComName='TCP', Baudrate='8080' where CommId=14";
        }
        else
        {
            sql = "Update CommPort set ComName='" + comboBoxPort.Text.Replace("'", "''") + "', Baudrate=" + comboBoxBaud.Text + ", CommType='RS232' where CommId=14";
        }
        BLL.CommPortBLL.Instance.Execute(sql);
        // Enabled screens are added to the status reporter by IP and published online; disabled
        // ones are removed by IP and published as disabled.
        if (checkBoxEnable.Checked)
        {
            DeviceStatusReporter.GetInstance().AddDevice(entity.F_IP, "大屏");
            DeviceStatusReporter.GetInstance().PublishDeviceStatus("大屏", Entity.DeviceStatusEnum.Online, "启用");
        }
        else
        {
            DeviceStatusReporter.GetInstance().RemoveDevice(entity.F_IP);
            DeviceStatusReporter.GetInstance().PublishDeviceStatus("大屏", Entity.DeviceStatusEnum.Disabled, "未启用");
        }
        //清除LED缓存
        DeviceLedCache.GetInstance().ClearEntity();

        MessageBox.Show(MultiLanguage.Translate("保存成功!"));
    }

    /// <summary>
    /// Rebuilds the list from the machine's serial port names each time it opens; clearing Items
    /// also drops the current selection.
    /// </summary>
    private void comboBoxPort_DropDown(object sender, EventArgs e)
    {
        string[] ports = SerialPort.GetPortNames();
        comboBoxPort.Items.Clear();
        for (int i = 0; i < ports.Length; i++)
        {
            comboBoxPort.Items.Add(ports[i]);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The cast means this handler only works when attached to a ComboBox.
        var cmb = (ComboBox)sender;
        PanelControl(cmb.SelectedIndex);
    }

    /// <summary>
    /// Shows the IP field for the two IP models and the port and baud fields for the serial ones.
    /// The index is compared with LedTypeModel's numeric values, so those must follow the order of
    /// comboBoxLED's items; an index matching no case, such as -1, leaves visibility unchanged.
    /// </summary>
    private void PanelControl(int ledIndex)
    {
        // Hidden first so only the model that re-shows it below keeps it visible.
        this.chkSendType.Visible = false;
        switch (ledIndex)
        {
            case (int)LedTypeModel.立关:
            case (int)LedTypeModel.恒信WiSE_LC_TC:
                this.lblLedIP.Visible = true;
                this.textBoxIP.Visible = true;

                this.lblLedCom.Visible = false;
                this.comboBoxPort.Visible = false;
                this.lblLedBaud.Visible = false;
                this.comboBoxBaud.Visible = false;

                break;
            case (int)LedTypeModel.康德_KD8000:
            case (int)LedTypeModel.恒信926:
            case (int)LedTypeModel.鑫凯世联:
            case (int)LedTypeModel.信控咨询:
            case (int)LedTypeModel.深圳赛思特:
                this.lblLedIP.Visible = false;
                this.textBoxIP.Visible = false;
                this.lblLedCom.Visible = true;
                this.comboBoxPort.Visible = true;
                this.lblLedBaud.Visible = true;
                this.comboBoxBaud.Visible = true;
                if (ledIndex == (int)LedTypeModel.鑫凯世联)
                {
                    this.chkSendType.Visible = true;
                }
                break;
        }
        // Every model change overwrites the screen name with the model text; SelectedItem is null
        // at index -1, so this line needs a selection.
        this.textBoxScreenName.Text = comboBoxLED.SelectedItem.ToString();
    }

    /// <summary>
    /// Wired in the designer to Click of the three step boxes; records which box double-clicked
    /// tokens go into.
    /// </summary>
    private void Control_Enter(object sender, EventArgs e)
    {
        System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
        this.ActiveTextBox = tb;
    }

    /// <summary>
    /// Stores the caret position when a step box loses focus, e.g. when the user moves to the token
    /// list.
    /// </summary>
    private void Control_Leave(object sender, EventArgs e)
    {
        System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
        this.CaretIndex = tb.SelectionStart;
    }

    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The screen id is read from the selected tab's key, which carries it.
        if (tabControl1.SelectedTab == null)
            return;
        // A tab key "Screen_12" yields id 12, which the save handler then uses.
        m_LED_ID = Convert.ToInt32(tabControl1.SelectedTab.Name.Substring("Screen_".Length));
        frmLEDControl_Load(m_LED_ID);
    }

    /// <summary>
    /// Disposes the designer components, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
