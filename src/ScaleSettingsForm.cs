/*
 * Edits and tests weighbridge serial-port settings: each stored port row becomes a tab, and
 * switching tabs copies that row into the editors through generateort. btnSave_Click writes the
 * editors and the weighing thresholds back. The test paths replace the main form's shared Port1
 * and feed received frames to OnSerialPort_Receive. The flags set the mode: IsListen gates service
 * messages, IsReset picks protocol detection (ScanProptocol then resultforeach) or parsing with
 * the current editors, and _IsAsyncRead/_IsAsyncReadFinished let AsyncRead wait for an in-progress
 * receive before closing the port. portData carries the current frame layout in general-purpose
 * record slots.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

/// <summary>
/// 地磅设置窗体
/// </summary>
public sealed partial class ScaleSettingsForm : Form
{
    #region 字段
    /// <summary>
    /// Guards the writes to _IsAsyncRead and _IsAsyncReadFinished, which the UI thread, the grab
    /// thread and the serial receive thread all set.
    /// </summary>
    private readonly object LockHelper = new object();
    /// <summary>
    /// 系统参数
    /// </summary>
    private SysOptions Options = OptionsHelper.Options;
    /// <summary>
    /// 地磅称重监听线程  
    /// </summary>
    private bool _IsAsyncRead = false;

    /// <summary>
    /// true 自动识别地磅协议
    /// </summary>
    private bool IsReset = true;

    /// <summary>
    /// true 监听地磅数据
    /// </summary>
    private bool IsListen = true;
    /// <summary>
    /// 串口数据是否正在处理
    /// </summary>
    private bool _IsAsyncReadFinished = false;
    /// <summary>
    /// Captured once in com_initData; grabWeight probes exactly these names in this order, so a
    /// port attached after the form opened is not tried.
    /// </summary>
    private string[] PortNames;
    /// <summary>
    /// Rows with ID up to 4, one tab per row; tab lookups use SelectedIndex + 1 as the ID, so tab
    /// order must match ascending IDs starting at 1.
    /// </summary>
    List<CommPortEntity> PortList;
    /// <summary>
    /// Meter models: fills cmbModel and supplies the protocol and frame layout copied in
    /// cmbModel_SelectedIndexChanged.
    /// </summary>
    List<MeterListEntity> MeterList;
    /// <summary>
    /// Snapshot of MeterList taken when an auto test starts and handed to ScanProptocol.
    /// </summary>
    List<MeterListEntity> m_DataList;
    /// <summary>
    /// 1-based port ID of the selected tab, e.g. the first tab gives 1.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// 是否16进制数据
    /// </summary>
    private bool IsUseHEXStr;
    /// <summary>
    /// 主窗体
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;
    /// <summary>
    /// 当前串口数据规格
    /// </summary>
    private WeighingRecord3 portData;
    /// <summary>
    /// 串口缓存数据
    /// </summary>
    private List<byte> bArraryData = new List<byte>();
    #endregion

    #region 构造
    /// <summary>
    /// Order matters: controls must exist before the skin, the subscription and com_initData touch
    /// them.
    /// </summary>
    public ScaleSettingsForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        SkinManager.ApplySkin(this, true);
        // The service may raise this from a non-UI thread, which is why the handler writes through
        // ControlHelper and BeginInvoke helpers.
        WeighbridgeService.GetInstance().AddMessageReceived(DataReceive_dataReceived);
        com_initData();
    }
    private void DataReceive_dataReceived(object sender, MessageArgs e)
    {
        // While a test or auto test runs, IsListen is false, so service readings do not mix with
        // the test output.
        if (IsListen)
        {
            //重量数据显示
            ProbeEventArgs m_weight = e.Object as ProbeEventArgs;
            // Relies on e.Object being a ProbeEventArgs. Bytes 0x02 0x2B become "02-2B" from
            // BitConverter and then "02 2B".
            string data = BitConverter.ToString(m_weight.GetData()).Replace('-', ' ');
            ConsoleHelper(data);
            ConsoleHelper2(m_weight.GetAmount().ToString());
            ControlHelper.Instance.Write(lbWeight, StringResources.gwx(1031705348), m_weight.GetAmount().ToString());
        }
    }
    /// <summary>
    /// portData is created first because setting cmbdataorder and cmbMin below fires handlers that
    /// write into it.
    /// </summary>
    private void com_initData()
    {
        portData = new WeighingRecord3();
        tabControl.TabPages.Clear();

        //生成根据串口数的分页
        PortList = CommPortBLL.Instance.GetList(c => c.ID <= 4);
        foreach (CommPortEntity m_port in PortList)
        {
            // Tab key is the port ID text and caption is DeviceID.
            tabControl.TabPages.Add(m_port.ID.ToString(), m_port.DeviceID);
        }
        // Needs at least one port row; selecting index 0 of an empty tab list throws.
        tabControl.SelectTab(0);

        PortNames = SerialPort.GetPortNames();
        foreach (var item in PortNames)
        {
            cmbComNum.Items.Add(item);
        }
        // cmbLeftStart gets 18 entries for 1..18, and cmbLeftCount gets 4 entries for 5..8, each
        // formatted with the same resource format.
        for (int i = 1; i < 19; i++)
        {
            cmbLeftStart.Items.Add(string.Format(StringResources.gwx(1031718653), i));
        }
        for (int i = 5; i < 9; i++)
        {
            cmbLeftCount.Items.Add(string.Format(StringResources.gwx(1031718653), i));
        }
        cmbdataorder.SelectedIndex = 0;
        // Fires unitOption_Changed before the saved thresholds are loaded, so empty boxes parse as
        // 0 there.
        cmbMin.SelectedIndex = 0;

        //生成型号
        MeterList = MeterListBLL.Instance.GetList();
        foreach (var m in MeterList)
        {
            cmbModel.Items.Add(m.Model);
        }
        // Extra entry after the models; ScanProptocol stamps this same resource value as the model
        // of detected results, so resultforeach can select it.
        cmbModel.Items.Add(StringResources.gwx(1031699665));
        //加载标定系数
        WeighbridgeSettingEntity weighbridge = WeighbridgeSettingBLL.Instance.GetModel(1);
        // Thresholds are only shown when setting row 1 exists and is enabled; otherwise the boxes
        // stay as they are.
        if (weighbridge != null && weighbridge.Enble)
        {
            txtMax.Text = weighbridge.Morethan;
            txtMin.Text = weighbridge.Lessthan;
            txtVerification.Text = weighbridge.Oscillation;
            // If this changes the selection, unitOption_Changed rescales the boxes just filled,
            // e.g. selecting the second unit with Morethan "2000" turns it into 2.
            cmbMin.SelectedItem = weighbridge.unit;
        }
        generateort(1);
    }
    /// <summary>
    /// Copies the row with the given ID into the editors; with no such row nothing changes.
    /// </summary>
    private void generateort(int ComportID)
    {
        CommPortEntity PortEntity = PortList.FirstOrDefault(P => P.ID == ComportID);
        if (PortEntity != null)
        {
            cmbComNum.SelectedItem = PortEntity.ComName;
            // Selecting the model fires cmbModel_SelectedIndexChanged, which overwrites serial and
            // frame fields from the meter table; the lines after it restore the stored port
            // values, so this must stay before them.
            cmbModel.SelectedItem = PortEntity.Model;
            cmbdatabits.SelectedItem = PortEntity.ComDatabits;
            cmbBaudrate.SelectedItem = PortEntity.ComBaudrate;
            cmbStopBits.SelectedItem = PortEntity.ComStopbits;
            // Parity is stored as the item index (see btnSave_Click); text that does not parse
            // gives index 0.
            cmbParity.SelectedIndex = Utils.StrToInt(PortEntity.ComParity, 0);
            txtframe.Text = PortEntity.frame;
            // btnSave_Click parses this box as hexadecimal and stores decimal, so this display
            // format must give hex digits for a load-save round trip to keep the value.
            txt_start.Text = BaseTypeExt.ToInt32(PortEntity.start).ToString(StringResources.gwx(1031703288));
            txt_end.Text = BaseTypeExt.ToInt32(PortEntity.end).ToString(StringResources.gwx(1031703288));
            txt_decimal.Text = PortEntity.@decimal;
            cmbdataorder.SelectedItem = PortEntity.dataorder;
            cmbLeftStart.SelectedItem = PortEntity.LeftStart.ToString();
            cmbLeftCount.SelectedItem = PortEntity.LeftCount.ToString();
            chkHex.Checked = PortEntity.HexEnable;
            chkUsed.Checked = PortEntity.Enble;
        }
    }
    /// <summary>
    /// 设置控件可用性
    /// </summary>
    /// <param name="IsEnable"></param>
    private void setIsEnable(bool IsEnable)
    {
        // Called with false on the first tab_Port page and true elsewhere and at the end of
        // AsyncRead, which runs on a background thread.
        setCheckBoxEnabled(cmbComNum, IsEnable);
        setCheckBoxEnabled(cmbBaudrate, IsEnable);
        setCheckBoxEnabled(cmbdatabits, IsEnable);
        setCheckBoxEnabled(cmbStopBits, IsEnable);
        setCheckBoxEnabled(cmbParity, IsEnable);
    }

    /// <summary>
    /// 设置复选框选择
    /// </summary>
    /// <param name="checkBox">获取复选框</param>
    /// <param name="value">选择值</param>
    private void setCheckBoxEnabled(CheckBox checkBox, bool value)
    {
        // Sets Checked, not Enabled; BtnCancelTest_Click uses it to tick chkUsed.
        if (!checkBox.IsDisposed)   //指明此实例是否已释放
        {
            if (checkBox.InvokeRequired)    //等待返回值
            {
                // BeginInvoke queues the change on the form's thread and returns at once, so the
                // caller continues before the value is applied.
                this.BeginInvoke(new Action(() =>
                {
                    checkBox.Checked = value;
                }));
                return;
            }
            checkBox.Checked = value;
        }
    }

    /// <summary>
    /// 设置下拉框可用性
    /// </summary>
    /// <param name="comboBox"></param>
    /// <param name="value"></param>
    private void setCheckBoxEnabled(ComboBox comboBox, bool value)
    {
        // Same marshaling as the check box overload, but toggles Enabled.
        if (!comboBox.IsDisposed)   //指明此实例是否已释放
        {
            if (comboBox.InvokeRequired)    //等待返回值
            {
                this.BeginInvoke(new Action(() =>
                {
                    comboBox.Enabled = value;
                }));
                return;
            }
            comboBox.Enabled = value;
        }
    }
    #endregion

    #region 事件

    /// <summary>
    /// 保存地磅设置
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        // Builds a port row from the editors and saves it under the selected tab's ID; thresholds
        // are written only if that save reports rows affected. A null selection in the first five
        // combos, or non-hex start/end text, throws and lands in the catch.
        try
        {
           
            CommPortEntity PortEntity = new CommPortEntity();
            PortEntity.ComDatabits = cmbdatabits.SelectedItem.ToString();
            PortEntity.ComBaudrate = cmbBaudrate.SelectedItem.ToString();
            PortEntity.ComStopbits = cmbStopBits.SelectedItem.ToString();
            PortEntity.ComParity = cmbParity.SelectedIndex.ToString();
            PortEntity.dataorder = cmbdataorder.SelectedItem.ToString();
            PortEntity.frame = txtframe.Text.Trim();
            // Hex text to decimal storage: " 0d " becomes "0D", then 13, stored as "13".
            PortEntity.start = Convert.ToInt32(txt_start.Text.Trim().ToUpper(),16).ToString();
            PortEntity.end = Convert.ToInt32(txt_end.Text.Trim().ToUpper(),16).ToString();
            PortEntity.@decimal = txt_decimal.Text;

            // Null-conditional, so an empty selection stores null instead of throwing.
            PortEntity.LeftStart = cmbLeftStart.SelectedItem?.ToString();
            PortEntity.LeftCount = cmbLeftCount.SelectedItem?.ToString();
            PortEntity.Model = cmbModel.SelectedItem?.ToString();
            PortEntity.ComName = cmbComNum.SelectedItem?.ToString();
            PortEntity.HexEnable = chkHex.Checked;
            PortEntity.Enble = chkUsed.Checked;

            
            // The first tab saves as port 1.
            currentIndex = tabControl.SelectedIndex + 1;
            if (CommPortBLL.Instance.Save(PortEntity, currentIndex)>0)
            {
                tabControl.SelectTab(currentIndex-1);
                // cmbMin.SelectedItem must be set; a null selection throws into the catch after
                // the port row was already saved.
                string unit = cmbMin.SelectedItem.ToString();
                string Morethan = txtMax.Text;
                string Lessthan = txtMin.Text;
                string Oscillation = txtVerification.Text;
                WeighbridgeSettingBLL.Instance.UpdateUnit(unit, Morethan, Lessthan, Oscillation);
                MessageBox.Show(StringResources.gwx(1031709243));
            }
            else
            {
                MessageBox.Show(StringResources.gwx(1031709212));
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringResources.gwx(1031639784));
            LogHelper.Error(StringResources.gwx(1031639753), ex);
        }
    }

    /// <summary>
    /// 测试串口是否能够打开
    /// </summary>
    private void btnTestCom_Click(object sender, System.EventArgs e)
    {
        // Parse mode: IsReset false sends frames to the editor-driven parse branch, and
        // _IsAsyncRead false lets OnSerialPort_Receive process them.
        IsListen = false;
        IsReset = false;
        _IsAsyncRead = false;
        string comName = cmbComNum.Text;

        if (comName.IsEmpty())
        {
            MessageBox.Show(StringResources.gwx(1031639734));
            return;
        }

        try
        {
            // Port1 belongs to the main form; closing and replacing it takes the port away from
            // the main form.
            if (mainForm.Port1.IsOpen)
            {
                mainForm.Port1.Close();
            }

            mainForm.Port1 = new SerialPort(comName);
            // The port is opened first; BaudRate and DataBits set afterwards apply to the open
            // port, with fallbacks 9600 and 8.
            mainForm.Port1.Open();
            mainForm.Port1.BaudRate = Utils.StrToInt(cmbBaudrate.Text.Trim(), 9600);
            mainForm.Port1.DataBits = Utils.StrToInt(cmbdatabits.Text.Trim(), 8);

            #region 通用的串口赋值
            // Stop bits and parity are matched against the same resource strings that fill those
            // combos; text matching none leaves the SerialPort default.
            string strTemp = cmbStopBits.Text.Trim();
            if (strTemp == StringResources.gwx(1031705540))
            {
                mainForm.Port1.StopBits = StopBits.None;
            }
            else if (strTemp == StringResources.gwx(1031705532))
            {
                mainForm.Port1.StopBits = StopBits.One;
            }
            else if (strTemp == StringResources.gwx(1031669008))
            {
                mainForm.Port1.StopBits = StopBits.Two;
            }

            strTemp = cmbParity.Text.Trim();
            if (strTemp == StringResources.gwx(1031669171))
            {
                mainForm.Port1.Parity = Parity.None;
            }
            else if (strTemp == StringResources.gwx(1031669166))
            {
                mainForm.Port1.Parity = Parity.Odd;
            }
            else if (strTemp == StringResources.gwx(1031669149))
            {
                mainForm.Port1.Parity = Parity.Even;
            }
            #endregion
            // Slot mapping used throughout: PieceCount = frame length, ProductName = start code
            // text, ProductCode = end code text, BatchNo = model, Grade = decimals, Status = left
            // start, Sequence = left count, Remark = data order.
            portData = new WeighingRecord3();
            portData.SetPieceCount(Utils.StrToInt(txtframe.Text.Trim(), 0));
            portData.SetProductName(txt_start.Text.Trim());
            portData.SetProductCode(txt_end.Text.Trim());
            portData.SetBatchNo(cmbModel.SelectedItem.ToString());
            portData.SetGrade(BaseTypeExt.ToInt32(txt_decimal.Text));
            portData.SetStatus(Utils.StrToInt(cmbLeftStart.SelectedItem.ToString(), 1));
            portData.SetSequence(Utils.StrToInt(cmbLeftCount.SelectedItem.ToString(), 6));
            portData.SetRemark(cmbdataorder.SelectedItem.ToString());
            // The handler is attached to this new SerialPort instance; each click creates another
            // instance.
            mainForm.Port1.DataReceived += new SerialDataReceivedEventHandler(OnSerialPort_Receive);
        }
        catch (Exception ex)
        {

            LogHelper.Error(StringResources.gwx(1031681128), ex);
            MessageBox.Show(StringResources.gwx(1031639705) + ex.Message);
        }
    }

    /// <summary>
    /// Setting _IsAsyncRead makes OnSerialPort_Receive drop incoming data; AsyncRead then waits out
    /// any receive in progress, closes the port and re-enables the serial combos.
    /// </summary>
    private void grab()
    {
        lock (LockHelper)
        {
            _IsAsyncRead = true;
        }
        Thread thrAsyncRead = new Thread(AsyncRead)
        {
            IsBackground = true,
        };
        thrAsyncRead.Start();
    }

    /// <summary>
    /// 连续传输测试
    /// </summary>
    private void btnAutoTest_Click(object sender, EventArgs e)
    {
        // Runs on a pool thread because probing sleeps: a silent port costs 9 speeds × 11 polls ×
        // 100 ms, about 9.9 s, before the next port.
        Task.Run(new Action(ToggleAutoTest));
    }

    /// <summary>
    /// 开始或停止连续传输测试
    /// </summary>
    private void ToggleAutoTest()
    {
        // The button caption is the toggle state. The start caption is the same resource as
        // btnTestCom's text; the running caption is set below.
        if (btnAutoTest.Text == StringResources.gwx(1031639458))
        {
            IsListen = false;
            ControlHelper.Instance.Write(btnAutoTest, StringResources.gwx(1031705348), StringResources.gwx(1031642226));
            // ToList copies, so the scan works on a fixed list.
            m_DataList = MeterList.ToList();
            autoSearch();
            return;
        }
        if (btnAutoTest.Text == StringResources.gwx(1031642226))
        {
            IsListen = true;
            ControlHelper.Instance.Write(btnAutoTest, StringResources.gwx(1031705348), StringResources.gwx(1031639458));
            // Stopping hands the port back: IsOnline true and Port1 closed.
            mainForm.IsOnline = true;
            if (mainForm.Port1.IsOpen)
            {
                mainForm.Port1.Close();
            }
        }
    }

    /// <summary>
    /// 自动搜索串口并开始识别协议
    /// </summary>
    private void autoSearch()
    {
        //先停止线程
        mainForm.IsOnline = false;
        // IsReset true makes the next frames with a numeric range go through ScanProptocol.
        IsReset = true;
        // Resets the unit combo to its first item, which may rescale thresholds through
        // unitOption_Changed.
        ControlHelper.Instance.Write(cmbMin, StringResources.gwx(1031705208), StringResources.gwx(1031699561));
        // Returns the first port that produced a numeric frame, or empty; it leaves Port1 closed
        // but with BaudRate set to the speed that worked.
        string com = grabWeight();
        if (!com.IsEmpty())
        {
            IsReset = true;
            ControlHelper.Instance.Write(cmbComNum, StringResources.gwx(1031705208), com);
            ConsoleHelper(StringResources.gwx(1031639688));
            if (mainForm.Port1.IsOpen)
            {
                mainForm.Port1.Close();
            }

            // The port is reopened with the name and the baud rate found by grabWeight.
            int foundBaud = mainForm.Port1.BaudRate;
            mainForm.Port1 = new SerialPort(com);
            mainForm.Port1.BaudRate = foundBaud;
            mainForm.Port1.Open();
            mainForm.Port1.DataReceived += new SerialDataReceivedEventHandler(OnSerialPort_Receive);
        }
        else
        {
            // Failure path: prints hint lines, restores the start caption and runs grab so receive
            // handling stops and the combos are re-enabled.
            ConsoleHelper(StringResources.gwx(1031639409));
            ConsoleHelper(StringResources.gwx(1031639378));
            ConsoleHelper(StringResources.gwx(1031639329));
            ConsoleHelper(StringResources.gwx(1031639300));
            ConsoleHelper(StringResources.gwx(1031639497));
            ControlHelper.Instance.Write(btnAutoTest, StringResources.gwx(1031705348), StringResources.gwx(1031639458));
            grab();
        }
    }

    /// <summary>
    /// Current unit text, kept in step with cmbMin by unitOption_Changed.
    /// </summary>
    string serialData = StringResources.gwx(1031699561);

    /// <summary>
    /// 速度 下起始位
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmbLeftStart_SelectedIndexChanged(object sender, EventArgs e)
    {
        string text = cmbLeftStart.Text.Trim();
        // Fallback 1 when the text is not a number; the count handler below falls back to 6.
        portData.SetStatus(Utils.StrToInt(text, 1));
    }
    /// <summary>
    /// 速度  下位个数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmbLeftCount_SelectedIndexChanged(object sender, EventArgs e)
    {
        string text =cmbLeftCount.Text.Trim();
        portData.SetSequence(Utils.StrToInt(text, 6));
    }
    /// <summary>
    /// 数据顺序
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmbdataorder_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Updates the data-order slot (Remark) of portData.
        portData.SetRemark(cmbdataorder.SelectedItem.ToString());
    }
    /// <summary>
    /// 是否16进制数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkHex_CheckedChanged(object sender, EventArgs e)
    {
        // Decides in OnSerialPort_Receive whether raw bytes are logged as joined hex or decoded
        // text.
        IsUseHEXStr = chkHex.Checked;
    }

    /// <summary>
    /// 小数位
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void txt_decimal_TextChanged(object sender, EventArgs e)
    {
        // Decimals go into the Grade slot of portData.
        portData.SetGrade(BaseTypeExt.ToInt32(txt_decimal.Text));
    }
    /// <summary>
    /// 切换重量单位
    /// </summary>
    private void unitOption_Changed(object sender, EventArgs e)
    {
        // Shows the unit beside the weight and rescales thresholds; the decimals box gets one
        // resource value for the second unit item and another for every other unit.
        serialData = cmbMin.Text.Trim();
        label4.Text = serialData;
        ConvertUnits(serialData);
        if (serialData == StringResources.gwx(1031704896))
        {
            txt_decimal.Text = StringResources.gwx(1031684004);
         }
        else
        {
            txt_decimal.Text = StringResources.gwx(1031705540);
        }
    }
    /// <summary>
    /// 修改精度
    /// </summary>
    /// <param name="newUnit"></param>
    public void ConvertUnits(string newUnit)
    {
        // Unparseable boxes count as 0. Only max decides: to the second unit when max > 1 (60000 →
        // 60, min 500 → 0.5); otherwise ×1000 only when max < 1 (0.8 → 800). So 60 is left as is
        // when switching back.
        float max = Utils.StrToFloat(txtMax.Text, 0);
        float min = Utils.StrToFloat(txtMin.Text, 0);
        float verification = Utils.StrToFloat(txtVerification.Text, 0);
        if (newUnit == StringResources.gwx(1031704896))
        {
            if (max > 1)
            {
                txtMax.Text = string.Format(StringResources.gwx(1031718653), max * 0.001f);
                txtMin.Text = string.Format(StringResources.gwx(1031718653), min * 0.001f);
                txtVerification.Text = string.Format(StringResources.gwx(1031718653), verification * 0.001f);
            }
        }
        else
        {
            if (max < 1)
            {
                txtMax.Text = string.Format(StringResources.gwx(1031718653), max * 1000);
                txtMin.Text = string.Format(StringResources.gwx(1031718653), min * 1000);
                txtVerification.Text = string.Format(StringResources.gwx(1031718653), verification * 1000);
            }
        }
    }
    private void tabControl_CurrentIndexChanged(object sender, EventArgs e)
    {
        // Tab index 0 loads port ID 1.
        currentIndex = tabControl.SelectedIndex + 1;
        generateort(currentIndex);
    }

    /// <summary>
    /// 只允许小数和字符
    /// </summary>
    private void txtMainSub_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Allows '.' through ':' (so '.', '/', digits and ':') plus backspace (8). A letter, e.g.
        // 'a', stays Handled and is dropped.
        e.Handled = true;
        if ((e.KeyChar >= '.' && e.KeyChar <= ':') || e.KeyChar == (char)8)
        {
            e.Handled = false;
        }
    }

    /// <summary>
    /// 只允许16进制和退格
    /// </summary>
    private void txtHex_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Allows '/' through ':', A–F, a–f and backspace; everything else is swallowed.
        e.Handled = true;
        if ((e.KeyChar >= '/' && e.KeyChar <= ':') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || e.KeyChar == (char)8)
        {
            e.Handled = false;
        }
    }

    private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cmbModel.SelectedItem != null)
        {
            string m_str = cmbModel.SelectedItem.ToString();
            MeterListEntity _protentity = MeterList.FirstOrDefault(p => p.Model == m_str);
            if (_protentity != null)
            {
                // Protocol is split with a resource separator: [0] baud, [1] parity keyword, [2]
                // data bits, [3] stop bits. With fewer than 4 parts the serial combos are left
                // alone, but the frame fields below are still copied.
                string[] m_array =Utils.SplitString( _protentity.Protocol,StringResources.gwx(1031703283));
                if (m_array.Length >= 4)
                {
                    string m_protocol = StringResources.gwx(1031705540);
                    string message = m_array[1].Trim().ToLower();
                    // One keyword maps to the first parity item and another to the third; any
                    // other text, including an empty one, maps to the second.
                    if (message == StringResources.gwx(1031731371))
                    {
                        m_protocol = StringResources.gwx(1031669171);
                    }
                    else if (message == StringResources.gwx(1031731358))
                    {
                         m_protocol = StringResources.gwx(1031669149);
                    }
                    else
                    {
                        m_protocol = StringResources.gwx(1031669166);
                    }
                    cmbBaudrate.SelectedItem = m_array[0].Trim();
                    cmbParity.SelectedItem = m_protocol;
                    cmbdatabits.SelectedItem = m_array[2].Trim();
                    cmbStopBits.SelectedItem = m_array[3].Trim();
                }
                txtframe.Text = _protentity.frame;
                txt_start.Text = _protentity.start;
                txt_end.Text = _protentity.end;
                txt_decimal.Text = _protentity.@decimal;
                cmbdataorder.SelectedItem = _protentity.dataorder;
                cmbLeftStart.SelectedItem = _protentity.LeftStart.ToString();
                cmbLeftCount.SelectedItem = _protentity.LeftCount.ToString();
                chkHex.Checked = _protentity.HexEnable;
            }
        }
    }

    private void cmbComNum_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void cmbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void cmbdatabits_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void cmbStopBits_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void cmbParity_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void txtframe_TextChanged(object sender, EventArgs e)
    {
    }

    private void txt_start_TextChanged(object sender, EventArgs e)
    {
    }

    private void txt_end_TextChanged(object sender, EventArgs e)
    {
    }
    #endregion




    private void ScaleSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Lets the main form resume its own reading.
        mainForm.IsOnline = true;
    }

    private void AsyncRead()
    {
        try
        {
            // Polls every 200 ms until OnSerialPort_Receive clears its busy flag, so the port is
            // not closed mid-read.
            while (_IsAsyncReadFinished)
            {
                Thread.Sleep(200);
            }
            if (mainForm.Port1.IsOpen)
            {
                mainForm.Port1.Close();
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031642505), ex);
        }
        finally
        {
            lock (LockHelper)
            {
                _IsAsyncRead = false;
            }
            // In finally, so the flag is cleared and the combos come back even if closing throws.
            setIsEnable(true);
        }

    }

    #region 串口测试 自动搜索串口的协议、速度、解析位
    /// <summary>
    /// 数据接受
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private  void OnSerialPort_Receive(object sender, SerialDataReceivedEventArgs e)
    {
        try
        {
            // Set by grab while a shutdown is pending; data is left unread.
            if (_IsAsyncRead)
            {
                _IsAsyncReadFinished = false;
                return;
            }
            lock (LockHelper)
            {
                _IsAsyncReadFinished = true;
            }
            SerialPort _serialPort = (SerialPort)sender;
            // The 100 ms pause lets more of a frame arrive, so one read covers more of it.
            Thread.Sleep(100);
            if (_serialPort.IsOpen)
            {
                try
                {
                    byte[] ReDatas = new byte[_serialPort.BytesToRead];

                    _serialPort.Read(ReDatas, 0, ReDatas.Length);
                    // Another event may already have drained the buffer, giving zero bytes.
                    if (ReDatas.Length == 0)
                    {
                        return;
                    }

                    string data = string.Empty;

                    if (IsUseHEXStr)
                    {
                        data = WeighbridgeService.GetInstance().JoinBytes(ReDatas, StringResources.gwx(1031712587));
                    }
                    else
                    {
                        // Decodes with the platform's default encoding.
                        data = Encoding.Default.GetString(ReDatas);
                    }
                    ConsoleHelper(data);
                    int m_start = 0, m_end = 0;
                    // Frames without a numeric range are only logged.
                    if (WeighbridgeService.GetInstance().FindNumberRange(ReDatas, out m_start, out m_end))
                    {
                        if (IsReset)
                        {
                            
                            List<WeighingRecord3> _ListEntity = ScanProptocol(m_DataList, ReDatas, m_start, m_end);
                            if (_ListEntity.Count > 0)
                            {
                                // Cleared before the dialog in resultforeach, so later frames take
                                // the parse branch instead of rescanning.
                                IsReset = false;
                                resultforeach(_ListEntity);
                            }
                        }
                        else
                        {
                            // Editors are re-read on each frame through ControlHelper, so user
                            // edits apply to the next frame.
                            portData.SetPieceCount(Utils.StrToInt(ControlHelper.Instance.Read(txtframe, StringResources.gwx(1031705348)), 0));
                            portData.SetProductName(ControlHelper.Instance.Read(txt_start, StringResources.gwx(1031705348)));
                            portData.SetProductCode(ControlHelper.Instance.Read(txt_end, StringResources.gwx(1031705348)));
                            portData.SetBatchNo(ControlHelper.Instance.Read(cmbModel, StringResources.gwx(1031705208)));
                            portData.SetGrade(Utils.StrToInt(ControlHelper.Instance.Read(txt_decimal, StringResources.gwx(1031705348)), 0));
                            portData.SetStatus(Utils.StrToInt(ControlHelper.Instance.Read(cmbLeftStart, StringResources.gwx(1031705208)), 1));
                            portData.SetSequence(Utils.StrToInt(ControlHelper.Instance.Read(cmbLeftCount, StringResources.gwx(1031705208)), 6));
                            portData.SetRemark(ControlHelper.Instance.Read(cmbdataorder, StringResources.gwx(1031705208)));
                            string[] m_array = new string[8];
                            m_array[0] = portData.GetPieceCount().ToString();
                            // Start and end codes are parsed as hex, e.g. "0D" → "13"; non-hex
                            // text throws into the inner catch and the frame is dropped.
                            m_array[1] =Convert.ToInt32(portData.GetProductName().ToUpper(), 16).ToString();
                             m_array[2] = Convert.ToInt32(portData.GetProductCode().ToUpper(), 16).ToString();
                            m_array[3] = portData.GetGrade().ToString();
                            m_array[4] = portData.GetBatchNo();
                            m_array[5] = portData.GetRemark();
                            m_array[6] = portData.GetStatus().ToString();
                            m_array[7] = portData.GetSequence().ToString();
                            // bArraryData is passed by ref, so the service can keep bytes across
                            // frames; the returned text is shown as the weight.
                            string data_len = WeighbridgeService.GetInstance().ParseFrame(ReDatas, m_array,ref bArraryData);
                            ConsoleHelper2(data_len);
                           ControlHelper.Instance.Write(lbWeight, StringResources.gwx(1031705348), data_len);
                        }
                    }
                
                }
                catch (Exception ex)
                {
                    LogHelper.Error(StringResources.gwx(1031639066), ex);
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031639289), ex);
        }
        finally
        {
            lock (LockHelper)
            {
                // Runs on every exit, including the early returns, so AsyncRead's wait ends.
                _IsAsyncReadFinished = false;
            }
        }
    }

    /// <summary>
    /// 按接收数据识别可能的协议
    /// </summary>
    private List<WeighingRecord3> ScanProptocol(List<MeterListEntity> meterList, byte[] data, int start, int end)
    {
        // The whole frame length becomes the candidate frame length; the first and last bytes
        // become the start and end codes.
        portData.SetPieceCount(data.Length);
        string startCode = data[0].ToString(StringResources.gwx(1031703288));
        string endCode = data[data.Length - 1].ToString(StringResources.gwx(1031703288));
        // When either end formats to this resource value, it takes the other end's code, so both
        // ends carry the same code.
        if (startCode == StringResources.gwx(1031680274))
        {
            startCode = endCode;
        }
        if (endCode == StringResources.gwx(1031680274))
        {
            endCode = startCode;
        }
        if (startCode == StringResources.gwx(1031639443))
        {
            startCode = StringResources.gwx(1031669008);
        }
        List<WeighingRecord3> resultList = new List<WeighingRecord3>();
        if (IsReset)
        {
            WeightDataHelper helper = new WeightDataHelper();
            string[] m_array = new string[8];
            // The service proposes layouts. Each is stamped with the codes and the placeholder
            // model, then its weight is recomputed by WeightDataHelper; only positive, exactly
            // equal results are kept.
            List<WeighingRecord3> candidates = WeighbridgeService.GetInstance().ParseWeightCandidates(data, start, end);
            foreach (WeighingRecord3 item in candidates)
            {
                m_array[0] = item.GetPieceCount().ToString();
                // Parsed as hex, so the format used for startCode must yield hex digits; otherwise
                // FormatException reaches OnSerialPort_Receive's inner catch.
                m_array[1] = Convert.ToInt32(startCode.ToUpper(), 16).ToString();
                m_array[2] = Convert.ToInt32(endCode.ToUpper(), 16).ToString();
                m_array[3] = portData.GetGrade().ToString();
                m_array[4] = StringResources.gwx(1031699665);
                m_array[5] = item.GetRemark();
                m_array[6] = item.GetStatus().ToString();
                m_array[7] = item.GetSequence().ToString();
                item.SetProductName(startCode);
                item.SetProductCode(endCode);
                item.SetBatchNo(StringResources.gwx(1031699665));
                double weight = helper.ParseWeight(data, m_array);
                if (weight == item.GetWeight() && weight > 0d)
                {
                    resultList.Add(item);
                }
            }
        }
        return resultList;
    }

   /// <summary>
   /// 遍历结果
   /// </summary>
   private void resultforeach(List<WeighingRecord3> _ListEntity)
    {
        // Asks the user for the weight on the scale and keeps the matching candidate with the
        // longest frame; its layout and a fixed protocol are written to the editors.
        if (_ListEntity.Count(p => p.GetWeight() > 0) == 0)
        {
            ConsoleHelper(StringResources.gwx(1031639268));
            ConsoleHelper(StringResources.gwx(1031639229));
        }
        string input = InputDialog.ShowInputDialog(StringResources.gwx(1031639202), StringResources.gwx(1031639177), StringResources.gwx(1031705540));
        // Leaving the dialog at its default value counts as cancel; IsReset is already false, so
        // detection is not retried.
        if (input == StringResources.gwx(1031705540))
        {
            MessageBox.Show(StringResources.gwx(1031643002));
            return;
        }
        double targetWeight = BaseTypeExt.ToDouble(input);
        // Exact double match. If the user types 12.5 and candidates weigh 12.5 with frame lengths
        // 18 and 12, the one with 18 is chosen.
        _ListEntity = _ListEntity.Where(p => p.GetWeight() == targetWeight).ToList();
        var result = _ListEntity.OrderByDescending(p => p.GetPieceCount()).FirstOrDefault();
        if (result != null)
        {
            ConsoleHelper(StringResources.gwx(1031642979) + Json.ToJson(result));
            ConsoleHelper2(result.GetWeight().ToString());
            ControlHelper.Instance.Write(lbWeight, StringResources.gwx(1031705348), result.GetWeight().ToString());
            ControlHelper.Instance.Write(txtframe, StringResources.gwx(1031705348), result.GetPieceCount().ToString());
            ControlHelper.Instance.Write(txt_start, StringResources.gwx(1031705348), result.GetProductName());
            ControlHelper.Instance.Write(txt_end, StringResources.gwx(1031705348), result.GetProductCode());
            ControlHelper.Instance.Write(txt_decimal, StringResources.gwx(1031705348), result.GetGrade().ToString());
            ControlHelper.Instance.Write(cmbModel, StringResources.gwx(1031705208), result.GetBatchNo());
            ControlHelper.Instance.Write(cmbdataorder, StringResources.gwx(1031705208), result.GetRemark());
            ControlHelper.Instance.Write(cmbLeftStart, StringResources.gwx(1031705208), result.GetStatus().ToString());
            ControlHelper.Instance.Write(cmbLeftCount, StringResources.gwx(1031705208), result.GetSequence().ToString());
            // A fixed protocol string is split like a meter's Protocol, but the second parity
            // keyword is compared against its own resource string.
            string[] protocol = Utils.SplitString(StringResources.gwx(1031642962), StringResources.gwx(1031703283));
            if (protocol.Length >= 4)
            {
                ControlHelper.Instance.Write(cmbBaudrate, StringResources.gwx(1031705208), protocol[0].Trim());
                string message = StringResources.gwx(1031705540);
                string verification = protocol[1].Trim().ToLower();
                if (verification == StringResources.gwx(1031731371))
                {
                    message = StringResources.gwx(1031669171);
                }
                else if (verification == StringResources.gwx(1031642950))
                {
                    message = StringResources.gwx(1031669149);
                }
                else
                {
                    message = StringResources.gwx(1031669166);
                }
                ControlHelper.Instance.Write(cmbParity, StringResources.gwx(1031705208), message);
                ControlHelper.Instance.Write(cmbdatabits, StringResources.gwx(1031705208), protocol[2].Trim());
                ControlHelper.Instance.Write(cmbStopBits, StringResources.gwx(1031705208), protocol[3].Trim());
            }
            IsReset = false;
            return;
        }
        // Reached when no candidate weighs exactly what the user typed.
        ConsoleHelper(StringResources.gwx(1031642931));
    }
    #endregion


    /// <summary>
    /// 自动搜索地磅串口信息
    /// </summary>
    /// <returns></returns>
    private string grabWeight()
    {
        // Tries every port name and, per port, each speed starting at 9600. After 11 polls of 100
        // ms, a read of more than 7 bytes containing a numeric range wins.
        int _num;
        byte[] _data;
        List<int> speeds = new List<int>() { 9600, 1200, 4800, 2400, 14400, 19200, 38400, 57600, 115200 };
        ControlHelper.Instance.Write(richTestBox, StringResources.gwx(1031705348), string.Empty);
        ControlHelper.Instance.Write(richWeighingDataBox, StringResources.gwx(1031705348), string.Empty);
        ConsoleHelper(StringResources.gwx(1031639434));
        foreach (string port in PortNames)
        {
            ConsoleHelper(StringResources.gwx(1031639159) + port);
            try
            {
                if (mainForm.Port1.IsOpen)
                {
                    mainForm.Port1.Close();
                }
                // Replaces the main form's Port1 for each probed port.
                mainForm.Port1=new SerialPort(port);
                mainForm.Port1.Open();
                foreach (int speed in speeds)
                {
                    // Baud rate is changed on the already open port.
                    mainForm.Port1.BaudRate = speed;
                    //清空串口数据
                    for (_num = 0; _num < 11; _num++)
                    {
                        Thread.Sleep(100);
                        if (mainForm.Port1.BytesToRead > 0)
                        {
                            _data = new byte[mainForm.Port1.BytesToRead];
                            mainForm.Port1.Read(_data, 0, _data.Length);
                            int m_start, m_end;
                            if (_data.Length > 7 && WeighbridgeService.GetInstance().FindNumberRange(_data, out m_start, out m_end))
                            {
                                ConsoleHelper(string.Format(StringResources.gwx(1031639128), port, speed, _num));
                                ControlHelper.Instance.Write(cmbBaudrate, StringResources.gwx(1031705208), speed.ToString());
                                // The finally block still runs after this return and closes the
                                // port; autoSearch then reads the BaudRate kept on it.
                                return port;
                            }
                        }
                    }
                    //清空串口数据
                    if (mainForm.Port1.IsOpen)
                    {
                        // Drops bytes left from the previous speed so they are not judged at the
                        // next one.
                        mainForm.Port1.DiscardInBuffer();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.gwx(1031639093), ex);
                // A port that fails to open, for example one in use, is logged and skipped.
                continue;
            }
            finally
            {
                if (mainForm.Port1.IsOpen)
                {
                    mainForm.Port1.Close();
                }
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// 控制台输出
    /// </summary>
    private void ConsoleHelper(string value)
    {
        // Writes to the raw log box; ConsoleHelper2 writes to the weighing data box.
        writeText(richTestBox, value);
    }
    private void ConsoleHelper2(string value)
    {
        writeText(richWeighingDataBox, value);
    }
    private void writeText(TextBox textbox, string value)
    {
        // Appends text plus a resource terminator, marshaling with BeginInvoke off the UI thread;
        // unlike AppendRawLog, the text is never trimmed.
        if (!textbox.IsDisposed)
        {
            if (textbox.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    textbox.AppendText(value + StringResources.gwx(1031709456));
                }));
                return;
            }
            textbox.AppendText(value + StringResources.gwx(1031709456));
        }
    }

    /// <summary>
    /// 向已打开的地磅设置窗体输出数据
    /// </summary>
    public static void AppendToOpenForm(string value)
    {
        try
        {
            // Static entry point for other code: finds an open instance of this form, if any;
            // failures are only logged.
            ScaleSettingsForm form = FormHelper.FindOpenedForm<ScaleSettingsForm>();
            if (form != null)
            {
                form.AppendRawLog(value);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    /// <summary>
    /// 输出原始数据
    /// </summary>
    public void AppendRawLog(string value)
    {
        if (richTestBox == null)
        {
            return;
        }
        if (!richTestBox.IsDisposed)
        {
            if (richTestBox.InvokeRequired)
            {
                // Invoke, unlike writeText's BeginInvoke, blocks the caller until the append runs
                // on the UI thread.
                richTestBox.Invoke(new Action<string>(AppendRawLog), new object[] { value });
                return;
            }
            value += StringResources.gwx(1031709456);
            // Caps growth: at 1001 characters the box is cleared before the new value is appended.
            if (richTestBox.Text.Length > 1000)
            {
                richTestBox.Clear();
            }
            richTestBox.AppendText(value);
        }
    }

    /// <summary>
    /// 启用监听端口并保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnCancelTest_Click(object sender, EventArgs e)
    {
        setCheckBoxEnabled(chkUsed, true);
        // Ticks chkUsed, then saves exactly as the save button does; btnSave_Click ignores its
        // arguments.
        btnSave_Click(null,null);
    }

    #region 数据监听(切换页签)
    private void tab_Port_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 is tabPage2, added first and holding the auto-test buttons; there the serial
        // combos are locked. Any other page re-enables them and resets the auto-test caption.
        if (tab_Port.SelectedIndex == 0)
        {
            setIsEnable(false);
            return;
        }
        btnAutoTest.Text = StringResources.gwx(1031639458);
        setIsEnable(true);
    }
    #endregion
}
