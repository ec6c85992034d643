/*
 * A data-entry dialog for one row of a database table chosen by name. It builds a label and an
 * input for each column the table reports, fills them from the stored row when editing, and on OK
 * runs a table-specific check before building a single insert or update statement. The constructor
 * must run InitFieldNames, then CreateFieldControls, then LoadRecord, because later steps index
 * the fieldControls and fieldLabels dictionaries by column name. Drop-down items and change
 * handlers are attached only once the form is shown. Extra behaviour depends on the table name: a
 * card reader fills Field1 for car_plan, weight_plan gets customer, goods and price lookups, and
 * PresetInfo1 to PresetInfo4 can generate Field1 from the pinyin initials of Field2.
 */
using NPinyin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class WeighingEntryForm : Form
{
    private string tableName;
    private string recordId;
    /// <summary>
    /// True when recordId is blank. It chooses insert over update, whether the pinyin hook is
    /// attached, and whether PrepareWeightPlan stamps the creator fields.
    /// </summary>
    private readonly bool isNew;
    /// <summary>
    /// Entries are matched against tableName joined to the column name, not the bare column name.
    /// </summary>
    private IEnumerable<string> dateFieldNames;
    /// <summary>
    /// mndt_EffectiveTime and tbv_BasisWeightType are also in the date list, so those fields become
    /// disabled date pickers.
    /// </summary>
    private IEnumerable<string> readOnlyFieldNames;
    /// <summary>
    /// Created by StartCardReader and closed on form closing and before the card settings dialog
    /// opens.
    /// </summary>
    private RFIDReader cardReader;
    private IContainer components;
    private Panel panelBody;
    private Button btnOk;
    private Button btnCancel;
    private Panel panelBottom;
    private TableLayoutPanel tableFields;
    private Button btnReadCard;
    private Button btnCardSettings;
    private ToolTip toolTip;
    private CheckBox chkPinYin;
    private Label lblHint;
    private TableLayoutPanel tableCardButtons;

    /// <summary>
    /// Keyed by column name, ignoring case. The first column gets a Label that is never placed in
    /// the layout, and LoadRecord can still set its text.
    /// </summary>
    private readonly Dictionary<string, Control> fieldControls = new Dictionary<string, Control>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Filled only for columns from the second one on, so no label exists for the first column.
    /// </summary>
    private readonly Dictionary<string, Label> fieldLabels = new Dictionary<string, Label>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Null when no open form has that name or that form is of another type.
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms["frmCarMain"] as WeighingMainForm;
    private readonly SysOptions options = OptionsHelper.Options;

    private PresetInfoBLL presetBll = new PresetInfoBLL(PresetType.Customer);

    public WeighingEntryForm(string tableName, string recordId = "")
    {
        InitializeComponent();
        this.EscapeToQuit();
        // Replaces the font size set in InitializeComponent.
        Font = new Font(Font.Name, 11);
        Size = new Size(700,600);
        this.tableName = tableName;
        this.recordId = recordId;
        isNew = string.IsNullOrWhiteSpace(this.recordId);
        InitLanguage();
        InitFieldNames();
        CreateFieldControls();
        // Only the text is set here. Item lists come later in Form_Shown, so the loaded values are
        // already present when the lists are added.
        LoadRecord();

        SkinManager.ApplySkin(this, true, Array.Empty<Control>());

    }

    private void Form_Load(object sender, EventArgs e)
    {
        // The checkbox saves its option through Click, not CheckedChanged, so this assignment does
        // not write the option back.
        chkPinYin.Checked = options.PresetInfoPinYin;
    }

    private void Form_Shown(object sender, EventArgs e)
    {
        // Runs after LoadRecord, so handlers attached here do not fire for the values loaded
        // during construction.
        InitFieldItems();
    }

    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        cardReader?.Close();
    }

    private void BtnOk_Click(object sender, EventArgs e)
    {
        // Field1 is required whenever the table has that column. The message uses the label text
        // of that column.
        if (fieldControls.ContainsKey(nameof(PresetInfoEntity.Field1)) && string.IsNullOrWhiteSpace(fieldControls[nameof(PresetInfoEntity.Field1)].Text))
        {
            MessageBox.Show("您缺少必要的" + fieldLabels[nameof(PresetInfoEntity.Field1)].Text + "数据" + MultiLanguage.Translate("，请补充完整", "，请补充完整"));
            return;
        }

        bool valid;
        // The check runs before the values are collected, so the user and time stamps that
        // PrepareWeightPlan writes into controls become part of the statement.
        switch (tableName)
        {
            case "weight_plan":
                valid = PrepareWeightPlan();
                break;
            case "car_plan":
                valid = CheckPresetExists();
                break;
            case "weight_information":
                valid = CheckWeightInformation();
                break;
            default:
                valid = CheckBillExists();
                break;
        }
        if (!valid)
        {
            return;
        }
        string sql = string.Empty;
        int affected = 0;
        // Only non-blank controls are used, so a blank field is left out of an insert and left
        // unchanged by an update. Each value is quoted with its single quotes doubled, so O'Neil
        // becomes 'O''Neil'. Disabled controls and date pickers count as well, through their
        // displayed text.
        Dictionary<string, string> values = fieldControls.Where(x => !string.IsNullOrWhiteSpace(x.Value.Text)).ToDictionary(x => x.Key, x => "'" + Escape(x.Value.Text) + "'", StringComparer.OrdinalIgnoreCase);
        if (isNew)
        {
            IEnumerable<string> columns = from pair
                                          in values
                                          select pair.Key;
            IEnumerable<string> columnValues = from pair
                                               in values
                                               select pair.Value;
            // Both projections walk the same dictionary, so columns and values stay aligned, for
            // example insert into car_plan (Field1,Field2) values ('A','B').
            sql = "insert into " + tableName + " (" + string.Join(",", columns) + ") values (" + string.Join(",", columnValues) + ")";
            affected = weight_informationBLL.Instance.Execute(sql);
        }
        else
        {
            string[] assignments = (from pair
                                    in values
                                    select pair.Key + "=" + pair.Value).ToArray();
            sql = "update " + tableName + " set " + string.Join(",", assignments) + " where ID='" + Escape(recordId) + "'";
            affected = weight_informationBLL.Instance.Execute(sql);
        }
        // Any positive row count counts as success. On failure the form stays open and the
        // statement is logged.
        if (affected > 0)
        {
            // Only the exact name PresetInfo clears the cache; PresetInfo1 to PresetInfo4 do not.
            if (tableName == "PresetInfo")
            {
                PresetInfoCache.Instance().ClearEntity();
            }
            // The first field definition whose AssociatedField contains the table name plus "ID"
            // is flagged for refresh.
            FieldDefinitionModel definition = (from f in FieldDefinitionCache.GetFieldDefinitions()
                                               where f.AssociatedField != null && f.AssociatedField.Contains(tableName + "ID")
                                               select f).FirstOrDefault();
            if (definition != null)
            {
                definition.IsRefresh = true;
            }
            MessageBox.Show(Weighing.MultiLanguage.Translate(isNew ? "新增" : "编辑", "{0}成功"));
            Close();
        }
        else
        {
            MessageBox.Show(Weighing.MultiLanguage.Translate(isNew ? "新增" : "编辑", "{0}失败"));
            Weighing.LogHelper.Error("数据库发送执行异常：" + sql);
        }
    }

    private void BtnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void BtnCardSettings_Click(object sender, EventArgs e)
    {
        // The current reader is closed before the modal settings dialog opens. A new one is then
        // built from the configuration as it stands after the dialog closes.
        RfidConfigForm configForm = new RfidConfigForm();
        cardReader?.Close();
        configForm.ShowDialog();

        StartCardReader();
    }

    private void BtnReadCard_Click(object sender, EventArgs e)
    {
        // Starts the reader on first use. The card id arrives later through the CardIDReceived
        // event, not from ReadSingleCard.
        if (cardReader == null)
        {
            StartCardReader();
        }
        cardReader?.ReadSingleCard();
    }

    private void InitFieldItems()
    {
        switch (tableName)
        {
            // Each lookup by column name throws if the table lacks that column.
            case "PresetInfo1":
                AddItems(fieldControls["sPriceType"], new string[] { MultiLanguage.Translate("是", "是"), MultiLanguage.Translate("否", "否") });
                AddItems(fieldControls["mnPreWeightDatetime"], new string[] { "1", "2", "3", "4", "5", "6", "7", "8" });
                break;
            case "Tas_Enter_factory":
                if (!options.CzUploadPlatform.Contains("山东内陆省"))
                {
                    AddItems(fieldControls["mnPreWeight"], new string[] { "是", "否" });
                }
                break;
            case "PresetInfo4":
                AddItems(fieldControls[nameof(PresetInfoEntity.Field1)], new string[] { "01", "02", "03", "04", "05" });
                AddItems(fieldControls[nameof(PresetInfoEntity.Field2)], new string[] { "一", "二", "三", "四", "五" });
                // The code and name lists both have five entries in matching order, so choosing a
                // code selects the name at the same index.
                ComboBox codeCombo = fieldControls[nameof(PresetInfoEntity.Field1)] as ComboBox;
                if (codeCombo != null)
                {
                    codeCombo.SelectedIndexChanged += CodeCombo_SelectedIndexChanged;
                }
                break;
            case "car_plan":
                InitCarPlanItems();
                StartCardReader();
                break;
            case "weight_information":
                InitWeightInformationItems();
                break;
            case "weight_plan":
                InitWeightPlanItems();
                break;
        }
        // Yields PresetInfo1 through PresetInfo4.
        IEnumerable<string> presetTables = Enumerable.Range(1, 4).Select(i => "PresetInfo" + i);
        // Pinyin code generation applies only to new rows in those tables. Otherwise the checkbox
        // is taken out of the header row.
        if (isNew && presetTables.Contains(tableName))
        {
            ComboBox nameCombo = fieldControls[nameof(PresetInfoEntity.Field2)] as ComboBox;
            if (nameCombo != null)
            {
                nameCombo.TextUpdate += NameCombo_TextUpdate;
            }
        }
        else
        {
            tableFields.Controls.Remove(chkPinYin);
        }
    }

    private void InitWeightInformationItems()
    {
        if (!options.PubWeighingEnable)
        {
            return;
        }
        // The loaded text is kept and reassigned after the switch to DropDownList, so a stored
        // value that matches one of the two items stays selected.
        string text = fieldControls[nameof(PresetInfoEntity.Field1)].Text;
        AddItems(fieldControls[nameof(PresetInfoEntity.Field1)], new string[] { "入库", "出库" });
        lblHint.Text = "请选择过磅类型";
        ComboBox combo = fieldControls[nameof(PresetInfoEntity.Field1)] as ComboBox;
        combo.DropDownStyle = ComboBoxStyle.DropDownList;
        combo.Text = text;
    }

    /// <summary>
    /// The customer and goods combos hold entity objects shown through Field2, so their Text, and
    /// the value saved, is that Field2. Fields filled from a selection are disabled so they change
    /// only through the handlers below.
    /// </summary>
    private void InitWeightPlanItems()
    {
        List<PresetInfoEntity> customers = presetBll.GetList();
        ComboBox customerCombo = fieldControls[nameof(PresetInfoEntity.Field2)] as ComboBox;
        customerCombo.DisplayMember = nameof(PresetInfoEntity.Field2);
        customerCombo.Items.AddRange(customers.ToArray());
        customerCombo.SelectedIndexChanged += CustomerCombo_SelectedIndexChanged;
        fieldControls[nameof(PresetInfoEntity.Field1)].Enabled = false;
        List<PresetInfoEntity> goods = new PresetInfoBLL(PresetType.GoodsInfo).GetList();
        ComboBox goodsCombo = fieldControls["sGoodsName"] as ComboBox;
        goodsCombo.DisplayMember = nameof(PresetInfoEntity.Field2);
        goodsCombo.Items.AddRange(goods.ToArray());
        goodsCombo.SelectedIndexChanged += GoodsCombo_SelectedIndexChanged;
        fieldControls["mnPreWeight"].Enabled = false;
        AddItems(fieldControls["sPriceType"], new string[] { "原价", "按比例", "手动" });
        ComboBox priceTypeCombo = fieldControls["sPriceType"] as ComboBox;
        priceTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        priceTypeCombo.SelectedIndexChanged += PriceType_Changed;
        // Changes to the price type, the percentage and the supply price all rerun the sell-price
        // calculation.
        fieldControls["mnPricePercent"].TextChanged += PriceType_Changed;
        fieldControls["mnPrice_Sell"].Enabled = false;
        fieldControls["mnPrice_Supply"].Enabled = false;
        fieldControls["mnPrice_Supply"].TextChanged += PriceType_Changed;
        fieldControls["sSupplyCode"].Enabled = false;
    }

    private void GoodsCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox combo = sender as ComboBox;
        if (combo != null)
        {
            PresetInfoEntity goods = combo.SelectedItem as PresetInfoEntity;
            fieldControls["mnPreWeight"].Text = goods?.Field1;
            // Clearing the selection blanks both the preset weight and the supply price.
            fieldControls["mnPrice_Supply"].Text = goods != null ? goods.Field4.ToDouble().ToString() : null;
        }
    }

    private void CustomerCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox combo = sender as ComboBox;
        if (combo != null)
        {
            PresetInfoEntity customer = combo.SelectedItem as PresetInfoEntity;
            fieldControls[nameof(PresetInfoEntity.Field1)].Text = customer?.Field1;
        }
    }

    private void InitCarPlanItems()
    {
        AddItems(fieldControls["mnPreWeight"], new string[] { "进厂", "出厂" });
        // Each list holds distinct values read from another preset table.
        AddItems(fieldControls["sGoodsName"], presetBll.GetFieldDistinct("PresetInfo3", nameof(PresetInfoEntity.Field2)));
        AddItems(fieldControls["sPriceType"], presetBll.GetFieldDistinct("PresetInfo1", nameof(PresetInfoEntity.Field2)));
        AddItems(fieldControls["mnPricePercent"], presetBll.GetFieldDistinct("Tas_Enter_factory", nameof(PresetInfoEntity.Field2)));
        AddItems(fieldControls["mnPrice_Sell"], presetBll.GetFieldDistinct("PresetInfo5", nameof(PresetInfoEntity.Field2)));
        AddItems(fieldControls["sSupplyCode"], presetBll.GetFieldDistinct("PresetInfo4", nameof(PresetInfoEntity.Field1)));
        AddItems(fieldControls["dtkserName"], new string[] { "是", "否" });
        // This column holds a single date item: the loaded text parsed as a date, or today when
        // parsing fails. It is formatted yyyy-MM-dd and selected, so the list cannot hold any
        // other value.
        ComboBox dateCombo = fieldControls["mnPrice_Supply"] as ComboBox;
        if (dateCombo != null)
        {
            DateTime date;
            dateCombo.Items.Add((DateTime.TryParse(dateCombo.Text, out date) ? date : DateTime.Now).ToString("yyyy-MM-dd"));
            dateCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            dateCombo.SelectedIndex = 0;
        }
    }

    private void ChkPinYin_Click(object sender, EventArgs e)
    {
        options.PresetInfoPinYin = chkPinYin.Checked;
        // The option is saved at once, and only the one named setting is written.
        OptionsHelper.SaveOption(new string[] { nameof(SysOptions.PresetInfoPinYin) });
    }

    private void NameCombo_TextUpdate(object sender, EventArgs e)
    {
        if (!chkPinYin.Checked)
        {
            return;
        }
        // Runs on every typed change while the checkbox is ticked, and each loop pass queries the
        // table.
        string code = Pinyin.GetInitials(fieldControls[nameof(PresetInfoEntity.Field2)].Text);
        if (!code.IsEmpty())
        {
            string candidate = code;
            int index = 1;
            // Numbers are appended until a code is unused. If ZS and ZS1 exist, Field1 becomes
            // ZS2. If the name gives no initials, Field1 is cleared.
            while (CodeExists(candidate))
            {
                candidate = string.Format("{0}{1}", code, index++);
            }
            code = candidate;
        }
        fieldControls[nameof(PresetInfoEntity.Field1)].Text = code;
    }

    private void CodeCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox combo = sender as ComboBox;
        (fieldControls[nameof(PresetInfoEntity.Field2)] as ComboBox).SelectedIndex = combo.SelectedIndex;
    }

    private void CardReader_CardIDRead(object sender, string cardId)
    {
        Control codeControl = fieldControls[nameof(PresetInfoEntity.Field1)];
        // BeginInvoke queues the assignment on the control's UI thread, so the reader event can be
        // raised off that thread.
        codeControl.BeginInvoke(new Action(() => codeControl.Text = cardId));
    }

    /// <summary>
    /// 原价 copies the supply price. 按比例 sets sell to supply times percent over 100, so supply 80 at
    /// 25 gives 20. 手动 only enables manual entry of the sell price. A negative percent leaves the
    /// sell price unchanged, and a percent that does not parse clears it.
    /// </summary>
    private void PriceType_Changed(object sender, EventArgs e)
    {
        string priceType = fieldControls["sPriceType"].Text;
        fieldControls["mnPrice_Sell"].Enabled = priceType == "手动";
        fieldControls["mnPricePercent"].Enabled = priceType == "按比例";
        if (priceType != "按比例")
        {
            // Clearing the percent raises its TextChanged, which reruns this method with an empty
            // percent.
            fieldControls["mnPricePercent"].Text = string.Empty;
        }
        if (priceType == "原价")
        {
            fieldControls["mnPrice_Sell"].Text = fieldControls["mnPrice_Supply"].Text;
            return;
        }
        if (priceType != "按比例")
        {
            return;
        }
        double percent;
        if (double.TryParse(fieldControls["mnPricePercent"].Text, out percent))
        {
            double price;
            if (percent >= 0d && double.TryParse(fieldControls["mnPrice_Supply"].Text, out price))
            {
                fieldControls["mnPrice_Sell"].Text = (price * percent / 100d).ToString();
            }
        }
        else
        {
            fieldControls["mnPrice_Sell"].Text = string.Empty;
        }
    }

    private void InitFieldNames()
    {
        dateFieldNames = new string[]
        {
            "tbv_DeadWeightType",
            "mndt_DeadWeightDate",
            "mndt_EffectiveTime",
            "tbv_BasisWeightType",
            "mndt_BasisWeightDate"
        };
        readOnlyFieldNames = new string[]
        {
            "tbv_DeadWeight",
            "mndt_EffectiveTime",
            "tbv_BasisWeight",
            "tbv_BasisWeightType",
            "tbv_BasisWeightDate"
        };
    }

    private void CreateFieldControls()
    {
        string[] fields = car_planBLL.Instance.GetFields(tableName);
        int index;
        Control control;
        // A table with fewer than two columns gets zero here. Otherwise the count is half the
        // column count plus one, and one more row is added for the header. Seven columns give
        // 3+1+1 = 5 rows, and columns 1 to 6 fill rows 1 to 3.
        int rowCount = (fields.Length / 2 == 0) ? (fields.Length / 2) : (fields.Length / 2 + 1);
        rowCount++;
        if (tableName != "car_plan")
        {
            // The card buttons are disposed for every table other than car_plan, so their click
            // handlers can run only for car_plan.
            btnReadCard.Dispose();
            btnCardSettings.Dispose();
        }
        tableFields.RowCount = rowCount;
        tableFields.Height = rowCount * 45;
        tableFields.RowStyles.Clear();
        for (int i = 0; i < rowCount; i++)
        {
            tableFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10f));
        }
        // The first column, typically the key, gets an invisible label instead of an editor.
        fieldControls[fields[0]] = new System.Windows.Forms.Label
        {
            Name = "tbv_" + fields[0]
        };
        for (index = 1; index < fields.Length; index++)
        {
            string fieldName = fields[index];
            // Columns go two per row from row 1, since row 0 holds the card buttons and the
            // checkbox. Index 3 lands at row 2, editor column 1, label column 0.
            int row = ((index - 1) / 2) + 1;
            int column = (index - 1) % 2 == 0 ? 1 : 3;
            string key = tableName + fields[index];
            System.Windows.Forms.Label label = new System.Windows.Forms.Label
            {
                Name = "lbl_" + fieldName,
                Text = Weighing.MultiLanguage.Translate(key, fields[index]),
                BackColor = System.Drawing.Color.Transparent,
                ForeColor = System.Drawing.Color.White,
                Anchor = System.Windows.Forms.AnchorStyles.Right,
                TextAlign = System.Drawing.ContentAlignment.MiddleRight
            };
            fieldLabels[fieldName] = label;
            tableFields.Controls.Add(label, column - 1, row);
            // Dated columns become date pickers unless the upload platform setting contains the
            // given text. mndt_ keys show date and time with a spinner, and the others show the
            // date only.
            if (dateFieldNames.Contains(key) && !options.CzUploadPlatform.Contains("山东内陆省"))
            {
                control = new System.Windows.Forms.DateTimePicker
                {
                    Name = "tbv_" + fieldName,
                    Format = System.Windows.Forms.DateTimePickerFormat.Custom
                };
                if (key.StartsWith("mndt_"))
                {
                    ((DateTimePicker)control).CustomFormat = "yyyy-MM-dd HH:mm:ss";
                    ((DateTimePicker)control).ShowUpDown = true;
                }
                else
                {
                    ((DateTimePicker)control).CustomFormat = "yyyy-MM-dd";
                }
            }
            else
            {
                control = new System.Windows.Forms.ComboBox
                {
                    Name = "tbv_" + fieldName,
                    AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend,
                    AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems
                };
            }
            if (readOnlyFieldNames.Contains(key))
            {
                control.Enabled = false;
            }
            control.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            fieldControls[fieldName] = control;
            tableFields.Controls.Add(control, column, row);
            // For car_plan the Field1 control gets the plate-number duplicate check.
            if (tableName == "car_plan")
            {
                fieldControls[nameof(PresetInfoEntity.Field1)].TextChanged += new System.EventHandler(PlateNumber_TextChanged);
            }
        }
    }

    private void LoadRecord()
    {
        if (!isNew)
        {
            string[] fields = car_planBLL.Instance.GetFields(tableName);
            // For this table the price columns of WeightInformation are appended and selected by
            // name. Every other table uses select *.
            if (tableName == "Tas_Enter_factory")
            {
                string[] priceFields = GoodsPriceBLL.Instance.GetFields("WeightInformation").Where(f => !string.IsNullOrWhiteSpace(f)).ToArray();
                fields = fields.Concat(priceFields).ToArray();
                //查询Tas_Enter_factory表指定id的价格
                string sql = "select " + string.Join(",", fields) + " from Tas_Enter_factory WHERE id='" + Escape(recordId) + "'";
                DataTable table = weight_informationBLL.Instance.GetDataTable(sql);
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        string field = fields[i];
                        // Only the first returned row is used. Columns absent from the result or
                        // holding DBNull leave their control untouched.
                        if (table.Columns.Contains(field) && !table.Rows[0].IsNull(field))
                        {
                            fieldControls[field].Text = table.Rows[0][field]?.ToString();
                        }
                    }
                }
            }
            else
            {
                string sql = "select * from " + tableName + " WHERE id='" + Escape(recordId) + "'";
                DataTable table = weight_informationBLL.Instance.GetDataTable(sql);
                if (table.Rows.Count > 0)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        string field = fields[i];
                        if (table.Columns.Contains(field) && !table.Rows[0].IsNull(field))
                        {
                            fieldControls[field].Text = table.Rows[0][field]?.ToString();
                        }
                    }
                }
            }
        }
    }

    private void PlateNumber_TextChanged(object sender, System.EventArgs e)
    {
        ComboBox combo = sender as ComboBox;
        string plate = combo.Text.Trim();
        if (string.IsNullOrWhiteSpace(plate))
        {
            return;
        }
        // Looks up a number-plate preset whose Field1 equals the trimmed text.
        PresetInfoEntity preset = new PresetInfoBLL(PresetType.NumberPlate).GetModel(nameof(PresetInfoEntity.Field1), plate);
        if (preset == null)
        {
            return;
        }
        string owner = preset.Field2;
        string presetId = preset.ID.ToString();
        // A match whose ID equals the record being edited is accepted. Any other match is reported
        // and the box is cleared.
        if (!isNew && recordId == presetId)
        {
            return;
        }
        System.Windows.Forms.MessageBox.Show("已存在车牌号：" + plate + "," + owner +"的对应信息");
        combo.Focus();
        combo.SelectAll();
        combo.Text = string.Empty;
    }

    private bool CodeExists(string code)
    {
        if (code.IsEmpty())
        {
            // An empty code counts as already taken. NameCombo_TextUpdate calls this only with
            // non-empty candidates.
            return true;
        }
        string sql = "select * from " + tableName + " where Field1='" + Escape(code) + "'";
        DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sql);
        return dataTable.Rows.Count > 0;
    }

    private void AddItems(Control control, IEnumerable<string> items)
    {
        // Does nothing for date pickers, null lists or empty lists.
        if (control is ComboBox && control != null && items != null && items.Any())
        {
            ((ComboBox)control).Items.AddRange(items.ToArray());
        }
    }

    private void StartCardReader()
    {
        cardReader?.Close();
        // Each call closes the previous reader and creates a new one from the configured settings
        // with a fresh subscription.
        cardReader = RFIDReaderHelper.LoadCardWriter();
        cardReader.CardIDReceived += (sender, e) => CardReader_CardIDRead(sender, e.CardID);
        cardReader.Run();
    }

    private static string Escape(string value)
    {
        // Doubles single quotes, so O'Brien becomes O''Brien. Null stays null.
        return value?.Replace("'", "''");
    }

    private bool CheckBillExists()
    {
        bool result = true;
        string sql = "Select * from " + tableName + " where Field1='" + Escape(fieldControls[nameof(PresetInfoEntity.Field1)].Text) + "'";
        // For Tas_Enter_factory under the matching platform setting, a duplicate must also match
        // mnPreWeight and mnPreWeightDatetime.
        if (options.CzUploadPlatform.Contains("山东内陆省") && tableName == "Tas_Enter_factory")
        {
            sql = "Select * from " + tableName + " where Field1='" + Escape(fieldControls[nameof(PresetInfoEntity.Field1)].Text) + "' and mnPreWeight='"+
                Escape(fieldControls["mnPreWeight"].Text) + "' and mnPreWeightDatetime='" + Escape(fieldControls["mnPreWeightDatetime"].Text) + "'";
        }
        // When editing, the row itself is excluded, so saving it without changes passes.
        if (!isNew)
        {
            sql = sql + " and id<>'" + Escape(recordId) + "'";
        }
        // Any scalar result above zero is treated as an existing row, and saving is refused.
        if (new PresetInfoBLL().ExecuteScalar(sql) > 0L)
        {
            System.Windows.Forms.MessageBox.Show(fieldLabels[nameof(PresetInfoEntity.Field1)].Text + "" + fieldControls[nameof(PresetInfoEntity.Field1)].Text + "的数据" + Weighing.MultiLanguage.Translate("已存在", "已存在"));
            result = false;
        }
        return result;
    }

    private bool CheckPresetExists()
    {
        bool result = true;
        // A row that matches either Field1 or Field2 blocks the save. The message names both
        // fields and the ID of the first match.
        string sql = "select ID from " + tableName + " where (Field1='" + Escape(fieldControls[nameof(PresetInfoEntity.Field1)].Text) + "' or Field2='" + Escape(fieldControls[nameof(PresetInfoEntity.Field2)].Text) + "')";
        if (!isNew)
        {
            sql = sql + " and id<>'" + Escape(recordId) + "'";
        }
        DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sql);
        if (dataTable.Rows.Count > 0)
        {
            string existingId = dataTable.Rows[0][0].ToString();
            string fieldsText = string.Join(" " + MultiLanguage.Translate("或", "或") + " ", Enumerable.Range(1, 2).Select(i => fieldLabels[string.Format("Field{0}", i)].Text + "" + fieldControls[string.Format("Field{0}", i)].Text));
            System.Windows.Forms.MessageBox.Show(fieldsText + " " + MultiLanguage.Translate("已存在", "已存在") + "(ID:" + existingId + ")");
            result = false;
        }
        return result;
    }

    private bool CheckWeightInformation()
    {
        bool result = true;
        if (options.PubWeighingEnable)
        {
            // With public weighing on, Field1 to Field4 must be non-blank, and only the first
            // blank one is reported. With it off, the Field1 duplicate check runs instead.
            for (int i = 1; i < 5; i++)
            {
                if (string.IsNullOrWhiteSpace(fieldControls[string.Format("Field{0}", i)].Text))
                {
                    MessageBox.Show(fieldLabels[string.Format("Field{0}", i)].Text + "不能为空");
                    result = false;
                    break;
                }
            }
        }
        else
        {
            result = CheckBillExists();
        }
        return result;
    }

    private bool PrepareWeightPlan()
    {
        bool result = true;
        // The creator name and time are written only for new rows, while the editor name and time
        // are refreshed on every save. This method never blocks the save.
        if (isNew)
        {
            fieldControls["dtkserName"].Text = UserLoginManager.UserName;
            fieldControls["dttkDate"].Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }
        fieldControls["dtskserName"].Text = UserLoginManager.UserName;
        fieldControls["dtskDate"].Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        if (fieldControls.ContainsKey("mnPrice"))
        {
            var priceControl = fieldControls["mnPrice"];
            // Rewrites the price through ToDecimal before it is saved.
            priceControl.Text = priceControl.Text.ToDecimal().ToString();
        }
        return result;
    }

    private void InitLanguage()
    {
        // The title is the translated table name, then the translated new or edit word, then the
        // record id.
        Text = "" + Weighing.MultiLanguage.Translate(tableName, string.Empty) + "" + Weighing.MultiLanguage.Translate(string.IsNullOrEmpty(recordId) ? "新增" : "编辑", string.Empty) + "" + recordId;
        btnOk.Text = MultiLanguage.Translate("确定", string.Empty);
        btnCancel.Text = MultiLanguage.Translate("取消", string.Empty);
        toolTip.SetToolTip(btnReadCard, MultiLanguage.Translate("读卡", "读卡"));
        toolTip.SetToolTip(btnCardSettings, MultiLanguage.Translate("写卡", "写卡"));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Row 0 of tableFields holds the card buttons in column 1 and the pinyin checkbox in column 3.
    /// CreateFieldControls later replaces the row count and row styles.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(WeighingEntryForm));
        panelBody = new Panel();
        tableFields = new TableLayoutPanel();
        tableCardButtons = new TableLayoutPanel();
        btnCardSettings = new Button();
        btnReadCard = new Button();
        chkPinYin = new CheckBox();
        btnOk = new Button();
        btnCancel = new Button();
        panelBottom = new Panel();
        lblHint = new Label();
        toolTip = new ToolTip(components);
        panelBody.SuspendLayout();
        tableFields.SuspendLayout();
        tableCardButtons.SuspendLayout();
        panelBottom.SuspendLayout();
        SuspendLayout();
        // 
        // panelBody
        // 
        panelBody.AutoScroll = true;
        panelBody.Controls.Add(tableFields);
        panelBody.Dock = DockStyle.Fill;
        panelBody.Location = new Point(0, 0);
        panelBody.Margin = new Padding(2, 3, 2, 3);
        panelBody.Name = "panelBody";
        panelBody.Size = new Size(708, 479);
        panelBody.TabIndex = 0;
        // 
        // tableFields
        // 
        tableFields.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tableFields.ColumnCount = 4;
        tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5f));
        tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.5f));
        tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5f));
        tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.5f));
        tableFields.Controls.Add(tableCardButtons, 1, 0);
        tableFields.Controls.Add(chkPinYin, 3, 0);
        tableFields.Location = new Point(12, 12);
        tableFields.Name = "tableFields";
        tableFields.RowCount = 1;
        tableFields.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableFields.Size = new Size(670, 45);
        tableFields.TabIndex = 0;
        // 
        // tableCardButtons
        // 
        tableCardButtons.ColumnCount = 3;
        tableCardButtons.ColumnStyles.Add(new ColumnStyle());
        tableCardButtons.ColumnStyles.Add(new ColumnStyle());
        tableCardButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableCardButtons.Controls.Add(btnCardSettings, 1, 0);
        tableCardButtons.Controls.Add(btnReadCard, 0, 0);
        tableCardButtons.Dock = DockStyle.Fill;
        tableCardButtons.Location = new Point(86, 3);
        tableCardButtons.Name = "tableCardButtons";
        tableCardButtons.RowCount = 1;
        tableCardButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableCardButtons.Size = new Size(245, 39);
        tableCardButtons.TabIndex = 1;
        // 
        // btnCardSettings
        // 
        btnCardSettings.Anchor = AnchorStyles.None;
        btnCardSettings.BackgroundImage = (Image)resources.GetObject("btnCardSettings.BackgroundImage");
        btnCardSettings.BackgroundImageLayout = ImageLayout.Center;
        btnCardSettings.Location = new Point(49, 4);
        btnCardSettings.Name = "btnCardSettings";
        btnCardSettings.Size = new Size(40, 30);
        btnCardSettings.TabIndex = 1;
        toolTip.SetToolTip(btnCardSettings, "写卡");
        btnCardSettings.UseVisualStyleBackColor = true;
        btnCardSettings.Click += new EventHandler(BtnCardSettings_Click);
        // 
        // btnReadCard
        // 
        btnReadCard.Anchor = AnchorStyles.None;
        btnReadCard.BackgroundImage = (Image)resources.GetObject("btnReadCard.BackgroundImage");
        btnReadCard.BackgroundImageLayout = ImageLayout.Center;
        btnReadCard.Location = new Point(3, 4);
        btnReadCard.Name = "btnReadCard";
        btnReadCard.Size = new Size(40, 30);
        btnReadCard.TabIndex = 0;
        toolTip.SetToolTip(btnReadCard, "读卡");
        btnReadCard.UseVisualStyleBackColor = true;
        btnReadCard.Click += new EventHandler(BtnReadCard_Click);
        // 
        // chkPinYin
        // 
        chkPinYin.Anchor = AnchorStyles.Left;
        chkPinYin.AutoSize = true;
        chkPinYin.Location = new Point(420, 13);
        chkPinYin.Name = "chkPinYin";
        chkPinYin.Size = new Size(138, 18);
        chkPinYin.TabIndex = 2;
        chkPinYin.Text = "自动生成拼音码";
        chkPinYin.UseVisualStyleBackColor = false;
        chkPinYin.Click += new EventHandler(ChkPinYin_Click);
        // 
        // btnOk
        // 
        btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnOk.Location = new Point(95, 53);
        btnOk.Margin = new Padding(2, 3, 2, 3);
        btnOk.Name = "btnOk";
        btnOk.Size = new Size(105, 41);
        btnOk.TabIndex = 1;
        btnOk.Text = "确定";
        btnOk.UseVisualStyleBackColor = true;
        btnOk.Click += new EventHandler(BtnOk_Click);
        // 
        // btnCancel
        // 
        btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnCancel.Location = new Point(528, 53);
        btnCancel.Margin = new Padding(2, 3, 2, 3);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(105, 41);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "取消";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += new EventHandler(BtnCancel_Click);
        // 
        // panelBottom
        // 
        panelBottom.Controls.Add(lblHint);
        panelBottom.Controls.Add(btnCancel);
        panelBottom.Controls.Add(btnOk);
        panelBottom.Dock = DockStyle.Bottom;
        panelBottom.Location = new Point(0, 373);
        panelBottom.Name = "panelBottom";
        panelBottom.Size = new Size(708, 106);
        panelBottom.TabIndex = 3;
        // 
        // lblHint
        // 
        lblHint.AutoSize = true;
        lblHint.Location = new Point(4, 4);
        lblHint.Name = "lblHint";
        lblHint.Size = new Size(42, 14);
        lblHint.TabIndex = 3;
        lblHint.Text = "提示";
        // 
        // WeighingEntryForm
        // 
        AutoScaleDimensions = new SizeF(7f, 14f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(708, 479);
        Controls.Add(panelBottom);
        Controls.Add(panelBody);
        Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        Margin = new Padding(2, 3, 2, 3);
        Name = "WeighingEntryForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "编辑";
        FormClosing += new FormClosingEventHandler(Form_FormClosing);
        Load += new EventHandler(Form_Load);
        Shown += new EventHandler(Form_Shown);
        panelBody.ResumeLayout(false);
        tableFields.ResumeLayout(false);
        tableFields.PerformLayout();
        tableCardButtons.ResumeLayout(false);
        panelBottom.ResumeLayout(false);
        panelBottom.PerformLayout();
        ResumeLayout(false);
    }
}
