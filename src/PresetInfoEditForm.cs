/*
 * A WinForms dialog for editing one out-factory preset record. The constructor builds a label and
 * input control for each public property of PresetInfoEntity by reflection, places them two per
 * row in tlpInput, then fills them from the entity. The inputControls dictionary, keyed by
 * property name, is shared by loading, saving and the ID-card handler. Save copies each matching
 * control's text back into the entity and passes it to PresetInfoBLL, and delete removes the
 * record by ID. The ID-card button opens the reader port on demand and probes for a SAM port, and
 * closing the form releases the port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Weighing;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// 出厂预设编辑
/// </summary>
public sealed class PresetInfoEditForm : Form
{
    /// <summary>
    /// The entity being edited. SaveInfo writes control text into this same object before passing
    /// it to PresetInfoBLL.Save, and btnDelete_Click deletes by its ID.
    /// </summary>
    private PresetInfoEntity presetInfo;
    private ReportOptions reportOptions;
    /// <summary>
    /// Closed on form closing and after a successful save. The null-conditional calls skip it while
    /// it is null.
    /// </summary>
    private RFIDReader cardWriter;
    /// <summary>
    /// Filled by InitControls with one control per property name. LoadEntity, SaveInfo, btnOk_Click
    /// and btnReadIdCard_Click look controls up by these names, so renaming an entity property
    /// changes the key they need.
    /// </summary>
    private Dictionary<String, Control> inputControls = new Dictionary<string, Control>();
    private PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.OutFactory);
    private IdCardReader idCardReader = new IdCardReader();
    /// <summary>
    /// Cached by ConnectPort after the first successful probe, so later connections try only this
    /// port instead of scanning the range again.
    /// </summary>
    private int samPort;
    /// <summary>
    /// True only while the ID-card port is open and a SAM port has answered. FormClosing and
    /// btnReadIdCard_Click check it before acting.
    /// </summary>
    private bool isPortOpen;
    /// <summary>
    /// The order is required. InitControls must create the controls before LoadEntity writes into
    /// them. LoadEntity also runs after InitControls stamps Field1, so the entity's own Field1
    /// replaces that timestamp.
    /// </summary>
    public PresetInfoEditForm(PresetInfoEntity entity, ReportOptions datebll)
    {
        InitializeComponent();
        presetInfo = entity;
        reportOptions = datebll;
        this.EscapeToQuit();

        InitLanguage();
        InitControls();
        LoadEntity(); // 加载系统类中选中的属性信息

    }

    private void PresetInfoEditForm_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 关闭详细页时，关闭读卡器
    /// </summary>
    private void PresetInfoEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Releases both readers whichever way the form closes, including Cancel, Escape and after
        // save or delete.
        cardWriter?.Close();
        if (isPortOpen)
        {
            idCardReader.closeport();
            isPortOpen = false;
        }
    }
    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }
    private void btnOk_Click(object sender, EventArgs e)
    {
        // Only CardNo is checked. It is read-only, so its value can only come from the loaded
        // entity.
        if (string.IsNullOrWhiteSpace(inputControls["CardNo"].Text))
        {
            System.Windows.Forms.MessageBox.Show(MultiLanguage.Translate("卡片编号", string.Empty) + "：" + MultiLanguage.Translate("不能为空", "不能为空"));
            return;
        }
        SaveInfo();
    }
    private void btnDelete_Click(object sender, EventArgs e)
    {
        // The confirmation defaults to No (Button2) and is shown with a 5000 ms timeout. Only an
        // explicit Yes result deletes.
        if (TimeoutMessageBox.Show("是否确定删除该出厂预设信息", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, 5000) == DialogResult.Yes)
        {
            // The delete matches on the ID the entity was loaded with. A positive row count means
            // success. The form closes after either message.
            TimeoutMessageBox.Show(presetInfoBll.Delete(item => item.ID == presetInfo.ID) > 0 ? "删除成功!" : "删除失败!", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            Close();
        }
    }

    /// <summary>
    /// 初始化控制
    /// </summary>
    private void InitControls()
    {
        try
        {
            string para;
            Control ctrl;

            // 初始化特殊绑定数据的类型（类型内容下拉框）
            Dictionary<string, string> dicComboData = new Dictionary<string, string>() { { "Source", "PlanNo /car_plan" }, { "Unit", "公斤,吨,台,堆,件,库,袋,套,捆" }, { "Delivery", "PlanNo/car_delivery" }
            , { "ZipCode", "警,武警车牌,社会车辆,新能源车"}, { "ArrivalType", "货到称重,预约称重,交货汽车卡,采购汽车卡" }, { "PickType", "粮油及散装,包装,液体" } };
            // Drops the designer's single 100% row so that only the fixed-height rows added below
            // remain.
            tlpInput.RowStyles.Clear();

            String[] keys = typeof(PresetInfoEntity).GetProperties().Select(t => t.Name).ToArray(); // 列名集合
            // Uses one row per pair of properties, rounded up, plus one spare row. For example, 11
            // properties give 5 + 1 + 1 = 7 rows.
            tlpInput.RowCount = (keys.Count() / 2) + (keys.Count() % 2) + 1;
            tlpInput.Font = new Font(this.Font.Name, this.Font.Size + 1);

            int rowHeight = 50;
            for (int i = 0; i < tlpInput.RowCount; i++) // 设置每行的高度
            {
                tlpInput.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
            }
            for (int i = 0; i < keys.Count(); i++)
            {
                // Property i goes to row i / 2. Even indexes use columns 0–1 and odd indexes use
                // columns 2–3. For example, property 3 lands in row 1 with its label in column 2
                // and its control in column 3. The fifth, 34 px column stays empty.
                int j = i / 2;
                para = keys[i];
                // The ID label keeps its raw name. Every other label is translated using the key
                // "lbl" plus the property name.
                Label lbl = new Label() { Name = "lbl" + para, Text = para.Equals("ID", StringComparison.OrdinalIgnoreCase) ? para : MultiLanguage.Translate("lbl" + para, string.Empty),
                  Anchor = AnchorStyles.Right, AutoSize = true};
                tlpInput.Controls.Add(lbl, (i % 2) * 2, j);

                // Only properties listed in dicComboData get a ComboBox, and its items come from
                // FetchItemsValue. All others get a TextBox.
                if (!dicComboData.ContainsKey(para))
                {
                    ctrl = new TextBox();
                }
                else
                {
                    var cbo = new ComboBox() { AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
                    ctrl = cbo;
                    if (dicComboData.ContainsKey(para))
                    {
                        var items = FetchItemsValue(dicComboData[para]);
                        if (items != null && items.Any())
                        {
                            cbo.Items.AddRange(items);
                        }
                    }
                }
                ctrl.Name = "ctrl" + para;
                ctrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                ctrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                tlpInput.Controls.Add(ctrl, (i % 2) * 2 + 1, j);
                inputControls[para] = ctrl;
            }
            (inputControls["ID"] as TextBox).ReadOnly = true;
            (inputControls["CardNo"] as TextBox).ReadOnly = true;

            // Defaults Field1 to the current local time. SaveInfo later passes presetInfo.Field1
            // to Save.
            inputControls["Field1"].Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Deleting is offered only for a record that already has a positive ID.
            btnDelete.Visible = presetInfo.ID > 0;
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show("初始化出厂预设详细页失败：" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    /// <summary>
    /// 保存页面中修改的属性信息
    /// </summary>
    private void SaveInfo()
    {
        // Skips ID so the record key stays as loaded. Every other property that has a control
        // receives that control's Text as a string.
        foreach (PropertyInfo item in typeof(PresetInfoEntity).GetProperties())
        {
            if (!item.Name.Equals("ID") && inputControls.Keys.Contains(item.Name))
            {
                item.SetValue(presetInfo, inputControls[item.Name].Text);
            }
        }

        // 在数据库中保存出厂预设信息
        int result = presetInfoBll.Save(presetInfo, "CardNo", presetInfo.Field1, true);          // 预设信息存入数据库
        // Treats a positive result as success, which closes the card writer and the form.
        // Otherwise the dialog stays open so the user can retry.
        if (result > 0) // 保存成功
        {
            cardWriter?.Close();
            Close();
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(MultiLanguage.Translate("保存出厂预设信息失败!", "Save failed"));
        }

    }

    /// <summary>
    /// 加载实体属性到控制（文本框、下拉框）
    /// </summary>
    private void LoadEntity()
    {
        // With a null entity, the controls keep the defaults set by InitControls.
        if (presetInfo != null)
        {
            foreach (PropertyInfo p in presetInfo.GetType().GetProperties())
            {
                string key = p.Name;
                if (inputControls.ContainsKey(key))
                {
                    // A null property value sets Text to null, which clears the control.
                    inputControls[key].Text = p.GetValue(presetInfo)?.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Turns a dicComboData value into combo items. A value containing "/" is split into two parts
    /// and passed to car_planBLL.GetFieldDistinct; for example, "PlanNo/car_delivery" becomes
    /// ("PlanNo", "car_delivery"). Otherwise, a value containing "," is a literal list. Anything
    /// else returns null, and InitControls then adds no items. The "/" test runs first.
    /// </summary>
    private string[] FetchItemsValue(string paraAndType)
    {
        string[] valArr = null;

        if (paraAndType.Contains("/"))
        {
            // sql
            var vs = paraAndType.Split('/');
            valArr = car_planBLL.Instance.GetFieldDistinct(vs[0], vs[1]);
        }
        else if (paraAndType.Contains(","))
        {
            // string
            valArr = paraAndType.Split(',');
        }

        return valArr;
    }
    private void InitLanguage()
    {
        // Each Translate call passes a Chinese key and an English fallback.
        Text = MultiLanguage.Translate("出厂预设详细信息", "Preset Card Detail Information");
        btnOk.Text = MultiLanguage.Translate("保存", "Save");
        btnCancel.Text = MultiLanguage.Translate("取消", "Cancel");
        btnDelete.Text = MultiLanguage.Translate("删除", "Delete"); ;

    }

    private void btnReadIdCard_Click(object sender, EventArgs e)
    {
        try
        {
            // Opens the port lazily on the first click. It then stays open across clicks until the
            // form closes.
            if (!isPortOpen)
            {
                if (!ConnectPort())
                {
                    MessageBox.Show("连接读卡器失败！");
                    return;
                }
            }

            // Field reading happens only when readIDCard returns 1 and then getPath(4) also
            // returns 1. Otherwise, only the readIDCard failure prompts the user.
            if (idCardReader.readIDCard() == 1)
            {
                if (idCardReader.getPath(4) == 1)
                {
                    CardModel card = ReadIdCard();
                    // ReadIdCard returns null after its own error message, so nothing is
                    // overwritten in that case.
                    if (card != null)
                    {
                        // The holder's name goes into Delivery and the card number into PickType.
                        inputControls["Delivery"].Text = card.Name;
                        inputControls["PickType"].Text = card.CardNo;
                    }
                }
            }
            else
            {
                MessageBox.Show("请放置身份证！");
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("读卡失败", ex);
            MessageBox.Show("读卡失败，请重试！");
        }
    }

    #region  读取身份证卡
    /// <summary>
    /// 连接端口
    /// </summary>
    /// <returns></returns>
    private bool ConnectPort()
    {
        // When the port is already open, this closes it and returns false, so callers invoke it
        // only while isPortOpen is false.
        if (isPortOpen)
        {
            //关闭端口
            idCardReader.closeport();
            isPortOpen = false;
        }
        else
        {
            idCardReader.openport(9600);
            if (samPort == 0)
            {
                // Tries ports 1001 through 1016 inclusive (16 candidates). It stops at the first
                // one whose resetSamV returns 1 and remembers it in samPort.
                for (int i = 1001; i <= 1016; i++)
                {
                    if (idCardReader.resetSamV(i) == 1)
                    {
                        isPortOpen = true;
                        samPort = i;
                        break;
                    }
                }
            }
            else
            {
                if (idCardReader.resetSamV(samPort) == 1)
                {
                    isPortOpen = true;
                }
            }
            // Closes the port again when no SAM port answered, so the next click starts from a
            // closed state.
            if (!isPortOpen)
            {
                // 关闭端口
                idCardReader.closeport();
            }
            return isPortOpen;
        }
        return false;
    }
    /// <summary>
    /// 读取用户信息
    /// </summary>
    /// <returns></returns>
    public CardModel ReadIdCard()
    {
        // Each getter fills a 128-byte buffer through a ref to its first element. nlen is reset to
        // the buffer size before every call because it is passed by ref and may be rewritten.
        try
        {
            CardModel card = new CardModel();
            int retv = 0;
            byte[] name = new byte[128];
            int nlen = 128;
            retv = idCardReader.getNameLen(ref name[0], ref nlen);
            byte[] photoPath = new byte[128];
            nlen = 128;
            retv = idCardReader.getURL(ref photoPath[0], ref nlen);
            byte[] card_idcard = new byte[128];
            nlen = 128;
            retv = idCardReader.getIDLen(ref card_idcard[0], ref nlen);
            byte[] card_nation = new byte[128];
            nlen = 128;
            retv = idCardReader.getNation(ref card_nation[0], ref nlen);
            byte[] card_hardId = new byte[128];
            nlen = 128;
            retv = idCardReader.getHardId(ref card_hardId[0], ref nlen);
            byte[] card_effectdateStart = new byte[128];
            nlen = 128;
            retv = idCardReader.getExpireDomLen(ref card_effectdateStart[0], ref nlen);
            byte[] card_birthday = new byte[128];
            nlen = 128;
            retv = idCardReader.getBirthLen(ref card_birthday[0], ref nlen);
            byte[] card_address = new byte[128];
            nlen = 128;
            retv = idCardReader.getAddrLen(ref card_address[0], ref nlen);
            byte[] card_effectdateEnd = new byte[128];
            nlen = 128;
            retv = idCardReader.getExpdDateLen(ref card_effectdateEnd[0], ref nlen);
            byte[] card_department = new byte[128];
            nlen = 128;
            retv = idCardReader.getDepartment(ref card_department[0], ref nlen);
            byte[] card_sex = new byte[128];
            nlen = 128;
            retv = idCardReader.getEffDateLen(ref card_sex[0], ref nlen);

            //验证读取数据是否包含错误信息
            nlen = 128;
            bool isrMessageGood = true;
            byte[] messageGoodByte = new byte[32];
            nlen = 32;
            // Reads a 32-byte status block, decodes it as ASCII, and looks for the character 错 to
            // set isrMessageGood.
            retv = idCardReader.readInfos(ref messageGoodByte[0], ref nlen);
            string resultStr = System.Text.Encoding.ASCII.GetString(messageGoodByte);
            if (resultStr.IndexOf("错") != -1)
            {
                isrMessageGood = false;
            }


            if (isrMessageGood)//读卡信息没有错误
            {
                // The "unicode" encoding is UTF-16 little-endian. Unused buffer bytes decode to
                // NUL characters, which are stripped before trimming.
                card.Name = Encoding.GetEncoding("unicode").GetString(name).Replace("\0", string.Empty).Trim();
                card.Sex = Encoding.GetEncoding("unicode").GetString(card_sex).Replace("\0", string.Empty).Trim();
                card.Nation = Encoding.GetEncoding("unicode").GetString(card_nation).Replace("\0", string.Empty).Trim();
                card.BirthDate = Encoding.GetEncoding("unicode").GetString(card_birthday).Replace("\0", string.Empty).Trim();
                card.CardNo = Encoding.GetEncoding("unicode").GetString(card_idcard).Replace("\0", string.Empty).Trim();
                card.Address = Encoding.GetEncoding("unicode").GetString(card_address).Replace("\0", string.Empty).Trim();
                card.Issue = Encoding.GetEncoding("unicode").GetString(card_department).Replace("\0", string.Empty).Trim();
                // ExpiryDate joins the start and end values with a hyphen, giving "start-end".
                card.ExpiryDate = Encoding.GetEncoding("unicode").GetString(card_effectdateStart).Replace("\0", string.Empty).Trim() + "-" + Encoding.GetEncoding("unicode").GetString(card_effectdateEnd).Replace("\0", string.Empty).Trim();
            }
            else//读卡信息错误
            {
                card.Name = Encoding.GetEncoding("unicode").GetString(name).Replace("\0", string.Empty).Trim();
                card.Sex = Encoding.GetEncoding("unicode").GetString(card_sex).Replace("\0", string.Empty).Trim();
                card.Nation = Encoding.GetEncoding("unicode").GetString(card_nation).Replace("\0", string.Empty).Trim();
                card.BirthDate = Encoding.GetEncoding("unicode").GetString(card_birthday).Replace("\0", string.Empty).Trim();
                card.CardNo = Encoding.GetEncoding("unicode").GetString(card_idcard).Replace("\0", string.Empty).Trim();
                card.Address = Encoding.GetEncoding("unicode").GetString(card_address).Replace("\0", string.Empty).Trim();
                card.Issue = Encoding.GetEncoding("unicode").GetString(card_department).Replace("\0", string.Empty).Trim();
                card.ExpiryDate = Encoding.GetEncoding("unicode").GetString(card_effectdateStart).Replace("\0", string.Empty).Trim() + "-" + Encoding.GetEncoding("unicode").GetString(card_effectdateEnd).Replace("\0", string.Empty).Trim();
            }

            return card;
        }
        catch (Exception ex)
        {
            // Any failure is logged and shown, and the method then returns null.
            LogHelper.Error("身份证读卡失败：", ex);
            MessageBox.Show("读取身份证卡失败，请重试！");
        }
        return null;
    }
    #endregion

    private IContainer components = null;

    /// <summary>
    /// Disposes designer components when disposing is true. The ID-card port is closed separately
    /// in FormClosing.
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
    /// Builds the fixed layout: the scrolling pnlMain fills the area above an 84 px button strip.
    /// tlpInput's single row is replaced at runtime by InitControls, and btnDelete starts hidden
    /// until InitControls finds a positive ID.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlMain = new System.Windows.Forms.Panel();
        this.tlpInput = new System.Windows.Forms.TableLayoutPanel();
        this.btnReadIdCard = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOk = new System.Windows.Forms.Button();
        this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
        this.btnDelete = new System.Windows.Forms.Button();
        this.pnlMain.SuspendLayout();
        this.tlpButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlMain
        // 
        this.pnlMain.AutoScroll = true;
        this.pnlMain.Controls.Add(this.tlpInput);
        this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlMain.ForeColor = System.Drawing.Color.White;
        this.pnlMain.Location = new System.Drawing.Point(0, 0);
        this.pnlMain.Name = "pnlMain";
        this.pnlMain.Size = new System.Drawing.Size(670, 366);
        this.pnlMain.TabIndex = 0;
        // 
        // tlpInput
        // 
        this.tlpInput.AutoSize = true;
        this.tlpInput.ColumnCount = 5;
        this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.67796F));
        this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.32203F));
        this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.67797F));
        this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.32203F));
        this.tlpInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
        this.tlpInput.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpInput.Location = new System.Drawing.Point(0, 0);
        this.tlpInput.Name = "tlpInput";
        this.tlpInput.RowCount = 1;
        this.tlpInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpInput.Size = new System.Drawing.Size(670, 366);
        this.tlpInput.TabIndex = 0;
        // 
        // btnReadIdCard
        // 
        this.btnReadIdCard.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnReadIdCard.Location = new System.Drawing.Point(372, 24);
        this.btnReadIdCard.Name = "btnReadIdCard";
        this.btnReadIdCard.Size = new System.Drawing.Size(90, 35);
        this.btnReadIdCard.TabIndex = 1;
        this.btnReadIdCard.Text = "Read ID Card";
        this.btnReadIdCard.UseVisualStyleBackColor = true;
        this.btnReadIdCard.Click += new System.EventHandler(this.btnReadIdCard_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnCancel.Location = new System.Drawing.Point(540, 24);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(90, 35);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnOk.Location = new System.Drawing.Point(38, 24);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(90, 35);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = "Save";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // tlpButtons
        // 
        this.tlpButtons.ColumnCount = 4;
        this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tlpButtons.Controls.Add(this.btnDelete, 0, 0);
        this.tlpButtons.Controls.Add(this.btnOk, 0, 0);
        this.tlpButtons.Controls.Add(this.btnCancel, 2, 0);
        this.tlpButtons.Controls.Add(this.btnReadIdCard, 1, 0);
        this.tlpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.tlpButtons.Location = new System.Drawing.Point(0, 366);
        this.tlpButtons.Name = "tlpButtons";
        this.tlpButtons.RowCount = 1;
        this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpButtons.Size = new System.Drawing.Size(670, 84);
        this.tlpButtons.TabIndex = 2;
        // 
        // btnDelete
        // 
        this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnDelete.Location = new System.Drawing.Point(205, 24);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(90, 35);
        this.btnDelete.TabIndex = 2;
        this.btnDelete.Text = "Delete";
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Visible = false;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // PresetInfoEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(670, 450);
        this.Controls.Add(this.pnlMain);
        this.Controls.Add(this.tlpButtons);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PresetInfoEditForm";
        this.Opacity = 0.95D;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Preset Card Detail Information";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PresetInfoEditForm_FormClosing);
        this.Load += new System.EventHandler(this.PresetInfoEditForm_Load);
        this.pnlMain.ResumeLayout(false);
        this.pnlMain.PerformLayout();
        this.tlpButtons.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel pnlMain;
    /// <summary>
    /// Holds the reflected label and input pairs added by InitControls. AutoSize together with
    /// pnlMain's AutoScroll lets long property lists scroll.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tlpInput;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnReadIdCard;
    private System.Windows.Forms.TableLayoutPanel tlpButtons;
    private System.Windows.Forms.Button btnDelete;
}
