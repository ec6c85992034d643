/*
 * Shows one weight_information record for confirming or editing, in a dialog whose field boxes are
 * built at load time from the field definitions of the current pound type. The constructor fixes
 * edit mode from the record key. Load then runs BuildFieldControls, which lays the boxes out on a
 * nine-row grid and fills their lists from presets, and LoadRecordValues, which copies the stored
 * row into them (or the current time in new mode). Typing in a free-text box recalculates formula
 * fields, copies linked preset columns into other boxes and, with deduction enabled, refreshes the
 * customer price. Submit checks required fields and writes every picker and box back as column
 * values. Each box is named "cmb_" plus its field name, and code that maps boxes to columns strips
 * that four-character prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

/// <summary>
/// 磅单确认窗体
/// </summary>
public sealed partial class WeighingRecordForm : Form
{
    /// <summary>
    /// 是否编辑
    /// </summary>
    bool isEdit;
    /// <summary>
    /// 编辑的业务号
    /// </summary>
    string recordKey;
    /// <summary>
    /// 最后创建的输入框的横坐标
    /// </summary>
    public int lastControlX;
    public string ExtraText;
    public double PendingWeight;
    List<string> timeColumns = new List<string>() { "ReportingTime", "ReportTime" };
    public string ExtraValue1 = string.Empty;
    public string ExtraValue2 = string.Empty;
    public string ExtraValue3 = string.Empty;
    public string ExtraValue4 = string.Empty;
    public string ExtraValue5 = string.Empty;
    /// <summary>
    /// 主窗口
    /// </summary>
    readonly WeighingMainForm mainForm = System.Windows.Forms.Application.OpenForms["frmMain"] as WeighingMainForm;
    /// <summary>
    /// 系统配置
    /// </summary>
    readonly SysOptions options = OptionsHelper.Options;
    /// <summary>
    /// 承运单位
    /// </summary>
    Weighing.BLL.PresetInfoBLL carrierPreset = new Weighing.BLL.PresetInfoBLL(PresetType.CarrFirmCD);
    Weighing.BLL.PresetInfoBLL shipperPreset = new Weighing.BLL.PresetInfoBLL(PresetType.ShipFirm);
    Weighing.BLL.PresetInfoBLL supplierPreset = new Weighing.BLL.PresetInfoBLL(PresetType.供应商);
    Weighing.BLL.PresetInfoBLL customerPreset = new Weighing.BLL.PresetInfoBLL(PresetType.CustName);
    /// <summary>
    /// 收货单位
    /// </summary>
    Weighing.BLL.PresetInfoBLL receiverPreset = new Weighing.BLL.PresetInfoBLL(PresetType.DWName);
    public bool IsLocked;
    /// <summary>
    /// Nothing shown here changes this from true. While it is true, choosing a pound type only
    /// updates poundType. When false, that choice clears and rebuilds the field boxes for the new
    /// type and reloads their values.
    /// </summary>
    bool lockPoundLayout = true;

    /// <summary>
    /// 磅重类型
    /// </summary>
    PoundTypes poundType;
    /// <summary>
    /// Read once in the constructor. Its Field1 values fill the SpecificationFiel34 box and are the
    /// pool that SearchCombo_TextUpdate filters while the user types.
    /// </summary>
    List<PresetInfoEntity> presetCachedList;
    /// <summary>
    /// Read once in the constructor. Its Field5 values become the item list of the cb_carrFirm box
    /// on the platform branch in BuildFieldControls.
    /// </summary>
    List<PresetInfoEntity> presetDistinctList;
    weight_informationEntity currentRecord;
    /// <summary>
    /// Passed as the third argument to FieldDefinitionBLL.GetList when the boxes are built. The
    /// list fetched for validation and for text-change lookups is fetched with null there instead.
    /// </summary>
    string[] excludedFields = new string[] { "poundType", "printCount", "memo8" };
    /// <summary>
    /// Written only through SetCustomValue, which keeps one entry per key.
    /// </summary>
    Dictionary<string, object> customValues = new Dictionary<string, object>();
    /// <summary>
    /// 计算扣减后总金额
    /// </summary>
    decimal deductAmount;
    /// <summary>
    /// Filled from the record's TKweightFz column in edit mode, and only when IsRechangeDeduct is
    /// on.
    /// </summary>
    string deductWeight = string.Empty;
    /// <summary>
    /// This default stays in place in new mode, or when IsRechangeDeduct is off. Otherwise
    /// LoadRecordValues replaces it with the record's cb_Cargoname.
    /// </summary>
    string deductCargoName = "化肥扣杂";
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="recId">磅单编号，为空时为新增</param>
    public WeighingRecordForm(string recId = "")
    {
        // Must run first, because every later step in the constructor and in Load works on the
        // panels and pickers this call creates.
        InitializeComponent();

        FormExt.EscapeToQuit(this);
        // Runs before Load, so the labels and boxes that BuildFieldControls adds later are not yet
        // on the form when the skin is applied. Their colors are set there explicitly.
        SkinManager.ApplySkin(this, true, new Control[0]);

        this.RecordKey = recId;

        // Both preset lists are fetched once per form instance, here, rather than each time a box
        // is built or searched.
        presetCachedList = PresetInfoCache2.GetInstance().GetCachedDistinctList();
        presetDistinctList = PresetInfoCache2.GetInstance().GetDistinctList();
        // Edit mode is decided only here. An empty or null key means a new record, and any other
        // value is the Id of the row to load and update.
        this.isEdit = !string.IsNullOrEmpty(RecordKey);
        this.Text = !this.isEdit ? MultiLanguage.Translate("磅单确认") : MultiLanguage.Translate("磅单修改") + "：" + RecordKey;
    }

    /// <summary>
    /// Setting this after construction does not recompute isEdit or the window title, because both
    /// were derived once in the constructor.
    /// </summary>
    public string RecordKey
    {
        get { return recordKey; }
        set { recordKey = value; }
    }

    /// <summary>
    /// Builds the dynamic part of the form. First it restyles the fixed time panel, then it creates
    /// one label and one combo box per field definition of the current poundType. Each new control
    /// is placed with GetGridLocation and filled with its item list. The method only adds controls,
    /// so a second call without first clearing panelFields would create duplicates;
    /// PoundTypeCombo_SelectedIndexChanged clears the panel before calling it.
    /// </summary>
    public void BuildFieldControls()
    {
        // Every control in the time panel gets a 12-point font. The labels also take the form's
        // foreground color and a transparent background, and their text becomes the translation of
        // their name with the first four characters dropped.
        foreach (Control control in this.panelTimes.Controls)
        {
            control.Font = new System.Drawing.Font("Micorsoft Sans Serif", 12F);
            if (control is Label)
            {
                control.ForeColor = ForeColor;
                control.BackColor = System.Drawing.Color.Transparent;
                control.Text = MultiLanguage.Translate(control.Name.Substring(4, control.Name.Length - 4));
            }
        }

        // Fetched for the current poundType, so the set of boxes depends on which pound type is
        // active when this runs.
        var fieldList = FieldDefinitionBLL.Instance.GetList(this.poundType, false, excludedFields);

        // Grid slot counter. It advances only for visible fields, so a hidden field's label and
        // box sit invisibly on the same slot as the next visible field.
        int x = 0;
        foreach (var field in fieldList)
        {
            Label lbl = new Label();
            lbl.Text = MultiLanguage.Translate(field.FieldName);
            lbl.AutoSize = true;
            lbl.ForeColor = this.ForeColor;
            lbl.BackColor = System.Drawing.Color.Transparent;
            lbl.Font = new System.Drawing.Font("Micorsoft Sans Serif", 12F);
            lbl.Visible = !field.IsHidden;
            lbl.Size = new System.Drawing.Size(80, 30);
            lbl.Name = "lbl_" + field.FieldName;
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Worked example: at slot 10 with nine rows per column, the slot is column 1 and row
            // 1. The label lands at (330, 70), and its box, built with an X offset of 90, lands at
            // (410, 70).
            lbl.Location = this.GetGridLocation(x, 9, 10, 30);
            this.panelFields.Controls.Add(lbl);

            var cmb = new ComboBox();
            cmb.Size = new System.Drawing.Size(220, 30);
            cmb.Tag = field.FieldName;
            cmb.ImeMode = ImeMode.NoControl;
            cmb.Name = "cmb_" + field.FieldName;
            cmb.Font = new System.Drawing.Font("Micorsoft Sans Serif", 12F);
            cmb.Visible = !field.IsHidden;
            cmb.Location = this.GetGridLocation(x, 9, 90, 30);
            // Narrows the box by twice its height and places a button exactly that wide at its
            // right edge. Together the pair keeps the box's original 220-pixel span, and the
            // button opens the goods split dialog.
            if (field.FieldName == "IsRepaymentTicket" && field.IsShowMore)
            {
                cmb.Size = new System.Drawing.Size(cmb.Width - cmb.Height * 2, cmb.Height);
                Button btn = new Button();
                btn.Name = "btnOpenFormPrice";
                btn.Text = "...";
                btn.Size = new System.Drawing.Size(cmb.Height * 2, cmb.Height);
                btn.Location = new Point(cmb.Right, cmb.Top);
                btn.Click += this.OpenGoodsSplit_Click;
                this.panelFields.Controls.Add(btn);
            }
            // Holds the X position of the most recently created box; after the loop it is the
            // position of the last field, hidden or not.
            this.lastControlX = cmb.Location.X;
            if (field.IsDisableInput) { cmb.Enabled = false; }
            // Drop-down-only boxes react to selection changes. Every other box reacts to text
            // changes, which drive formula recalculation and preset lookups in
            // FieldCombo_TextChanged, so selecting in a drop-down-only box triggers neither.
            if (field.IsDropdown)
            {
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.SelectedIndexChanged += this.PoundTypeCombo_SelectedIndexChanged;
            }
            else
            {
                cmb.TextChanged += this.FieldCombo_TextChanged;
            }

            this.panelFields.Controls.Add(cmb);

            var associatedField = string.Empty;
            associatedField = field.AssociatedField;
            // A field with an association gets its item list from presets. There are two special
            // cases for platforms whose name contains "jalbenor(&A)"; every other associated field
            // takes the first column of the rows returned for its association.
            if (!Extensions.IsEmpty(associatedField))
            {
                // This box lists the cached Field1 values, starts empty and filters as the user
                // types. Choosing an entry refills the SpecificationFiel35 box.
                if (this.options.CzUploadPlatform.Contains("jalbenor(&A)") && field.FieldName == "SpecificationFiel34")
                {
                    cmb.Items.Clear();
                    foreach (var preset in this.presetCachedList)
                    {
                        cmb.Items.Add(preset.Field1);
                    }
                    cmb.Text = string.Empty;
                    cmb.TextUpdate += this.SearchCombo_TextUpdate;
                    cmb.SelectedIndexChanged += this.SpecificationCombo_SelectedIndexChanged;
                }
                else
                {
                    if (this.options.CzUploadPlatform.Contains("jalbenor(&A)") && field.FieldName == "cb_carrFirm")
                    {
                        cmb.Items.Clear();
                        foreach (var preset in this.presetDistinctList)
                        {
                            cmb.Items.Add(preset.Field5);
                        }
                        cmb.Text = string.Empty;
                        cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    else
                    {
                        // Only the first column of each returned row is used. A null or empty
                        // result leaves the box with no preset items.
                        var presetData = Weighing.BLL.PresetInfoBLL.GetData(associatedField);
                        if (presetData != null && presetData.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow row in presetData.Rows)
                            {
                                cmb.Items.Add(row[0].ToString());
                            }
                            // Caps the visible list at ten entries. With IntegralHeight off, the
                            // drop-down height is not snapped to whole items.
                            cmb.MaxDropDownItems = 10;
                            cmb.IntegralHeight = false;
                        }
                    }
                }
            }

            // These fixed lists are appended to whatever items were added above, since Items is
            // not cleared here. On the platform branch, cb_carrFirm therefore lists the Field5
            // values followed by the five transport modes.
            if (field.FieldName == "poundType")
            {
                cmb.Items.Add(MultiLanguage.Translate("皮重"));
                cmb.Items.Add(MultiLanguage.Translate("毛重"));
                cmb.Items.Add(MultiLanguage.Translate("过路"));
                cmb.Items.Add(MultiLanguage.Translate("异常"));
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.SelectedIndexChanged += this.PoundTypeCombo_SelectedIndexChanged;

                // In new mode the pound-type box starts on the translated name of the current
                // poundType; in edit mode LoadRecordValues sets it from the stored row instead.
                if (!this.isEdit && this.lockPoundLayout)
                {
                    cmb.Text = MultiLanguage.Translate(poundType.ToString());
                }
            }
            else if (field.FieldName == "PrintCaricoFile0002")
            {
                cmb.Items.Add("0打印");
                cmb.Items.Add("1打印");
                cmb.Items.Add("2打印");
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else if (field.FieldName == "cb_carrFirm")
            {
                cmb.Items.Add("公路");
                cmb.Items.Add("铁路");
                cmb.Items.Add("水路");
                cmb.Items.Add("航空");
                cmb.Items.Add("管道");
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            // Hidden fields do not consume a grid slot; see the counter note above.
            if (!field.IsHidden)
            {
                x++;
            }

        }

    }

    /// <summary>
    /// Live filter for the SpecificationFiel34 box. A non-empty trimmed keyword replaces the items
    /// with the cached Field1 values that contain it. An empty keyword restores the full cached
    /// list.
    /// </summary>
    private void SearchCombo_TextUpdate(object sender, EventArgs e)
    {
        System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)sender;
        string keyword = combo.Text.Trim();
        if (!Extensions.IsEmpty(keyword))
        {
            // string.Contains here is an ordinal, case-sensitive match. For example, with cached
            // values "AB" and "CD", the keyword "A" leaves only "AB", while "a" matches nothing.
            var matches = this.presetCachedList.Where(preset => preset.Field1.Contains(keyword)).ToList();
            // When nothing matches, the previous item list is kept rather than emptied, so the
            // user still sees the last useful choices.
            if (matches.Count > 0)
            {
                combo.Items.Clear();
                foreach (var match in matches)
                {
                    combo.Items.Add(match.Field1);
                }
            }
        }
        else
        {
            combo.Items.Clear();
            foreach (var preset in this.presetCachedList)
            {
                combo.Items.Add(preset.Field1);
            }
        }
        // Puts the caret back after the typed text, so typing continues at the end of the box
        // after its items have been replaced.
        combo.SelectionStart = combo.Text.Length;
    }

    /// <summary>
    /// After a value is chosen in the SpecificationFiel34 box, rebinds the SpecificationFiel35 box
    /// to the cached presets filtered by that value. The target box shows Field2, yields ID as its
    /// value and becomes drop-down-only.
    /// </summary>
    private void SpecificationCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.panelFields.Controls.Find("cmb_SpecificationFiel35", false).Length != 0)
        {
            System.Windows.Forms.ComboBox source = (System.Windows.Forms.ComboBox)sender;
            System.Windows.Forms.ComboBox target = (System.Windows.Forms.ComboBox)this.panelFields.Controls["cmb_SpecificationFiel35"];

            if (target != null)
            {
                // The chosen item's text is the filter key. The presets returned become the target
                // box's DataSource, replacing any items it had.
                var presets = PresetInfoCache2.GetInstance().GetAllByFilter(source.SelectedItem.ToString());
                target.DataSource = presets;
                target.DisplayMember = "Field2";
                target.ValueMember = "ID";
                target.DropDownStyle = ComboBoxStyle.DropDownList;
                target.SelectedIndexChanged += this.SpecificationDetail_SelectedIndexChanged;
            }
        }
    }

    /// <summary>
    /// When a specification detail with a non-null ID is chosen, looks up that preset through the
    /// carrier preset store. Its Field9, Field4 and Field5 are copied into the carrListFiel37,
    /// provFiel12 and cityFiel13 boxes, each only if that box exists.
    /// </summary>
    void SpecificationDetail_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox cob = (ComboBox)sender;

        if (cob.SelectedValue != null)
        {
            // SelectedValue is the ID bound by SpecificationCombo_SelectedIndexChanged. If no
            // model is found, nothing is written.
            PresetInfoEntity entity = this.carrierPreset.GetModel("ID", cob.SelectedValue);

            if (entity != null)
            {
                if (this.panelFields.Controls.Find("cmb_carrListFiel37", false).Length != 0)
                {
                    ControlHelper.Instance.Write(this.panelFields.Controls["cmb_carrListFiel37"],
                       ControlHelper.FieldText, entity.Field9);
                }

                if (this.panelFields.Controls.Find("cmb_provFiel12", false).Length != 0)
                {
                    ControlHelper.Instance.Write(this.panelFields.Controls["cmb_provFiel12"],
                        ControlHelper.FieldText, entity.Field4);
                }

                if (this.panelFields.Controls.Find("cmb_cityFiel13", false).Length != 0)
                {
                    ControlHelper.Instance.Write(this.panelFields.Controls["cmb_cityFiel13"],
                        ControlHelper.FieldText, entity.Field5);
                }
            }
        }
    }

    /// <summary>
    /// Opens the goods split dialog for the current material. A material name is required, and the
    /// gross weight and any present specification, route and region boxes are packed into a
    /// CarPlanModel to pass along. Without a cmb_cb_Cargoname box the button does nothing.
    /// </summary>
    private void OpenGoodsSplit_Click(object sender, EventArgs e)
    {
        if (this.panelFields.Controls.Find("cmb_cb_Cargoname", false).Length != 0)
        {
            string cargoName = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_cb_Cargoname", false)[0], ControlHelper.FieldText);
            if (Extensions.IsEmpty(cargoName))
            {
                MessageBox.Show("请输入物料名称");
                return;
            }
            // Unparsable or empty gross-weight text becomes 0 through the default argument.
            double grossWeight = Utils.StrToDouble(ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_tb_Grossweight", false)[0], ControlHelper.FieldText), 0d);
            CarPlanModel carPlanModel = new CarPlanModel();
            carPlanModel.variety = cargoName;

            if (this.panelFields.Controls.Find("cmb_SpecificationFiel35", false).Length != 0)
            {
                carPlanModel.specification = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_SpecificationFiel35", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cmb_carrListFiel37", false).Length != 0)
            {
                carPlanModel.memo1 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_carrListFiel37", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cmb_provFiel12", false).Length != 0)
            {
                carPlanModel.memo2 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_provFiel12", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cmb_cityFiel13", false).Length != 0)
            {
                carPlanModel.memo3 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_cityFiel13", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cmb_countyFiel14", false).Length != 0)
            {
                carPlanModel.memo4 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_countyFiel14", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cb_custCode", false).Length != 0)
            {
                carPlanModel.memo5 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cb_custCode", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cb_payCode", false).Length != 0)
            {
                carPlanModel.memo6 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cb_payCode", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cb_clientCode", false).Length != 0)
            {
                carPlanModel.memo7 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cb_clientCode", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cb_projectCode", false).Length != 0)
            {
                carPlanModel.memo8 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cb_projectCode", false)[0], ControlHelper.FieldText);
            }
            if (this.panelFields.Controls.Find("cb_supplyCode", false).Length != 0)
            {
                carPlanModel.memo9 = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cb_supplyCode", false)[0], ControlHelper.FieldText);
            }
            // The split form is modal and is disposed in the finally block whether or not the
            // dialog throws.
            GoodsSplitForm goodsSplitForm = new GoodsSplitForm(cargoName, grossWeight, carPlanModel, string.Empty);

            try
            {
                goodsSplitForm.StartPosition = FormStartPosition.CenterScreen;
                goodsSplitForm.Location = new System.Drawing.Point(500, 500);
                // Split rows reported by the dialog are saved through OnGoodsSplitSaved while the
                // dialog is open. That does not wait for this form's Submit, and cancelling this
                // form does not undo it.
                goodsSplitForm.AddMessageHandler(this.OnGoodsSplitSaved);
                goodsSplitForm.ShowDialog();

            }
            finally
            {
                if (goodsSplitForm != null)
                {
                    goodsSplitForm.Dispose();
                }
            }
        }

    }

    /// <summary>
    /// Receives the split rows from the goods split dialog. The payload is cast with "as", so
    /// anything that is not a List&lt;GoodsModel&gt; reaches SaveSplitBill as null.
    /// </summary>
    private void OnGoodsSplitSaved(object sender, Weighing.Comm.MessageArgs e)
    {
        List<GoodsModel> btDataList = e.Object as List<GoodsModel>;
        weight_informationBLL.Instance.SaveSplitBill(btDataList);
    }

    /// <summary>
    /// Shared by every drop-down-only box, but it acts only for the pound-type box. It maps the
    /// shown translated text to poundType and, when layout is unlocked, rebuilds and refills the
    /// field boxes for the new type.
    /// </summary>
    void PoundTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox cmb = (ComboBox)sender;

        // The check strips "cmb_" and ignores case, so only the box built for the poundType field
        // passes.
        if (cmb.Name.Replace("cmb_", string.Empty).ToLower() == "poundtype")
        {
            // Text that matches none of the four translations leaves poundType unchanged. The
            // comparison relies on the items having been added with these same translated strings.
            if (cmb.Text == MultiLanguage.Translate("皮重"))
            {
                this.poundType = PoundTypes.皮重;
            }
            else if (cmb.Text == MultiLanguage.Translate("毛重"))
            {
                this.poundType = PoundTypes.Gross;
            }
            else if (cmb.Text == MultiLanguage.Translate("过路"))
            {
                this.poundType = PoundTypes.Through;
            }
            else if (cmb.Text == MultiLanguage.Translate("异常"))
            {
                this.poundType = PoundTypes.Abnormal;
            }

            // The panel is cleared before rebuilding because BuildFieldControls only adds
            // controls. Values are reloaded afterwards so the new boxes show the record again.
            if (!this.lockPoundLayout)
            {
                this.panelFields.Controls.Clear();
                this.BuildFieldControls();
                this.LoadRecordValues();
            }
        }
    }

    /// <summary>
    /// Fills the controls built by BuildFieldControls, so it must run after that method. In edit
    /// mode it copies the stored row into every picker and box whose name, minus its first four
    /// characters, equals a column name, and applies the privilege flags and per-column mappings.
    /// In new mode it sets every picker to the current time and the pound-type box to poundType.
    /// </summary>
    public void LoadRecordValues()
    {
        if (this.isEdit)
        {
            // The record key is passed as the @0 parameter, not spliced into the SQL text.
            string sql = "SELECT * FROM weight_information WHERE Id=@0";
            string value;
            var table = weight_informationBLL.Instance.GetDataTable(sql, this.RecordKey);

            // With no matching row the method returns early. The boxes keep their built defaults,
            // and the Cargoname step at the end is skipped too.
            if (table.Rows.Count <= 0)
            {
                return;
            }

            string columnName;

            foreach (Control control in this.panelTimes.Controls)
            {
                if (control is DateTimePicker)
                {
                    for (int x = 0; x < table.Columns.Count; x++)
                    {
                        columnName = table.Columns[x].ColumnName;
                        string columnValue = table.Rows[0][columnName].ToString();
                        if (
                            columnName == "ReportingTime" ||
                            columnName == "ReportTime" ||
                            columnName == "QRCodeTime" ||
                            columnName == "AuditTime" ||
                            columnName == "AuditingTime" ||
                            columnName == "SignTime"
                            )
                        {
                            // This check is on the column, not on the picker. Whenever the table
                            // has any of these six columns, every picker's Enabled flag follows
                            // the EditWeightTime privilege.
                            control.Enabled = UserPrivilegesHelper.CurrentUserPrivileges.EditWeightTime;
                        }

                        if (control.Name.Substring(4, control.Name.Length - 4) == columnName)
                        {
                            control.Text = columnValue;
                        }
                    }
                }
            }

            foreach (Control control in this.panelFields.Controls)
            {
                if (control is ComboBox)
                {
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        columnName = table.Columns[i].ColumnName;
                        value = table.Rows[0][columnName].ToString();
                        // Example: the box "cmb_tb_Grossweight" receives the value of column
                        // "tb_Grossweight".
                        if (control.Name.Substring(4, control.Name.Length - 4) == columnName)
                        {
                            control.Text = value;

                            // The stored value is in untranslated Chinese. With the layout locked
                            // it is mapped to the translated item text, and any value other than
                            // the first three becomes the translated "abnormal" entry.
                            if (columnName == "poundType")
                            {
                                if (this.lockPoundLayout)
                                {
                                    if (value == "皮重")
                                    {
                                        control.Text = MultiLanguage.Translate("皮重");
                                    }
                                    else if (value == "毛重")
                                    {
                                        control.Text = MultiLanguage.Translate("毛重");
                                    }
                                    else if (value == "过路")
                                    {
                                        control.Text = MultiLanguage.Translate("过路");
                                    }
                                    else
                                    {
                                        control.Text = MultiLanguage.Translate("异常");
                                    }
                                }
                                else
                                {
                                    (control as ComboBox).SelectedIndexChanged -= this.PoundTypeCombo_SelectedIndexChanged;
                                    (control as ComboBox).Text = MultiLanguage.Translate(poundType.ToString());
                                    (control as ComboBox).SelectedIndexChanged += this.PoundTypeCombo_SelectedIndexChanged;
                                }
                            }
                            else if (columnName == "cb_carrFirm")
                            {
                                // The five known transport modes are kept as stored; any other
                                // value, including an empty one, is shown as 铁路.
                                if (value == "公路")
                                {
                                    control.Text = "公路";
                                }
                                else if (value == "铁路")
                                {
                                    control.Text = "铁路";
                                }
                                else if (value == "水路")
                                {
                                    control.Text = "水路";
                                }
                                else if (value == "航空")
                                {
                                    control.Text = "航空";
                                }
                                else if (value == "管道")
                                {
                                    control.Text = "管道";
                                }
                                else
                                {
                                    control.Text = "铁路";
                                }
                            }
                            else if (columnName == "memo6")
                            {
                                // Read access for the memo6 and memo2 boxes is kept, but editing
                                // them follows the gross-weight and tare-weight privileges
                                // respectively.
                                control.Enabled = UserPrivilegesHelper.CurrentUserPrivileges.EditGrossWeight;
                            }
                            else if (columnName == "memo2")
                            {
                                control.Enabled = UserPrivilegesHelper.CurrentUserPrivileges.EditTareWeight;
                            }

                            // This test is broader than the "jalbenor(&A)" test in
                            // BuildFieldControls. For these two columns it makes the box editable
                            // only when the stored value contains 铁路, then writes the raw stored
                            // value back, overriding the cb_carrFirm mapping above.
                            if (this.options.CzUploadPlatform.Contains("jalbenor"))
                            {
                                if (columnName == "cb_carrFirm" ||
                                    columnName == "MemoDesc5678"
                                    )
                                {
                                    ComboBox cmb = control as ComboBox;

                                    if (value.IndexOf("铁路") > -1)
                                    {
                                        cmb.DropDownStyle = ComboBoxStyle.DropDown;
                                    }
                                    else
                                    {
                                        cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                                    }

                                    cmb.Text = value;
                                }
                            }
                        }
                    }
                }
            }
            // These three columns must exist in weight_information when deduction is enabled,
            // since reading a missing column from a DataRow throws. An unparsable TKmoney leaves
            // deductAmount at 0.
            if (this.options.IsRechangeDeduct)
            {
                decimal.TryParse(table.Rows[0]["TKmoney"].ToString(), out this.deductAmount);
                deductWeight = table.Rows[0]["TKweightFz"].ToString();
                deductCargoName = table.Rows[0]["cb_Cargoname"].ToString();
            }
        }
        else
        {
            // New records start every picker at the current minute. Seconds are zero, and the
            // picker still shows them through its custom format.
            foreach (Control control in this.panelTimes.Controls)
            {
                if (control is DateTimePicker)
                {
                    control.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                }
            }

            foreach (Control control in this.panelFields.Controls)
            {
                if (control is ComboBox)
                {
                    // The handler is detached while the text is set because selecting an item
                    // raises SelectedIndexChanged. With the layout unlocked, that handler would
                    // clear and rebuild panelFields while this loop is enumerating it, which
                    // throws; the edit branch above does the same.
                    if (control.Name.Substring(4, control.Name.Length - 4) == "poundType")
                    {
                        (control as ComboBox).SelectedIndexChanged -= this.PoundTypeCombo_SelectedIndexChanged;
                        (control as ComboBox).Text = MultiLanguage.Translate(poundType.ToString());
                        (control as ComboBox).SelectedIndexChanged += this.PoundTypeCombo_SelectedIndexChanged;
                    }
                }
            }
        }

        if (this.panelFields.Controls.Find("cb_Cargoname", false).Length != 0)
        {
            ((System.Windows.Forms.ComboBox)this.panelFields.Controls["cb_Cargoname"]).Enabled = false;
        }
    }

    /// <summary>
    /// 使用公式计算表单字段的方法
    /// </summary>

    public void RecalculateFormulaFields()
    {
        // Each "[name]" in a formula is a reference to the box cmb_name; the lazy match stops at
        // the first closing bracket. Every method here that reads box properties goes through
        // mainForm, so the form named "frmMain" must be open when this form is created.
        System.Text.RegularExpressions.Regex fieldPattern = new System.Text.RegularExpressions.Regex("\\[(.+?)\\]", RegexOptions.IgnoreCase);
        string formula;

        // Only definitions with both is_UsingFormula and is_dispaly set are computed, and only if
        // their own cmb_ box exists on the form.
        foreach (FieldDefinitionEntity field in FieldDefinitionBLL.Instance.GetAll(poundType))
        {
            if (field.is_UsingFormula && field.is_dispaly)
            {
                formula = field.Formula;
                foreach (System.Text.RegularExpressions.Match match in fieldPattern.Matches(formula))
                {
                    string placeholder = match.Groups[0].ToString();
                    foreach (Control control in this.panelFields.Controls)
                    {
                        // Example: the formula "[tb_Grossweight]-[tb_Tare]", with those boxes
                        // showing "30" and empty, becomes "30-0". Placeholders whose box does not
                        // exist are left in the formula text.
                        if (mainForm.GetControlProperty(control, ControlHelper.FieldName) == "cmb_" + match.Groups[1].ToString())
                        {
                            if (mainForm.GetControlProperty(control, ControlHelper.FieldText) != string.Empty)
                            {
                                formula = formula.Replace(placeholder, mainForm.GetControlProperty(control, ControlHelper.FieldText));
                            }
                            else
                            {
                                formula = formula.Replace(placeholder, "0");
                            }
                        }
                    }
                }
                string minValue = field.MinValue;
                string maxValue = field.MaxValue;
                if (this.panelFields.Controls.Find("cmb_" + field.FieldName, false).Length != 0)
                {
                    // The field's MinValue and MaxValue strings go to the evaluator along with the
                    // substituted formula.
                    var result = mainForm.EvaluateNumericExpression(formula, minValue, maxValue);
                    string resultText = result.ToString();
                    // An infinite or NaN result, for example from a division by an empty box that
                    // was read as 0, is shown as 0.
                    if (resultText.IndexOf("∞") > -1 || resultText == "NaN")
                    {
                        resultText = "0";
                    }

                    string digitsText = field.Digits;
                    if (!string.IsNullOrEmpty(digitsText))
                    {
                        int digits;
                        bool digitsParsed = int.TryParse(digitsText, out digits);
                        bool valueParsed = double.TryParse(resultText, out double resultValue);

                        if (digitsParsed && valueParsed)
                        {
                            try
                            {
                                // Math.Round uses banker's rounding by default, so 2.5 with 0
                                // digits gives 2 and 3.5 gives 4.
                                if (digits >= 0)
                                {
                                    resultValue = Math.Round(resultValue, digits); // 保留小数 
                                }
                                else
                                {
                                    // Negative Digits round to tens. Example: Digits -2 with
                                    // 1234.5 gives 1234.5 / 100 = 12.345, rounded to 12, times 100
                                    // = 1200.
                                    var factor = Math.Pow(10, Math.Abs(digits));
                                    resultValue = Math.Round(resultValue / factor, 0) * factor;
                                }

                                // 按分度值向上取整
                                if (field.DivisionValue > 0)
                                {
                                    // Rounds up to the next multiple of the division value.
                                    // Example: 1201 with division 5 gives Ceiling(240.2) = 241,
                                    // times 5 = 1205. This step only runs when Digits is set and
                                    // parses.
                                    resultValue = Math.Ceiling(resultValue / field.DivisionValue) * field.DivisionValue;
                                }
                                resultText = resultValue.ToString();
                            }
                            catch (System.Exception ex)
                            {
                                // Math.Round throws for more than 15 digits. The error is logged
                                // and the unrounded result text is written.
                                LogHelper.Error("自定义表单计算出错", ex);
                            }
                        }
                    }

                    // 表单自定义公式计算Net特殊处理
                    if (field.FieldName == "memo9")
                    {
                        // Whenever the cb_specifications and tb_Grossweight controls exist, a
                        // specification that does not parse, or parses to zero or less, forces
                        // this result to 0.
                        if (this.panelFields.Controls.Find("cb_specifications".ToString(), false).Count() > 0 &&
                            this.panelFields.Controls.Find("tb_Grossweight".ToString(), false).Count() > 0)
                        {
                            float tmpGrossweight;
                            float.TryParse(mainForm.GetControlProperty(this.panelFields.Controls.Find("cb_specifications", false)[0],
                                ControlHelper.FieldText), out tmpGrossweight);
                            if (tmpGrossweight <= 0)
                            {
                                resultText = "0";
                            }
                        }
                    }

                    mainForm.SetControlProperty(this.panelFields.Controls.Find("cmb_" + field.FieldName, false)[0], ControlHelper.FieldText, resultText);
                    // 计算配送支付费用
                    if (this.panelFields.Controls.Find("cb_freight".ToString(), false).Count() > 0 &&
                        this.options.PubWeighingEnable)
                    {
                        // Runs once for every formula field computed in this pass, recomputing the
                        // freight from the distribution box. A missing or unparsable distance is
                        // treated as 0.
                        string tmpDeliveryDistance = string.Empty;
                        if (this.panelFields.Controls.Find("tb_distribution".ToString(), false).Count() > 0)
                        {
                            tmpDeliveryDistance = mainForm.GetControlProperty(this.panelFields.Controls.Find("tb_distribution", false)[0], ControlHelper.FieldText);
                        }
                        double.TryParse(tmpDeliveryDistance, out double tmpDistance);
                        PubWeighingPrice pubWeighingPrice = new PubWeighingPrice();
                        var tmpAmount = pubWeighingPrice.CalAmount(tmpDistance);
                        ComboBox cmb = this.panelFields.Controls.Find("cb_freight".ToString(), false).First() as ComboBox;
                        mainForm.SetControlProperty(cmb, ControlHelper.FieldText, tmpAmount.ToString());
                    }
                }
            }
        }
    }

    /// <summary>
    /// 使用公式计算表单字段并按小数位取整的方法
    /// </summary>

    public void RoundFormulaFields()
    {
        // Same substitution and evaluation as RecalculateFormulaFields, with two differences.
        // Digits round only to decimals, with no negative-digit or division-value step, and
        // freight is not recalculated.
        foreach (FieldDefinitionEntity field in FieldDefinitionBLL.Instance.GetAll(poundType))
        {
            if (field.is_UsingFormula && field.is_dispaly)
            {
                string formula = field.Formula;

                // The number of '[' characters bounds how many placeholders are replaced, one per
                // pass.
                int leftCount = 0;
                // 统计左括号的个数
                for (int j = 0; j < formula.Length; j++)
                {
                    if (formula[j] == '[')
                    {
                        leftCount++;
                    }
                }

                // Each pass finds the first '[' and the first ']' in the current formula and
                // replaces that pair together with the name between them.
                for (int m = 0; m < leftCount; m++)
                {
                    int indexLeft = formula.IndexOf("[");
                    // This is the length of the name between the brackets. It is negative when the
                    // first ']' comes before the first '[' or is missing, and that pass is
                    // skipped.
                    int indexRight = formula.IndexOf("]") - indexLeft - 1;
                    if (indexRight >= 0)
                    {
                        string searchLable = formula.Substring(indexLeft + 1, indexRight);
                        foreach (Control control in this.panelFields.Controls)
                        {
                            if (mainForm.GetControlProperty(control, ControlHelper.FieldName) == "cmb_" + searchLable)
                            {
                                if (mainForm.GetControlProperty(control, ControlHelper.FieldText) != string.Empty)
                                {
                                    // Example: in "[a]*2" with box cmb_a showing "5", the first
                                    // '[' is at 0 and the name length is 1. Remove(0, 3) leaves
                                    // "*2", and the insert gives "5*2".
                                    formula = formula.Remove(indexLeft, indexRight + 2).Insert(indexLeft, mainForm.GetControlProperty(control, ControlHelper.FieldText));
                                }
                                else
                                {
                                    formula = formula.Remove(indexLeft, indexRight + 2).Insert(indexLeft, "0");
                                }
                            }
                        }
                    }
                }
                string minValue = field.MinValue;
                string maxValue = field.MaxValue;
                if (this.panelFields.Controls.Find("cmb_" + field.FieldName, false).Length != 0)
                {
                    var result = mainForm.EvaluateNumericExpression(formula, minValue, maxValue);
                    string resultText = result.ToString();
                    if (resultText.IndexOf("∞") > -1 || resultText == "NaN")
                    {
                        resultText = "0";
                    }

                    string digitsText = field.Digits;
                    if (!string.IsNullOrEmpty(digitsText))
                    {
                        int digits;
                        bool digitsParsed = int.TryParse(digitsText, out digits);
                        bool valueParsed = double.TryParse(resultText, out double resultValue);

                        if (digitsParsed && valueParsed)
                        {
                            try
                            {
                                // A negative Digits value makes Math.Round throw here; it is
                                // logged below and the unrounded text is kept.
                                resultText = (Math.Round(resultValue, digits)).ToString();
                            }
                            catch (System.Exception ex)
                            {
                                LogHelper.Error("自定义表单计算出错", ex);
                            }
                        }
                    }

                    // 表单自定义公式计算Net特殊处理
                    if (field.FieldName == "memo9")
                    {
                        if (this.panelFields.Controls.Find("cb_specifications".ToString(), false).Count() > 0 &&
                            this.panelFields.Controls.Find("tb_Grossweight".ToString(), false).Count() > 0)
                        {
                            float specValue;
                            float.TryParse(mainForm.GetControlProperty(this.panelFields.Controls.Find("cb_specifications", false)[0],
                                ControlHelper.FieldText), out specValue);
                            if (specValue <= 0)
                            {
                                resultText = "0";
                            }
                        }
                    }
                    mainForm.SetControlProperty(this.panelFields.Controls.Find("cmb_" + field.FieldName, false)[0], ControlHelper.FieldText, resultText);
                }
            }
        }
    }

    /// <summary>
    /// Maps a slot index to a grid position with w rows per column: column = index / w, row = index
    /// % w. Each column is 320 pixels wide (90 for the label plus 230 for the box), and each row is
    /// 40 pixels tall. X and Y offset the result.
    /// </summary>
    private Point GetGridLocation(int index, int w, int X, int Y)
    {
        int width = index / w + 1;
        int Height = index % w;
        // Together with the +1 above this always yields index / w, so the first column starts at
        // 0.
        width = width == 1 ? 0 : width - 1;
        return new Point(width * 90 + width * 230 + X, Height * 40 + Y);
    }

    /// <summary>
    /// Positions a new label by the same nine-row grid as GetGridLocation(index, 9, 10, 30). Only
    /// the location is set.
    /// </summary>
    public Label CreateLabel(int index)
    {

        Label p = new Label();
        int width = index / 9;
        int Height = index % 9;
        p.Location = new Point(width * 90 + width * 230 + 10, Height * 40 + 30);
        return p;
    }

    /// <summary>
    /// Positions a new box on the nine-row grid, but shifts it one column left at the top row of
    /// any column after the second. Example: index 18 is column 2, row 0, which becomes column 1 at
    /// (410, 30).
    /// </summary>
    public ComboBox CreateComboBox(int index)
    {
        ComboBox p = new ComboBox();
        int width = index / 9;
        int Height = index % 9;
        if (width > 1 && Height == 0)
        {
            width--;
        }
        p.Location = new Point(width * 90 + width * 230 + 90, Height * 40 + 30);
        return p;
    }

    /// <summary>
    /// Replaces rather than adds: an existing key is removed first, because Dictionary.Add throws
    /// on a duplicate key.
    /// </summary>
    public void SetCustomValue(string k, object v)
    {
        if (this.customValues.ContainsKey(k))
        {
            this.customValues.Remove(k);
        }
        this.customValues.Add(k, v);

    }

    /// <summary>
    /// Builds the field boxes for the pound type and fills them (from the record in edit mode).
    /// </summary>
    private void WeighingRecordForm_Load(object sender, EventArgs e)
    {
        // Values can only be written into boxes that already exist, so the boxes must be built
        // before LoadRecordValues runs.
        this.BuildFieldControls();
        this.LoadRecordValues();
    }

    /// <summary>
    /// Saves the form: after the required-field check, each time picker and field box gives the
    /// column its name names after the four-character prefix (as LoadRecordValues reads them). In
    /// edit mode the record (Id) is updated, otherwise a new one is written; the form then closes
    /// with OK.
    /// </summary>
    private void btnSubmit_Click(object sender, EventArgs e)
    {
        // On a failed check the form stays open with nothing saved.
        if (!this.ValidateRequiredFields())
        {
            return;
        }
        var values = new Dictionary<string, object>();
        foreach (Control control in this.panelTimes.Controls)
        {
            if (control is DateTimePicker)
            {
                // Pickers are stored as their displayed text in the "yyyy-MM-dd HH:mm:ss" format.
                // Because the indexer assigns, a duplicate name keeps the last control's text.
                values[control.Name.Substring(4)] = control.Text;
            }
        }
        foreach (Control control in this.panelFields.Controls)
        {
            if (control is ComboBox)
            {
                // Example: box "cmb_tb_Grossweight" becomes key "tb_Grossweight". The key is
                // everything after the first four characters.
                values[control.Name.Substring(4)] = control.Text;
            }
        }
        if (this.isEdit)
        {
            string id = this.RecordKey;
            // The key is copied to a local so the predicate compares against a fixed value.
            weight_informationBLL.Instance.Update(values, b => b.id == id);
        }
        else
        {
            weight_informationBLL.Instance.SaveDict(values);
        }
        // Setting DialogResult closes a form shown with ShowDialog, and Close also covers a form
        // shown without it. Callers can test for OK to know a save happened.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        // No DialogResult is set, so a caller using ShowDialog gets Cancel instead of OK.
        this.Close();
    }

    /// <summary>
    /// Looks up the unit price for a customer and material, returned through customPrice. It
    /// returns true with the price set, or true with 0 when the customer fails CheckAdvancePayment.
    /// It returns false after showing a message when no price exists or a lookup throws; in that
    /// case customPrice is left as it was.
    /// </summary>
    private bool TryGetCustomerPrice(string customName, string goodsName, ref decimal customPrice)
    {
        bool result = true;
        try
        {
            string goodsCode = string.Empty;
            string customCode = string.Empty;
            CustInfoModel customModel = this.receiverPreset.GetCustInfoByName(customName);
            if (customModel != null)
            {
                // An unknown customer or material leaves its code empty, and the price query still
                // runs with the empty code.
                customCode = customModel.CustCode;
                if (!customModel.CheckAdvancePayment())
                {
                    customPrice = 0;
                    return true;
                }
            }
            GoodsPriceModel goodsModel = GoodsPriceBLL.Instance.GetByName(goodsName);
            if (goodsModel != null)
            {
                goodsCode = goodsModel.GoodsCode;
            }

            // The query is by customer code and goods code; a missing price is reported to the
            // user below rather than treated as zero.
            decimal? price = CustGoodsInfoBLL.Instance.GetCustGoodsPrice(customCode, goodsCode);

            if (!price.HasValue)
            {
                MessageBox.Show(MultiLanguage.Translate("该客户没有可用的物料单价"));
                return false;
            }
            customPrice = price.Value;
        }
        catch (Exception ex)
        {
            MessageBox.Show(MultiLanguage.Translate("读取指定客户物料价格失败！"));
            LogHelper.Error("读取指定客户物料价格失败！" + ex.Message);
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Reacts to typing in any free-text field box. It recalculates formula fields, then fills
    /// linked boxes from the preset table named in the field's association. With deduction enabled,
    /// a change to receiver or material also refreshes the customer price into tb_TKmoney.
    /// </summary>
    private void FieldCombo_TextChanged(object sender, EventArgs e)
    {
        System.Windows.Forms.ComboBox cob = (System.Windows.Forms.ComboBox)sender;
        string itemName = cob.Name.Replace("cmb_", string.Empty);
        var list = FieldDefinitionBLL.Instance.GetList(poundType, false, null);
        string tempTableName = string.Empty;

        // Formulas are recomputed before the preset lookup, so values copied from presets below
        // are not reflected in formulas until the next text change.
        this.RecalculateFormulaFields();
        // 从预置关联表中取值写到表单中
        var model = list.FirstOrDefault(x => x.FieldName.Trim().ToLower() == itemName.Trim().ToLower());
        if (model != null && !Extensions.IsEmpty(model.AssociatedField))
        {
            // The association has the form "Table.Column". Without a dot, no lookup is made.
            string[] splits = Utils.SplitString(model.AssociatedField, ".");
            if (splits.Length > 1)
            {
                string preTableValue = splits[1]; // 预置表中的数据
                string presetName = splits[0]; // 预置表：数据来源关联的预置表

                if (!Extensions.IsEmpty(presetName) || !Extensions.IsEmpty(preTableValue))
                {
                    // Collects every field definition that shares exactly this association,
                    // ignoring case and outer spaces, including the field that changed. Each gets
                    // its own lookup.
                    var searchInfoList = list.Where(x => x.AssociatedField.Trim().ToLower() == (presetName + "." + preTableValue).Trim().ToLower()).ToList();
                    if (searchInfoList.Count != 0)
                    {
                        int count = searchInfoList.Count;
                        string[] linkedFieldArray = new string[count]; // 预置表中需要取值的列
                        string[] srcFieldArray = new string[count]; // 表单中要写入的字段
                        string[] destFieldArray = new string[count]; // 预置表名称
                        string[] associatedTableDefineFieldArray = new string[count]; // 预置表中用于查找的字段
                        int index = 0;
                        foreach (var item in searchInfoList)
                        {
                            string associatedField = item.AssociatedField;
                            // The linked column and table come from the shared association, so
                            // they are the same for every collected field. What can differ is the
                            // lookup column (PresetInfoFieldName) and the box that is written.
                            linkedFieldArray[index] = associatedField.Substring(associatedField.IndexOf(".") + 1);
                            srcFieldArray[index] = item.FieldName;
                            destFieldArray[index] = associatedField.Substring(0, associatedField.IndexOf("."));
                            associatedTableDefineFieldArray[index] = item.PresetInfoFieldName.Trim();

                            DataTable dataTable;
                            DataRow[] dataRows;
                            // Single quotes are doubled for the DataTable.Select filter, so typing
                            // O'Neil filters on 'O''Neil'.
                            string filterText = cob.Text.Replace("'", "''");
                            // 如果关联的预置表中有定义相应映射字段则仅取这一个字段查找数据
                            if (!string.IsNullOrEmpty(associatedTableDefineFieldArray[index]))
                            {
                                // When the field names a lookup column, that column of the
                                // association's table is matched against the typed text. Otherwise
                                // the association's own column is matched. Either way, the whole
                                // table is loaded and then filtered in memory.
                                tempTableName = "SELECT * FROM " + destFieldArray[index];
                                dataTable = weight_informationBLL.Instance.GetDataTable(tempTableName);
                                dataRows = dataTable.Select(associatedTableDefineFieldArray[index] + "='" + filterText + "'");
                            }
                            else
                            {
                                // 获取DataTable，从预置关联数据表中查找相应数据
                                tempTableName = "SELECT * FROM " + presetName;
                                dataTable = weight_informationBLL.Instance.GetDataTable(tempTableName);
                                dataRows = dataTable.Select(preTableValue + "='" + filterText + "'");
                            }

                            // An empty preset table is logged and ends the loop, so the remaining
                            // collected fields are not filled.
                            if (dataTable.Rows.Count < 1)
                            {
                                LogHelper.Error($"获取自定义表来源数据失败 {tempTableName}");
                                break;
                            }

                            // 没有值时返回
                            if (dataRows.Length < 1)
                            {
                                // No matching row also ends the loop without touching any box.
                                break;
                            }

                            foreach (Control control in this.panelFields.Controls)
                            {
                                if (control.Name == "cmb_" + srcFieldArray[index])
                                {
                                    // Only the first matching row is used. Its value in the
                                    // association's column is written into the box of the
                                    // collected field.
                                    control.Text = dataRows[0][linkedFieldArray[index]].ToString();
                                }
                            }
                        }
                    }
                }
            }
        }

        // 自定义客户货品单价
        decimal itemCustomPrice = 0;

        string dwName = string.Empty;
        string goodsName = string.Empty;

        // Runs only when the changed box's name, minus "cmb_", is cb_Receiver or cb_Cargoname,
        // ignoring case. The boxes cmb_cb_Receiver and cmb_cb_Cargoname must then both exist.
        if (this.options.IsRechangeDeduct)
        {
            if (string.Compare(itemName.Trim(), "cb_Receiver", true) == 0 ||
                string.Compare(itemName.Trim(), "cb_Cargoname", true) == 0)
            {
                dwName = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_cb_Receiver", false)[0], ControlHelper.FieldText);
                goodsName = ControlHelper.Instance.Read(this.panelFields.Controls.Find("cmb_cb_Cargoname", false)[0], ControlHelper.FieldText);
                // The price is looked up only when both receiver and material are filled and
                // PubWeighingEnable is off. Otherwise the price stays 0.
                if (!Extensions.IsEmpty(dwName) && !Extensions.IsEmpty(goodsName) && !this.options.PubWeighingEnable)
                {
                    this.TryGetCustomerPrice(dwName, goodsName, ref itemCustomPrice);
                }

                // The price is written even when the lookup was skipped or failed. In both cases
                // itemCustomPrice is still 0, so tb_TKmoney shows 0.
                if (this.panelFields.Controls.Find("tb_TKmoney", false).Length != 0)
                {
                    this.panelFields.Controls.Find("tb_TKmoney", false)[0].Text = itemCustomPrice.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when every field box whose definition is marked is_required has non-empty
    /// text. Visibility is not tested, so hidden required boxes are checked too. The first empty
    /// one stops the check with a message naming the translated field.
    /// </summary>
    private bool ValidateRequiredFields()
    {
        var fieldList = FieldDefinitionBLL.Instance.GetList(poundType, false, null);
        // A null definition list fails validation without any message to the user.
        if (fieldList == null)
        {
            return false;
        }
        foreach (Control item in this.panelFields.Controls)
        {
            if (item is ComboBox)
            {
                // Boxes with no matching definition are not checked.
                var field = fieldList.FirstOrDefault(x => x.FieldName == item.Name.Replace("cmb_", ""));
                if (field != null)
                {
                    if (field.is_required)
                    {
                        if (string.IsNullOrEmpty(mainForm.GetControlProperty(item, ControlHelper.FieldText)))
                        {
                            MessageBox.Show(string.Format("表单验证失败，[{0}]为必填项...", MultiLanguage.Translate(field.FieldName)));
                            return false;
                        }
                    }
                }
            }
        }
        return true;
    }

}
