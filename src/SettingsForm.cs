/*
 * Edits and saves the broadcast and LED announcement settings held in the shared options object,
 * and pushes live commands to the main form. Load shows one or both tabs according to the page
 * mode set in the constructor, then copies option values into the controls; the two save buttons
 * copy them back and persist all options. Clicking or leaving a text box records which box and
 * caret position receive the next field token, and double-clicking a field list inserts that token
 * there. Choosing an LED model rebuilds the LED field list, a volume change queues one packet per
 * cached LED device, and the send button queues the five broadcast lines on the main form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Newtonsoft.Json;

/// <summary>
/// 广播
/// </summary>
public sealed partial class SettingsForm : Form
{
    /// <summary>
    /// Invisible holder: a tab page moved into it is no longer shown by tabMain.
    /// </summary>
    private TabControl hiddenTabControl;
    /// <summary>
    /// Found by name among the open forms; the as cast yields null if no form of that name is open
    /// or it has another type.
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms[StringResources.Get(1031706480)] as WeighingMainForm;
    private readonly SysOptions options = OptionsHelper.Options;
    /// <summary>
    /// Target box for field insertion, and the caret index within it. Both are shared by the two
    /// field lists, so a field double-clicked on either list goes into the box last clicked or
    /// left.
    /// </summary>
    public Control activeInput;
    public int caretPosition;
    public string[] ExtraItems;
    /// <summary>
    /// 区分显示
    /// 0  三表合一
    /// 1  派单打印
    /// 2  广播
    /// </summary>
    private PageMode pageMode;

    public SettingsForm(PageMode index)
    {
        // Controls must exist before the escape handler and skin are applied. The mode is only
        // stored here and is read later in Load.
        InitializeComponent();
        Weighing.FormExt.EscapeToQuit(this);
        SetMode(index);
        SkinManager.ApplySkin(this, true);
    }

    /// <summary>
    /// The default mode 广播 matches neither case in Load, so both tabs stay visible.
    /// </summary>
    public SettingsForm() : this(PageMode.广播)
    {
    }

    private void SettingsForm_Load(object sender, EventArgs e)
    {
        hiddenTabControl = new TabControl { Width = 0, Height = 0, Parent = this, Visible = false };

        PageMode index2 = GetMode();
        // 三表合一 hides the LED tab and 派单打印 hides the broadcast tab; any other mode keeps both tabs.
        switch (index2)
        {
            case PageMode.三表合一:
                tabLed.Parent = hiddenTabControl;
                break;
            case PageMode.派单打印:
                tabSpeak.Parent = hiddenTabControl;
                break;
        }
        btnSaveSpeak.Text = MultiLanguage.Translate(StringResources.Get(1031732262));
        btnSaveLed.Text = MultiLanguage.Translate(StringResources.Get(1031732262));
        tabSpeak.Text = MultiLanguage.Translate(StringResources.Get(1031745077));
        tabLed.Text = StringResources.Get(1031556618);//广播
        string fieldname = StringResources.Get(1031556851);

        //展示报表参数
        DataTable dt = FieldDefinitionBLL.Instance.GetDataTable(fieldname);
        colSpeakFieldName.Text = MultiLanguage.Translate(StringResources.Get(1031712133));
        colSpeakFieldValue.Text = MultiLanguage.Translate(StringResources.Get(1031681217));

        colLedFieldName.Text = MultiLanguage.Translate(StringResources.Get(1031712133));
        colLedFieldValue.Text = MultiLanguage.Translate(StringResources.Get(1031681217));
        string fn;
        ListViewItem[] lvis;
        lvis = new ListViewItem[dt.Rows.Count];
        // Each row gives a translated display name and the raw field name; the raw name in column
        // 1 is what gets inserted. Only the broadcast list is filled here, because the LED list is
        // built by cboLedModel_SelectedIndexChanged.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            fn = dt.Rows[i][StringResources.Get(1031712133)].ToString();
            lvis[i] = new ListViewItem(new string[]
            {
            MultiLanguage.Translate(fn), fn
            });
            lvSpeakFields.Items.Add(lvis[i]);
        }

        #region 广播底部,及LED

        //广播录入
        this.chkSpeakEnable.Checked = this.options.SpeakEnable;
        this.cboSpeakRate.SelectedIndex = this.options.SpeakRate;
        this.txtSpeak1.Text = this.options.SpeakStr1;
        this.txtSpeak2.Text = this.options.SpeakStr2;
        this.txtSpeak3.Text = this.options.SpeakStr3;
        this.txtSpeak4.Text = this.options.SpeakStr4;
        this.txtSpeak5.Text = this.options.SpeakStr5;
        #endregion

        //LED播报
        this.chkLedSpeakEnable.Checked = options.LEDSpeakEnable;
        // When the saved model matches a list item, this selects it and raises
        // cboLedModel_SelectedIndexChanged, which fills the LED field list; otherwise that list
        // stays empty.
        this.cboLedModel.Text = options.LEDSpeakModel;
        this.txtLedSpeak1.Text = options.LEDSpeakStr1;
        this.txtLedSpeak2.Text = options.LEDSpeakStr2;
        this.txtLedSpeak3.Text = options.LEDSpeakStr3;
        this.txtLedSpeak4.Text = options.LEDSpeakStr4;
        this.txtLedSpeak5.Text = options.LEDSpeakStr5;

        //ip设置
        this.chkCobranetEnable.Checked = this.options.CobranetUdpServerEnable;
        this.txtCobranetIp.Text = this.options.CobranetUdpServerIp;
        this.txtCobranetPort.Text = this.options.CobranetUdpServerPort.ToString();
        MultiLanguage.Translate(this.Name, this, true);
    }


    /// <summary>
    /// 区分显示
    /// 0  三表合一
    /// 1  派单打印
    /// 2  广播
    /// </summary>
    public PageMode GetMode()
    {
        return pageMode;
    }

    public void SetMode(PageMode value)
    {
        pageMode = value;
    }
    /// <summary>
    /// 设置选中的插入对象
    /// </summary>
    private void TextBox_Click(object sender, EventArgs e)
    {
        var item = sender as TextBox;
        activeInput = item;
    }
    /// <summary>
    /// 插入到光标位置
    /// </summary>
    private void lvSpeakFields_DoubleClick(object sender, EventArgs e)
    {
        if (activeInput == null || lvSpeakFields.SelectedItems.Count < 1) return;
        // The raw field name is wrapped in square brackets, so field X becomes "[X]". The caret
        // then moves past the token, so repeated double-clicks append tokens in order.
        string str = $"[{lvSpeakFields.SelectedItems[0].SubItems[1].Text}]";
        // caretPosition is only updated when a text box loses focus. That box also becomes
        // activeInput, so the insert goes into the box whose caret was recorded.
        this.activeInput.Text = this.activeInput.Text.Insert(caretPosition, str);
        caretPosition += str.Length;
    }
    /// <summary>
    /// 保存设置
    /// </summary>
    private void btnSaveSpeak_Click(object sender, EventArgs e)
    {
        //广播录入

        options.SpeakEnable = chkSpeakEnable.Checked;
        options.SpeakRate = cboSpeakRate.SelectedIndex;
        options.SpeakStr1 = txtSpeak1.Text;
        options.SpeakStr2 = txtSpeak2.Text;
        options.SpeakStr3 = txtSpeak3.Text;
        options.SpeakStr4 = txtSpeak4.Text;
        options.SpeakStr5 = txtSpeak5.Text;

        // The Cobranet group sits on the broadcast tab, so its settings are saved here and not by
        // the LED save button.
        this.options.CobranetUdpServerEnable = this.chkCobranetEnable.Checked;
        this.options.CobranetUdpServerIp = this.txtCobranetIp.Text;
        this.options.CobranetUdpServerPort = this.txtCobranetPort.Text.ToInt32();
        OptionsHelper.SaveAllOptions();
        TimeoutMessageBox.Show(MultiLanguage.Translate("提示：保存设置成功。"));
    }
    /// <summary>
    /// 记录光标的当前的地方
    /// </summary>
    private void TextBox_Leave(object sender, EventArgs e)
    {
        var item = sender as TextBox;
        activeInput = item;
        // Leaving a box sets both the target and the caret, so a later double-click on a list
        // inserts at the point where the user left off.
        caretPosition = item.SelectionStart;
    }

    #region LED设置
    /// <summary>
    /// 插入选中的字段
    /// </summary>
    private void lvLedFields_DoubleClick(object sender, EventArgs e)
    {
        if (activeInput == null || lvLedFields.SelectedItems.Count < 1)
            return;
        string str;
        // Items at positions below 61 use square brackets, like the broadcast list; from 61 on,
        // the token is angle brackets with a trailing percent sign, e.g. "<X%>".
        if (lvLedFields.Items.IndexOf(lvLedFields.SelectedItems[0]) < 61)
        {
            str = $"[{lvLedFields.SelectedItems[0].SubItems[1].Text}]";
        }
        else
        {
            str = $"<{lvLedFields.SelectedItems[0].SubItems[1].Text}%>";
        }
        activeInput.Text = activeInput.Text.Insert(caretPosition, str);
        caretPosition += str.Length;
    }
    /// <summary>
    /// 改变led类型
    /// </summary>
    private void cboLedModel_SelectedIndexChanged(object sender, EventArgs e)
    {
        var item = sender as ComboBox;
        // The list is rebuilt from scratch: every field definition with a non-empty name comes
        // first, then the chosen model's voice keys, so positions in the list follow this order.
        lvLedFields.Items.Clear();

        #region 车辆信息 采购代码等
        string fieldname;
        ListViewItem lvi;
        foreach (var row in FieldDefinitionBLL.Instance.GetList(p => p.FieldName != string.Empty))
        {
            fieldname = row.FieldName;

            lvi = new ListViewItem(new string[]
            {
               MultiLanguage.Translate(fieldname), fieldname
            });
            lvLedFields.Items.Add(lvi);
        }
        #endregion

        #region 语音字段

        ListViewItem lvi1 = null;
        // For a model other than S1 or KD8000, only the field definitions are listed.
        if (item.Text == $@"S1")
        {
            foreach (string fieldname1 in LedDll.voiceList.Keys)
            {
                lvi1 = new ListViewItem(new string[]
               {
                fieldname1, fieldname1
               });
                lvLedFields.Items.Add(lvi1);
            }
        }
        if (item.Text == $@"KD8000")
        {
            foreach (string str3 in LedDll.voiceList_KD8000.Keys)
            {
                lvi1 = new ListViewItem(new string[]
               {
                str3, str3
               });
                lvLedFields.Items.Add(lvi1);
            }
        }
        #endregion
    }
    /// <summary>
    /// 保存led设置
    /// </summary>
    private void btnSaveLed_Click(object sender, EventArgs e)
    {
        // Only the LED fields are copied back here; SaveAllOptions then persists the whole shared
        // options object.
        options.LEDSpeakEnable = chkLedSpeakEnable.Checked;
        options.LEDSpeakModel = cboLedModel.Text;
        options.LEDSpeakStr1 = txtLedSpeak1.Text;
        options.LEDSpeakStr2 = txtLedSpeak2.Text;
        options.LEDSpeakStr3 = txtLedSpeak3.Text;
        options.LEDSpeakStr4 = txtLedSpeak4.Text;
        options.LEDSpeakStr5 = txtLedSpeak5.Text;

        OptionsHelper.SaveAllOptions();
        TimeoutMessageBox.Show(MultiLanguage.Translate("提示：保存设置成功。"));
    }
    /// <summary>
    /// 改变音量大小
    /// </summary>
    private void cboVolume_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 is the empty entry and sends nothing. Indexes 1–10 map to levels 0–9. KD8000
        // gets the level times ten, so index 4 gives 3 and then 30, and it also passes the
        // device's IsCustomized flag. Any other model text is handled like S1.
        if (cboVolume.SelectedIndex > 0)
        {
            foreach (Device_LedEntity dr in DeviceLedCache.GetInstance().GetCachedList())
            {
                byte[] arry = null;
                string text = cboLedModel.Text;
                if (text == $@"S1")
                    arry = LedDll.SetVolume(cboVolume.SelectedIndex - 1);
                else if (text == $@"KD8000")
                    arry = LedDll.SetVolume_KD8000((cboVolume.SelectedIndex - 1) * 10, dr.IsCustomized);
                else
                    arry = LedDll.SetVolume(cboVolume.SelectedIndex - 1);

                // One packet per cached LED device is queued on the main form rather than sent
                // from here.
                mainForm.PendingPackets.Enqueue(arry);
            }
        }
    }
    /// <summary>
    /// 下发广播内容
    /// </summary>
    private void btnSendSpeak_Click(object sender, EventArgs e)
    {
        // All five lines are queued in order, including empty ones.
        mainForm.messageQueue.Enqueue(txtSpeak1.Text);
        mainForm.messageQueue.Enqueue(txtSpeak2.Text);
        mainForm.messageQueue.Enqueue(txtSpeak3.Text);
        mainForm.messageQueue.Enqueue(txtSpeak4.Text);
        mainForm.messageQueue.Enqueue(txtSpeak5.Text);
    }
    #endregion
}
