/*
 * Writes values to the weight_information rows whose serial numbers are passed to the constructor:
 * the user picks fields and values, and fixed resets of the deduction and return columns are added
 * to them. On load, GetFields reads the field definitions into dicData and InitData fills the
 * row-count box. Choosing a count makes InitUI build pairs of field and value combo boxes, and
 * each value list comes from the selected field's mapped string. Saving runs one UPDATE over an IN
 * list of serials, or, with IsRechangeDeduct, a per-serial update preceded by a customer deduction
 * record. DealModifyHistory then recomputes formula fields from each stored row. When the platform
 * option contains "Fenlaviag", the field list is narrowed, and the recalculate and reset handlers
 * rewrite records whose status is not 已补单.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;
using Weighing.BLL;

public sealed partial class DeductionForm : Form
{
    /// <summary>
    /// Field combo for each condition row; index i here pairs with index i in lstControlsValue, and
    /// DisposeCtrl and the change handler rely on that alignment.
    /// </summary>
    List<ComboBox> lstControlsCore;
    /// <summary>
    /// Value combo for each row; its Tag holds the field name set by ctrlCore_SelectedIndexChanged,
    /// which btnSave_Click and DealModifyHistory use as the column to update.
    /// </summary>
    List<ComboBox> lstControlsValue;
    /// <summary>
    /// Maps each definition's Ficyvirensname, shown as the caption, to its FieldName; GetFields
    /// fills it once on load.
    /// </summary>
    Dictionary<string, string> dicData;
    /// <summary>
    /// Serial numbers of the records to modify; may be null, in which case the tip asks for a
    /// selection and save refuses to run.
    /// </summary>
    string[] arrSerialNumbers;
    /// <summary>
    /// Preferred number of condition rows; InitData caps it at the number of fields, so with 3
    /// fields the box starts at 3.
    /// </summary>
    int iRowCount = 5;
    /// <summary>
    /// Options read once when the form is created; a CzUploadPlatform containing "Fenlaviag"
    /// switches several behaviours below.
    /// </summary>
    SysOptions op = OptionsHelper.Options;
    /// <summary>
    /// Preset lookup used by btnRecalculate_Click to find a coefficient from memo11.
    /// </summary>
    PresetInfoBLL bllPresetInfoValueForPur = new PresetInfoBLL(PresetType.PurMinDeductionValue);
    /// <summary>
    /// Preset lookup used by btnSave_Click to fill bill_declare from a chosen customizeid.
    /// </summary>
    PresetInfoBLL bllPresetInfoCheckUpField = new PresetInfoBLL(PresetType.checkupfield);


    /// <summary>
    /// serialIDs may be null; the form still opens, showing a prompt instead of a record count.
    /// </summary>
    public DeductionForm(string[] serialIDs = null)
    {
        InitializeComponent();

        Font = new Font("微软雅黑", 11);
        Text = MultiLanguage.Translate(Name);
        SkinManager.ApplySkin(this, true);

        btnCancel.Text = MultiLanguage.Translate("btnCancel", "取消(Esc)");
        btnSave.Text = MultiLanguage.Translate("btnSave", "保存");
        arrSerialNumbers = serialIDs;
        // The recalculate button is shown only under the platform option; the reset button keeps
        // the hidden state set in the designer.
        btnRecalculate.Visible = false;
        if (op.CzUploadPlatform.Contains("Fenlaviag"))
        {
            btnRecalculate.Visible = true;
        }
    }

    /// <summary>
    /// Order matters: dicData must be filled before InitData reads its count, and InitData's
    /// selection of a row count raises cmbRowCount_SelectedIndexChanged, which builds the condition
    /// rows through InitUI.
    /// </summary>
    private void MaxValueModifyForm_Load(object sender, EventArgs e)
    {
        dicData = GetFields();
        InitData();
        InitCallbackData();
    }



    void InitData()
    {
        cmbRowCount.Items.Clear();
        // With the default 5 and only 2 fields this gives 2 rows; with no fields nothing is added
        // and no count is selected, so no condition rows are built.
        iRowCount = Math.Min(iRowCount, dicData.Count);
        int iFieldCount = dicData.Count;
        if (iFieldCount > 0)
        {
            cmbRowCount.Items.AddRange(Enumerable.Range(1, iFieldCount).Select(t => t.ToString()).ToArray());
            // Setting the index fires SelectedIndexChanged and so builds the rows; with 8 fields,
            // index 4 gives five rows.
            cmbRowCount.SelectedIndex = iRowCount - 1;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void InitUI()
    {
        // Caption and value are both the Ficyvirensname, so a row's SelectedValue is the dicData
        // key from which the handler looks up the field name.
        Dictionary<string, string> dicFieldDefCaptions = dicData.Keys.ToDictionary(t => t, t => t);
        // Disposing the previous combos removes them from the table before the new set is added.
        DisposeCtrl();


        lstControlsCore = new List<ComboBox>();
        lstControlsValue = new List<ComboBox>();
        // SelectedIndex is zero-based, so index 2 means three rows.
        int iRow = cmbRowCount.SelectedIndex + 1;
        if (iRow < 1)
        {
            MessageBox.Show(MultiLanguage.Translate("请选择行数"));
        }

        // One extra row holds the row-count box and tip label that the designer placed in row 0.
        tlpConditions.RowCount = iRow + 1;

        // Row height follows the label height: a 15-pixel label gives 37.5, which Convert.ToInt32
        // rounds to the even 38. Five rows plus the header then make the table 228 high.
        int rowHeight = Convert.ToInt32(lblTip.Height * 2.5);
        tlpConditions.Height = (iRow + 1) * rowHeight;
        for (int i = 0; i < iRow; i++)
        {
            tlpConditions.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));

            ComboBox crtlCore = new ComboBox();
            crtlCore.Name = "ctrlCore" + i.ToString();
            crtlCore.DropDownStyle = ComboBoxStyle.DropDownList;
            crtlCore.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lstControlsCore.Add(crtlCore);
            tlpConditions.Controls.Add(crtlCore);

            ComboBox crtlValue = new ComboBox();
            crtlValue.Name = "ctrlValue" + i.ToString();
            // Free text is allowed by default, so values outside the list can be typed; the
            // platform option forces a pick from the list.
            crtlValue.DropDownStyle = ComboBoxStyle.DropDown;
            crtlValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            if (op.CzUploadPlatform.Contains("Fenlaviag"))
            {
                crtlValue.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            lstControlsValue.Add(crtlValue);
            tlpConditions.Controls.Add(crtlValue);

            crtlCore.SetDataSouce(dicFieldDefCaptions, true);
            // The index is cleared before the handler is attached and set to i afterwards, so the
            // handler runs during setup and loads this row's value list; successive rows start on
            // successive fields.
            crtlCore.SelectedIndex = -1;
            //当核心条件改变的时候，筛选值的数据源刷新
            crtlCore.SelectedIndexChanged += new EventHandler(ctrlCore_SelectedIndexChanged);
            crtlCore.SelectedIndex = i;
        }

        tlpConditions.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
    }

    /// <summary>
    /// 清空控件
    /// </summary>
    void DisposeCtrl()
    {
        // Nothing to dispose on the first build, when the lists are still null.
        if (lstControlsCore == null || lstControlsCore.Count < 1)
        {
            return;
        }
        for (int i = 0; i < lstControlsCore.Count; i++)
        {
            ComboBox ctrlCore = lstControlsCore[i];
            if (ctrlCore != null)
            {
                ctrlCore.Dispose();
            }
            // Same index in the value list; InitUI always builds both lists together, so they have
            // equal length.
            ctrlCore = lstControlsValue[i];
            if (ctrlCore != null)
            {
                ctrlCore.Dispose();
            }
        }
    }

    /// <summary>
    /// 筛选范围下拉框选择更改事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ctrlCore_SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox ctrlCore = sender as ComboBox;
        // The sender's position identifies the value combo on the same row.
        int index = lstControlsCore.IndexOf(ctrlCore);
        string serialName = ctrlCore.SelectedValue.ToString();
        // The Tag keeps the field name for the save and formula steps, since the value combo's
        // text alone does not say which column it belongs to.
        lstControlsValue[index].Tag = dicData[serialName];//备份系列号，供使用
        lstControlsValue[index].Items.Clear();
        // The same mapped string is passed as the query text for the value list; an empty one
        // yields no items.
        string strSQL = dicData[serialName];
        lstControlsValue[index].Items.AddRange(GetCommBoxValuesByCustomerSQL(strSQL));
    }

    Dictionary<string, string> GetFields()
    {
        Dictionary<string, string> dicResult = new Dictionary<string, string>();
        List<FieldDefinitionEntity> lst = FieldDefinitionBLL.Instance.GetList();
        // Under the platform option only the customizename and custorgname definitions are
        // offered.
        if (op.CzUploadPlatform.Contains("Fenlaviag"))
        {
            lst = lst.Where(t => t.FieldName == "customizename" || t.FieldName == "custorgname").ToList();
        }

        if (lst.Count > 0)
        {
            // ToDictionary throws if two definitions share a Ficyvirensname, so captions must be
            // unique.
            dicResult = lst.ToDictionary(t => t.Ficyvirensname, t => t.FieldName);
        }
        return dicResult;
    }
    /// <summary>
    /// 获取下拉数据
    /// </summary>
    /// <param name="strSQL"></param>
    /// <returns></returns>
    string[] GetCommBoxValuesByCustomerSQL(string strSQL)
    {
        List<string> result = new List<string>();
        // An empty query returns an empty array without touching the database.
        if (strSQL.IsEmpty())
        {
            return result.ToArray();
        }
        DataTable dt = new PresetInfoBLL().GetDataTable(strSQL);
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only the first column of each result row is used.
                result.Add(dt.Rows[i][0].ToString());
            }
        }
        return result.ToArray();
    }

    #region 回显现有的数据
    void InitCallbackData()
    {
        // With no serials the tip shows the translated prompt; otherwise it shows the record count
        // and lists every serial in a tooltip.
        if (arrSerialNumbers == null)
        {
            lblTip.Text = MultiLanguage.Translate("lblTip");
        }
        else
        {

            lblTip.Text = string.Format("{0}{1}条单据", MultiLanguage.Translate("lblTip1"), arrSerialNumbers.Length);
            lblTip.ForeColor = Color.DeepSkyBlue;
            toolTip1.SetToolTip(lblTip, string.Join(",", arrSerialNumbers));
        }
    }

    #endregion

    /// <summary>
    /// 批量修改
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSave_Click(object sender, EventArgs e)
    {
        // Nothing is written without a target list; the tip text is reused as the message.
        if (arrSerialNumbers == null || arrSerialNumbers.Length < 1)
        {
            MessageBox.Show(MultiLanguage.Translate("lblTip"));
            return;
        }
        Dictionary<string, object> dicNewData = new Dictionary<string, object>();
        //添加固定的数据
        dicNewData[weight_informationEntity.field_deduct] = 0;
        dicNewData[weight_informationEntity.field_OutRetValue1] = 0;
        dicNewData[weight_informationEntity.field_OutRetValue2] = 0;
        dicNewData[weight_informationEntity.field_OutRetValue3] = 0;
        dicNewData[weight_informationEntity.field_Out_RetTime] = null;
        dicNewData[weight_informationEntity.field_ProcessTime] = DateTime.Now.ToString(Utils.DefaultDataTimeFormat);
        if (op.CzUploadPlatform.Contains("Fenlaviag"))
        {
            dicNewData[weight_informationEntity.field_bank_status] = 0;
            dicNewData[weight_informationEntity.field_OutMissingReason] = 0;
        }
        // Snapshot of the fixed keys, so they can be removed before the day log, which then lists
        // only the fields chosen in the rows.
        string[] arrFixedKeys = dicNewData.Keys.ToArray();
        int iCustomCount = 0;
        //添加自定义的数据
        foreach (ComboBox ctrl in lstControlsValue)
        {
            // Rows left empty are skipped, so filling fewer rows than shown is fine.
            if (ctrl.Text.IsEmpty())
            {
                continue;
            }
            string str = ctrl.Text;
            string fieldName = ctrl.Tag.ToString();
            // A field chosen twice, or a field that is also a fixed key such as field_deduct,
            // stops the save with a message before anything is written.
            if (dicNewData.Keys.Contains(fieldName))
            {
                MessageBox.Show("条件内不能包含重复的设定");
                return;
            }
            dicNewData[fieldName] = str;
            iCustomCount++;
        }

        // At least one filled row is required; the fixed resets are never saved on their own.
        if (iCustomCount < 1)
        {
            MessageBox.Show("请先设定修改条件");
            return;
        }
        // Under the platform option a chosen customizeid also sets bill_declare from the matching
        // preset's Field9; if no preset matches, bill_declare is left out.
        if (op.CzUploadPlatform.Contains("Fenlaviag") && dicNewData.Keys.Contains("customizeid"))
        {
            object name = dicNewData["customizeid"];
            PresetInfoEntity preset = bllPresetInfoCheckUpField.GetModel(weight_informationEntity.field_customizename, name);
            if (preset != null)
            {
                dicNewData[weight_informationEntity.field_bill_declare] = preset.Field9;
            }
        }

        // Each pair becomes key=value through ConvertToDBValue; for example a string a'b becomes
        // 'a''b' and null becomes null.
        string strValDetail = string.Join(",", dicNewData.Select(ConvertValueForUpdateDetail));
        // Serials are quoted with single quotes doubled, so A1 and B'2 give 'A1','B''2'.
        string strSerialNumbers = string.Join(",", arrSerialNumbers.Select(t => "'" + t.Replace("'", "''") + "'"));
        string strSQL = "update weight_information set " + strValDetail + $" where {weight_informationEntity.field_serial_number} in (" + strSerialNumbers + ")";

        int rows = 0;
        // field_deduct is always among the fixed keys, so this branch runs whenever
        // IsRechangeDeduct is on.
        if (op.IsRechangeDeduct && (dicNewData.ContainsKey(weight_informationEntity.field_deduct) || dicNewData.ContainsKey(weight_informationEntity.field_consignee)))
        {
            //修改了客户或者扣杂，同时需要修改生成抵扣记录，抵扣记录里面要加原始值字段
            //取出要修改的值
            decimal money = 0;
            if (dicNewData.ContainsKey(weight_informationEntity.field_deduct))
            {
                money = dicNewData[weight_informationEntity.field_deduct].ToDecimal();
            }
            string name = string.Empty;
            if (dicNewData.ContainsKey(weight_informationEntity.field_consignee))
            {
                name = dicNewData[weight_informationEntity.field_consignee].ToString();
            }

            foreach (string serialNumber in arrSerialNumbers)
            {
                // Rebuilt on each pass so the per-serial condition added below is never appended
                // twice.
                strSQL = "update weight_information set " + strValDetail + $" where {weight_informationEntity.field_serial_number} in (" + strSerialNumbers + ")";
                weight_informationEntity entity = weight_informationBLL.Instance.Get(t => t.serial_number == serialNumber);
                // The old amount comes from the entity's money property and the old name from its
                // consignee.
                decimal oldmoney = entity.money.ToDecimal();
                string oldname = entity.consignee;
                decimal newMoney = money;
                //新值为0的情况下设置成旧值
                if (newMoney == 0)
                {
                    newMoney = oldmoney;
                }
                string newName = name;
                //没有新值
                if (newName.IsEmpty())
                {
                    newName = oldname;
                }

                // A deduction record is made only when the amount or name actually changes; an old
                // amount of 50 with a new 0 keeps 50, so then only a differing name triggers it.
                if (oldmoney != newMoney || newName != oldname)
                {
                    CustDeductionModel model = new CustDeductionModel()
                    {
                        SerialNumber = serialNumber,
                        CustName = newName,
                        OldCustName = oldname,
                        Amount = newMoney,
                        OldAmount = oldmoney,
                        ActionUser = UserLoginManager.UserName,
                    };
                    if (dicNewData.ContainsKey(weight_informationEntity.field_consignee))
                    {
                        model.CustName = dicNewData[weight_informationEntity.field_consignee].ToString();
                    }
                    //处理修改记录类型
                    if (dicNewData.ContainsKey(weight_informationEntity.field_data_status))
                    {
                        string newDataStatus = dicNewData[weight_informationEntity.field_data_status].ToString();
                        string oldDataStatus = entity.data_status;
                        // A new data_status overrides the amounts. Moving into 已上传 from a status
                        // in arrFailStatus records the new amount against 0. Moving out of 已上传
                        // into 已补单 or a fail status records 0 against the old amount.
                        string[] arrFailStatus = new[] { WeightBillData_status.上传失败, WeightBillData_status.待补传, WeightBillData_status.已补单 };
                        if (arrFailStatus.Contains(oldDataStatus) && newDataStatus == WeightBillData_status.已上传)
                        {
                            model.Amount = newMoney;
                            model.OldAmount = 0;
                            model.Description = T_ConsigneeDeductionRecordDescription.上传数据修改抵扣值;
                        }
                        else if (oldDataStatus == WeightBillData_status.已上传 && newDataStatus == WeightBillData_status.已补单)
                        {
                            model.Amount = 0;
                            model.OldAmount = oldmoney;
                            model.Description = T_ConsigneeDeductionRecordDescription.转补单删除抵扣值;
                        }
                        else if (oldDataStatus == WeightBillData_status.已上传 && arrFailStatus.Contains(newDataStatus))
                        {
                            model.Amount = 0;
                            model.OldAmount = oldmoney;
                            model.Description = T_ConsigneeDeductionRecordDescription.上传失败删除抵扣值;
                        }
                        else if (oldDataStatus == WeightBillData_status.已补单 && newDataStatus == WeightBillData_status.已上传)
                        {
                            model.Amount = newMoney;
                            model.OldAmount = 0;
                            model.Description = T_ConsigneeDeductionRecordDescription.补单转上传添加抵扣值;
                        }
                    }
                    //先修改抵扣记录，成功的情况下再修改weight_information
                    if (T_ConsigneeDeductionRecordBLL.Instance.UpdateDeductionTrans(model).Code == ResultCode.success)
                    {
                        // The IN list is narrowed to this one serial, so each pass updates only
                        // its own record. If the deduction update fails, the record is not updated
                        // and adds nothing to rows.
                        strSQL = strSQL + $" and {weight_informationEntity.field_serial_number} = '" + serialNumber.Replace("'", "''") + "'";
                        rows += T_ConsigneeDeductionRecordBLL.Instance.Execute(strSQL);
                    }
                }
                else
                {
                    // With no change to amount or name, no deduction record is written and the
                    // record is updated directly.
                    strSQL = strSQL + $" and {weight_informationEntity.field_serial_number} = '" + serialNumber.Replace("'", "''") + "'";
                    rows += weight_informationBLL.Instance.Execute(strSQL);
                }
            }
        }
        else
        {
            // Without IsRechangeDeduct, one statement updates all selected records and rows is the
            // affected count.
            rows = weight_informationBLL.Instance.Execute(strSQL);
        }

        // Zero rows means no selected serial was updated; the statement is logged and the form
        // still closes.
        if (rows == 0)
        {
            LogHelper.Error("批量设置失败，语句为：" + strSQL);
            MessageBox.Show(MultiLanguage.Translate("lblTip200", "设置可能失败，请查看是否按条件设置后记录为空"));
        }
        else
        {
            // Formula fields are recomputed only after a successful update, so they read the
            // values just written.
            DealModifyHistory();

            // Removing the fixed keys leaves only the chosen fields and their values for the day
            // log.
            foreach (string key in arrFixedKeys)
            {
                dicNewData.Remove(key);
            }
            string strContent = string.Join(",", dicNewData.Keys.Select(t => t.ToString())) + "字段被批量修改" + string.Join<object>(",", dicNewData.Values) + "受影响序列号为:" + string.Join(",", arrSerialNumbers);
            DayLogBLL.Instance.WriteLog(strContent);
        }
        // Reached after both outcomes, but not after the validation returns above.
        Close();
    }

    /// <summary>
    /// 取消
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// KeyPreview is set in the designer, so Escape reaches this handler even while a combo box has
    /// focus.
    /// </summary>
    private void PlatfmModifyOptionsForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (Keys.Escape == e.KeyCode)
        {
            Close();
        }
    }


    /// <summary>
    /// Every change of row count rebuilds all condition rows, discarding values already entered.
    /// </summary>
    void cmbRowCount_SelectedIndexChanged(object sender, EventArgs e)
    {
        InitUI();
    }

    /// <summary>
    /// 处理修改记录
    /// </summary>
    void DealModifyHistory()
    {
        if (arrSerialNumbers == null || arrSerialNumbers.Length < 1)
        {
            return;
        }

        string strUpdateSQL0, strSQLWhere;
        // This local dicData hides the field of the same name; it holds definitions only for
        // fields filled in the rows.
        Dictionary<string, string> dicData = new Dictionary<string, string>();

        // Same field names as btnSave_Click used: the Tag of every value combo with text.
        foreach (string ctrl in lstControlsValue.Where(t => !t.Text.IsEmpty()).Select(t => t.Tag.ToString()).ToArray())
        {
            Dictionary<string, string> dic = GetFieldRuleValue(ctrl);
            if (dic != null)
            {
                // Union followed by ToDictionary merges the definition maps; only the keys are
                // read below.
                dicData = dicData.Union(dic).ToDictionary(t => t.Key, t => t.Value);
            }
        }

        // If no chosen field has a definition row, there is nothing to recompute.
        if (dicData.Count <= 0)
        {
            return;
        }
        foreach (string serialNumber in arrSerialNumbers)
        {
            DataTable dataInfo;

            strUpdateSQL0 = "SELECT * FROM weight_information WHERE 1=1 ";
            strSQLWhere = "AND serial_number ='" + serialNumber.Replace("'", "''") + "' ";

            strUpdateSQL0 += strSQLWhere;

            // Reads the record after the save, so formulas see the newly written values.
            dataInfo = weight_informationBLL.Instance.GetDataTable(strUpdateSQL0);

            if (dataInfo.Rows.Count <= 0)
            {
                continue;
            }

            // Maps each column name to the first row's value as text, for every column except the
            // last, since the range stops at Columns.Count - 1.
            Dictionary<string, string> dicRowData = Enumerable.Range(0, dataInfo.Columns.Count - 1).ToDictionary(i => dataInfo.Columns[i].ColumnName, i => dataInfo.Rows[0][i].ToString());
            Dictionary<string, string> dicValues = new Dictionary<string, string>();
            foreach (string fieldName in dicData.Keys)
            {
                // Fields without a definition entity are skipped, so no value is computed for
                // them.
                FieldDefinitionEntity field = FieldDefinitionBLL.Instance.Get(t => t.FieldName == fieldName);
                if (field != null)
                {
                    // Example: formula [gross]-[tare] on a row holding 1200 and 200 becomes
                    // 1200-200, which computes to 1000; a MaxValue of 800 clamps it, giving 800.
                    dicValues[fieldName] = GetFormulaValue(ReplaceFieldRules(field.Formula, dicRowData), field.MinValue, field.MaxValue, field.Digits);
                }
            }

            // Empty results from failed or non-numeric formulas are dropped so they never blank a
            // column; values a=5 and b empty give ",a=5".
            string strValDetail = string.Join(",", dicValues.Where(t => !string.IsNullOrEmpty(t.Value)).Select(t => t.Key + "=" + t.Value).ToArray());
            strValDetail = string.IsNullOrEmpty(strValDetail) ? string.Empty : "," + strValDetail;
            // Process time is refreshed with the SQL Server getdate() even when no formula value
            // remains.
            string strSQL = $"update weight_information set {weight_informationEntity.field_ProcessTime}=getdate()" + strValDetail + $" where {weight_informationEntity.field_serial_number}='" + serialNumber.Replace("'", "''") + "'";

            // Same deduction handling as btnSave_Click, but the old values come from the row just
            // read and the new ones from formula results.
            if (OptionsHelper.Options.IsRechangeDeduct && (dicValues.ContainsKey(weight_informationEntity.field_deduct) || dicValues.ContainsKey(weight_informationEntity.field_consignee)))
            {
                decimal money = 0;
                if (dicValues.ContainsKey(weight_informationEntity.field_deduct))
                {
                    money = dicValues[weight_informationEntity.field_deduct].ToDecimal();
                }
                string name = string.Empty;
                if (dicValues.ContainsKey(weight_informationEntity.field_consignee))
                {
                    name = dicValues[weight_informationEntity.field_consignee].ToString();
                }
                decimal oldmoney;
                // An unparsable stored deduct leaves oldmoney at 0.
                decimal.TryParse(dataInfo.Rows[0][weight_informationEntity.field_deduct].ToString(), out oldmoney);
                string oldname = dataInfo.Rows[0][weight_informationEntity.field_consignee].ToString();
                //新值为0的情况下设置成旧值
                if (money == 0)
                {
                    money = oldmoney;
                }
                //没有新值
                if (string.IsNullOrEmpty(name))
                {
                    name = oldname;
                }

                if (oldmoney != money || name != oldname)
                {
                    CustDeductionModel model = new CustDeductionModel()
                    {
                        SerialNumber = serialNumber,
                        CustName = name,
                        OldCustName = oldname,
                        Amount = money,
                        OldAmount = oldmoney,
                        ActionUser = UserLoginManager.UserName,
                    };
                    if (dicValues.ContainsKey(weight_informationEntity.field_consignee))
                    {
                        model.CustName = dicValues[weight_informationEntity.field_consignee].ToString();
                    }
                    //处理修改记录类型
                    if (dicValues.ContainsKey(weight_informationEntity.field_data_status))
                    {
                        string newDataStatus = dicValues[weight_informationEntity.field_data_status].ToString();
                        string oldDataStatus = dataInfo.Rows[0][weight_informationEntity.field_data_status].ToString();
                        string[] arrFailStatus = new[] { WeightBillData_status.上传失败, WeightBillData_status.待补传, WeightBillData_status.已补单 };
                        if (arrFailStatus.Contains(oldDataStatus) && newDataStatus == WeightBillData_status.已上传)
                        {
                            model.Amount = money;
                            model.OldAmount = 0;
                            model.Description = T_ConsigneeDeductionRecordDescription.上传数据修改抵扣值;
                        }
                        else if (oldDataStatus == WeightBillData_status.已上传 && newDataStatus == WeightBillData_status.已补单)
                        {
                            model.Amount = 0;
                            model.OldAmount = oldmoney;
                            model.Description = T_ConsigneeDeductionRecordDescription.转补单删除抵扣值;
                        }
                        else if (oldDataStatus == WeightBillData_status.已上传 && arrFailStatus.Contains(newDataStatus))
                        {
                            model.Amount = 0;
                            model.OldAmount = oldmoney;
                            model.Description = T_ConsigneeDeductionRecordDescription.上传失败删除抵扣值;
                        }
                        else if (oldDataStatus == WeightBillData_status.已补单 && newDataStatus == WeightBillData_status.已上传)
                        {
                            model.Amount = money;
                            model.OldAmount = 0;
                            model.Description = T_ConsigneeDeductionRecordDescription.补单转上传添加抵扣值;
                        }
                    }
                    // If the deduction record cannot be written, this serial's update is skipped
                    // entirely.
                    if (T_ConsigneeDeductionRecordBLL.Instance.UpdateDeductionTrans(model).Code != ResultCode.success)
                    {
                        continue;
                    }
                    if (T_ConsigneeDeductionRecordBLL.Instance.Execute(strSQL) < 1)
                    {
                        LogHelper.Trace("按批次设置客户名称或扣杂未修改客户抵扣表,strSQL语句为:" + strSQL);
                        continue;
                    }
                    LogHelper.Trace("按批次设置客户名称或扣杂修改客户抵扣表,strSQL语句为:" + strSQL);
                    continue;
                }
                // Amount and name are unchanged here, so the record is updated without a deduction
                // record; continue keeps it from being updated again below.
                if (weight_informationBLL.Instance.Execute(strSQL) == 0)
                {
                    LogHelper.Trace("按批次设置客户名称或扣杂未修改客户抵扣表,strSQL语句为:" + strSQL);
                    continue;
                }
                LogHelper.Trace("按批次设置客户名称或扣杂修改客户抵扣表,strSQL语句为:" + strSQL);
                continue;
            }

            // With no deduction fields among the results, this serial gets a plain update, traced
            // either way.
            if (weight_informationBLL.Instance.Execute(strSQL) == 0)
            {
                LogHelper.Trace("按批次设置客户名称或扣杂未修改客户抵扣表,strSQL语句为:" + strSQL);
            }
            else
            {
                LogHelper.Trace("按批次设置客户名称或扣杂修改客户抵扣表,strSQL语句为:" + strSQL);
            }
        }
    }

    /// <summary>
    /// 替换表达式中的[字段]为记录中的值
    /// </summary>
    /// <param name="strFormula">表达式</param>
    /// <param name="dicRowData">记录数据</param>
    /// <returns></returns>
    string ReplaceFieldRules(string strFormula, Dictionary<string, string> dicRowData)
    {
        // The formula is returned unchanged when there is no row data or it has no bracketed
        // names. Names not found among the columns stay in brackets, which makes the later Compute
        // throw and so yield an empty result.
        string strRet = strFormula;
        if (dicRowData != null && dicRowData.Count > 0)
        {
            string[] arrRule = GetFieldRules(strFormula, '[', ']');
            if (arrRule != null && arrRule.Length != 0)
            {
                foreach (string strRule in arrRule)
                {
                    if (dicRowData.Keys.Contains(strRule))
                    {
                        // Replace substitutes every occurrence of the same name at once.
                        strFormula = strFormula.Replace("[" + strRule + "]", dicRowData[strRule]);
                    }
                }
                strRet = strFormula;
            }
        }
        return strRet;
    }

    /// <summary>
    /// 获取字段规则
    /// </summary>
    /// <param name="key">字段名</param>
    /// <returns></returns>
    Dictionary<string, string> GetFieldRuleValue(string key)
    {
        // Returns null when the field has no definition row; the caller checks for that.
        Dictionary<string, string> dicRet = null;//结果数据

        // FieldName is quoted with single quotes doubled.
        string strSQL = "SELECT * FROM dbo.fielddefinition WHERE FieldName = '" + key.Replace("'", "''") + "'";

        DataTable dt = FieldDefinitionBLL.Instance.GetDataTable(strSQL);

        if (dt.Rows.Count > 0)
        {
            // The value joins columns 1 to 4 as text; ToDictionary throws if two rows share a
            // FieldName.
            dicRet = dt.AsEnumerable().ToDictionary(t => t["FieldName"].ToString(), t => t[1].ToString() + t[2].ToString() + t[3].ToString() + t[4].ToString());

        }
        return dicRet;
    }

    /// <summary>
    /// 计算表达式值
    /// </summary>
    /// <param name="strFormula">表达式</param>
    /// <param name="strMinValue">下限</param>
    /// <param name="strMaxValue">上限</param>
    /// <param name="strDigits">小数位</param>
    /// <returns></returns>
    string GetFormulaValue(string strFormula, string strMinValue, string strMaxValue, string strDigits)
    {
        string strRet = string.Empty;
        try
        {
            // DataTable.Compute evaluates the expression text; the table itself holds no data.
            DataTable dt = new DataTable();//借用table的方式来计算表达式
            double dFormulaValue;
            // A non-numeric result leaves the return empty, as does any exception caught below.
            if (double.TryParse(dt.Compute(strFormula, "").ToString(), out dFormulaValue))
            {
                // Limits and digits apply only when they parse, and an empty or non-numeric one is
                // ignored; 12.345 with min 0 and max 10 becomes 10.
                if (!string.IsNullOrEmpty(strMinValue) && double.TryParse(strMinValue, out double dMinValue) && (dFormulaValue < dMinValue))
                {
                    dFormulaValue = dMinValue;
                }

                if (!string.IsNullOrEmpty(strMaxValue) && double.TryParse(strMaxValue, out double dMaxValue) && (dFormulaValue > dMaxValue))
                {
                    dFormulaValue = dMaxValue;
                }

                if (!string.IsNullOrEmpty(strDigits) && int.TryParse(strDigits, out int iDigits))
                {
                    // Math.Round defaults to rounding half to even, so 2.5 with 0 digits gives 2.
                    dFormulaValue = Math.Round(dFormulaValue, iDigits);
                }

                strRet = dFormulaValue.ToString();
            }
        }
        catch
        {
        }

        return strRet;
    }

    /// <summary>
    /// 获取数据库字段
    /// </summary>
    /// <param name="strSourceData"></param>
    /// <param name="cStartChar"></param>
    /// <param name="cEndChar"></param>
    /// <returns></returns>
    string[] GetFieldRules(string strSourceData, char cStartChar, char cEndChar)
    {
        // Null or empty input returns null, not an empty array; ReplaceFieldRules checks for both.
        if (string.IsNullOrEmpty(strSourceData))
        {
            return null;
        }
        bool bflagStartChar = false;
        int iStartIndex = 0;
        List<string> list = new List<string>();
        // Each opening char restarts the name and an empty pair is skipped. The flag is not
        // cleared at a closing char, so "[a]b]" yields both a and a]b.
        for (int i = 0; i < strSourceData.Length; i++)
        {
            if (strSourceData[i] == cStartChar)
            {
                bflagStartChar = true;
                iStartIndex = i;
            }
            else if (strSourceData[i] == cEndChar)
            {
                if (bflagStartChar && (i - iStartIndex > 1))
                {
                    string strItem = strSourceData.Substring(iStartIndex + 1, i - iStartIndex - 1);
                    list.Add(strItem);
                }
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// 转换数据
    /// </summary>
    /// <param name="arg"></param>
    /// <returns></returns>
    string ConvertValueForUpdateDetail(KeyValuePair<string, object> arg)
    {
        // Produces key=value for the SET list; the key is written as is.
        return arg.Key + "=" + ConvertToDBValue(arg.Value);
    }

    string ConvertToDBValue(object value)
    {
        // null becomes the SQL keyword null.
        if (value == null)
        {
            return "null";
        }

        // Strings are quoted with single quotes doubled; other values, such as numbers, are
        // written unquoted in their default string form.
        if (value is string)
        {
            return string.Format("	'{0}'", value.ToString().Replace("'", "''"));
        }
        else
        {
            return string.Format("{0}", value);
        }
    }

    /// <summary>
    /// 重新计算系数和容量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void btnRecalculate_Click(object sender, EventArgs e)
    {
        // Stored coefficients equal to this value are not overwritten.
        int iDefaultCoefficient = 1;
        if (op.CzUploadPlatform.Contains("Fenlaviag"))
        {
            Dictionary<string, object> dicNewData = new Dictionary<string, object>();
            int iCount = 0;
            // Acts on every record whose status is not 已补单, not just the serials passed to the
            // form.
            foreach (weight_informationEntity entity in weight_informationBLL.Instance.GetList(t => t.data_status != WeightBillData_status.已补单))
            {
                decimal coefficient = 1;
                // The dictionary is reused across records, so the previous record's coefficient is
                // removed before this one decides whether to write its own.
                dicNewData.Remove(weight_informationEntity.field_coefficient);
                if (!entity.memo11.IsEmpty())
                {
                    PresetInfoEntity preset = bllPresetInfoValueForPur.GetModel(weight_informationEntity.field_memo11, entity.memo11);
                    if (preset != null)
                    {
                        // Field7 gives the coefficient, falling back to 1 when it cannot be
                        // converted.
                        coefficient = Utils.StrToDecimal(preset.Field7, 1);
                    }
                    if (entity.coefficient != iDefaultCoefficient)
                    {
                        dicNewData[weight_informationEntity.field_coefficient] = coefficient;
                    }
                    // Example: a net weight of 3000 with coefficient 1.5 gives a capacity of 2000.
                    entity.capacity = entity.net_weight / coefficient;
                    dicNewData[weight_informationEntity.field_capacity] = entity.capacity;
                    dicNewData[weight_informationEntity.field_bank_status] = 3;
                    dicNewData[weight_informationEntity.field_deduct] = 0;
                    dicNewData[weight_informationEntity.field_OutRetValue3] = 0;
                    iCount += weight_informationBLL.Instance.Update(dicNewData, t => t.serial_number == entity.serial_number, string.Empty);
                }
                else
                {
                    // Records without memo11 are logged and left unchanged.
                    LogHelper.Debug("重置上传数据失败，序列号：{0}", entity.serial_number);
                }
            }

            // Success is reported if at least one record was updated.
            if (iCount > 0)
            {
                MessageBox.Show("重新计算成功");
                return;
            }
            MessageBox.Show("重新计算失败！");
        }
    }

    void bntReset_Click(object sender, EventArgs e)
    {
        if (op.CzUploadPlatform.Contains("Fenlaviag"))
        {
            Dictionary<string, object> dicNewData = new Dictionary<string, object>();
            int iRestCount = 0;
            // Same record set as recalculation; each gets bank_status 3 and zeroed deduct and
            // OutRetValue3, and coefficient and capacity are left alone.
            foreach (weight_informationEntity entity in weight_informationBLL.Instance.GetList(t => t.data_status != WeightBillData_status.已补单))
            {
                //重置上传数据
                dicNewData[weight_informationEntity.field_bank_status] = 3;
                dicNewData[weight_informationEntity.field_deduct] = 0;
                dicNewData[weight_informationEntity.field_OutRetValue3] = 0;

                iRestCount += weight_informationBLL.Instance.Update(dicNewData, t => t.serial_number == entity.serial_number, string.Empty);
            }

            if (iRestCount > 0)
            {
                MessageBox.Show("重置成功");
                return;
            }
            MessageBox.Show("重置失败！");
        }
    }
}
