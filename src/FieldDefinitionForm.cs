/*
 * Lets the user edit field definitions for each page type. Each tab stands for one PoundTypes
 * value read from its Tag, and a single shared panel holding the tree, the editor and the field
 * list is moved onto whichever tab is selected. Switching tabs reloads that type's definitions
 * into fieldDefinitions, which feeds the tree, the formula field list and the sync-field combo.
 * Selecting a tree node fills the editor, and saving writes the editor back through
 * FieldDefinitionBLL and reloads the tab. On close, every page type other than PoundTypes.系统默认
 * receives copies of the 系统默认 rows it lacks, and the dialog result reports whether any save
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class FieldDefinitionForm : Form
{
    /// <summary>
    /// Set only after FieldDefinitionBLL.Update reports success in btnSave_Click.
    /// FieldDefinitionForm_FormClosed turns it into DialogResult.OK, or Cancel when no save
    /// succeeded.
    /// </summary>
    private bool saved;
    /// <summary>
    /// Type of the selected tab, parsed from its Tag on every tab change. Save, reset-menu
    /// filtering, delete and the 36-field display limit all act on this value.
    /// </summary>
    private PoundTypes poundType;
    /// <summary>
    /// Definitions of the selected tab's type, replaced as a whole by LoadFields. The tree,
    /// ShowField and btnSave find an entity here by a case-insensitive match on FieldName against
    /// the node's Name.
    /// </summary>
    private System.Collections.Generic.List<FieldDefinitionEntity> fieldDefinitions;

    // Design fields
    private System.ComponentModel.IContainer components;
    private Panel panelTree;
    private TreeView treeFields;
    private ImageList imageList;
    private ToolTip toolTip;
    private Panel panelMain;
    private TabControl tabControl;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private TabPage tabPage4;
    private TabPage tabPage5;
    private Splitter splitter;
    private Panel panelEditor;
    private Panel panelBottom;
    private Button btnReset;
    private Button btnClose;
    private Button btnSave;
    private Panel panelFieldList;
    private Label lblFieldListHint;
    private ListView lvFields;
    private ColumnHeader colFieldName;
    private ColumnHeader colLocalName;
    private ContextMenuStrip menuConfig;
    private TableLayoutPanel tableEditor;
    private Label lblField;
    private Label lblFieldName;
    private ComboBox cmbFormulaLimit;
    private Label lblAssociatedSource;
    private TextBox txtFormula;
    private Label lblFormulaLimit;
    private ComboBox cmbAssociatedSource;
    private Label lblLocalName;
    private TextBox txtDigits;
    private TextBox txtLocalName;
    private CheckBox chkUseFormula;
    private Label lblDigits;
    private Label lblAssociatedField;
    private ComboBox cmbAssociatedField;
    private CheckBox chkRequired;
    private CheckBox chkDisplay;
    private TextBox txtMaxValue;
    private CheckBox chkAutoClear;
    private Label lblSyncField;
    private ComboBox cmbSyncField;
    private Label lblMaxValue;
    private TextBox txtMinValue;
    private Label lblOrder;
    private ComboBox cmbPresetField;
    private TextBox txtOrder;
    private CheckBox chkSave;
    private Label lblMinValue;
    private Label lblPresetField;
    private ToolStripMenuItem menuCopyConfig;
    private ToolStripMenuItem menuDeleteConfig;
    private ToolStripMenuItem menuCopyPage1;
    private ToolStripMenuItem menuCopyPage3;
    private ToolStripMenuItem menuCopyPage2;
    private ToolStripMenuItem menuCopyPage4;
    private ToolStripMenuItem menuCopyPage5;
    private TableLayoutPanel tableAlias;
    private TextBox txtMixTabHeader;
    private Label lblMixTabHeader;
    private Label lblAlias;
    private TextBox txtAlias;
    private CheckBox chkDropdown;
    private CheckBox chkShowMore;
    private CheckBox chkHidden;
    private CheckBox chkBatchModify;
    private CheckBox chkDisableInput;
    private Label lblDivisionValue;
    private TextBox txtDivisionValue;

    public FieldDefinitionForm()
    {
        // Must run first, because every later step reads the controls it creates. It also wires
        // the buttons, menu items, Load and close events, while BindEvents wires the remaining
        // handlers.
        InitializeComponent();
        // Needs the menu item Tags and imageList from InitializeComponent, since each copy item's
        // image is looked up by its Tag.
        InitMenuImages();
        BindEvents();
        SkinManager.ApplySkin(this, true);
        InitControls();
        FormExt.EscapeToQuit(this);
    }

    private void FieldDefinitionForm_Load(object sender, System.EventArgs e)
    {
        MultiLanguage.Translate(Name, this, true);
        TranslateControls();
        // The designer already sets SelectedIndex to 0, so assigning 0 again raises no
        // SelectedIndexChanged. The explicit call after it is what moves panelMain onto the first
        // tab and loads its fields.
        tabControl.SelectedIndex = 0;
        tabControl_SelectedIndexChanged(tabControl, null);
        colFieldName.Text = MultiLanguage.Translate("字段", "字段");
        colLocalName.Text = MultiLanguage.Translate("ä¸æ–‡å", "ä¸æ–‡å");

        treeFields.ExpandAll();

        // 默认选中第一个节点
        if (treeFields.Nodes.Count > 0)
        {
            // Setting SelectedNode raises BeforeSelect and AfterSelect, so the editor shows the
            // first field without a click. BeforeSelect returns early here because no node was
            // selected before.
            treeFields.SelectedNode = treeFields.Nodes[0];
        }
    }

    private void FieldDefinitionForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
    }

    private void FieldDefinitionForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        // Statements run in list order in the loop below, so this update always precedes the
        // inserts.
        System.Collections.Generic.List<string> sqlList = new System.Collections.Generic.List<string>();
        // This runs before the inserts and gives only rows with no display flag their default
        // display flag and not required, so saved choices are kept.
        sqlList.Add("update sys_FieldDefinition set is_dispaly=is_default_dispaly,is_required=false where is_dispaly is null");
        System.Collections.Generic.List<string> pageTypes = System.Linq.Enumerable.ToList(System.Enum.GetNames(typeof(PoundTypes)));
        // Every other PoundTypes name is a target page, and the 系统默认 rows serve as the template
        // copied into them.
        pageTypes.Remove(PoundTypes.系统默认.ToString());
        foreach (System.String pageType in pageTypes)
        {
            // For one target page, copies each 系统默认 row whose FieldName the page lacks. The
            // Default* columns become the page's own values and is_required is forced to false,
            // while rows the page already has are left as they are. Example: the template holds A,
            // B and C and the page holds only A, so B and C are inserted for that page. This is
            // also what refills a page after menuDeleteConfig removed its rows.
            sqlList.Add("insert into sys_FieldDefinition(PageType,Is_dispaly,is_required,orderID,FieldName,Is_save,Is_UsingFormula,Formula,MaximumValue,MinimumValue,Digits,FormulaLimit,IsDropdown,IsShowMore,IsHidden,IsBatchModify,IsDisableInput,is_autoclear,AssociatedField,SynchronizationUpdate,PresetInfoFieldName,DivisionValue) select '" + pageType + "',is_default_dispaly,false,orderID,o.FieldName,is_default_save,is_default_usingFormula,DefaultFormula,DefaultMaximumValue,DefaultMinimumValue,DefaultDigits,DefaultFormulaLimit,IsDefaultDropdown,IsDefaultShowMore,IsDefaultHidden,IsDefaultBatchModify,IsDefaultDisableInput,is_autoclear,AssociatedField,SynchronizationUpdate,PresetInfoFieldName,DivisionValue from sys_FieldDefinition o where PageType='" + PoundTypes.系统默认.ToString() + "' and not exists(select * from sys_FieldDefinition where PageType='" + pageType + "' and FieldName=o.FieldName)");
        }
        foreach (System.String sql in sqlList)
        {
            // Each statement is executed separately and in order, and no transaction is opened
            // here.
            SystemSettingsBLL.Instance.Execute(sql);
        }

        // The caller sees OK only if at least one save in this session succeeded.
        DialogResult = (this.saved ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel);
    }

    private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        TabPage tabPage = tabControl.SelectedTab;
        // One panelMain serves all five tabs. Reparenting it to the selected tab is what makes the
        // tree and editor appear there.
        panelMain.Parent = tabControl.SelectedTab;
        tabPage.Text = MultiLanguage.Translate(tabPage.Tag?.ToString(), tabPage.Text);
        // Tab Tags must be PoundTypes names for this parse. The same strings are imageList keys
        // and the Tags of the copy-menu items.
        poundType = EnumHelper.GetEnumModel<PoundTypes>(tabControl.SelectedTab.Tag?.ToString());
        // The reset menu, which copies or deletes a page's definitions, is offered only for page
        // types other than 系统默认.
        btnReset.Visible = this.poundType != PoundTypes.系统默认;

        // update image keys
        foreach (TabPage t in tabControl.TabPages)
        {
            // The selected tab shows the image keyed by its own Tag, and every other tab shows
            // "pound.out".
            t.ImageKey = (tabControl.SelectedTab == t) ? t.Tag?.ToString() : "pound.out";
        }
        // Clearing before the reload means no value from the previous page's field stays in the
        // editor if no node is selected afterwards.
        ClearEditor();
        LoadFields();
    }

    private void treeFields_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
    {
        // During BeforeSelect, SelectedNode is still the node being left. Its icon is put back to
        // checked or un_checked according to is_dispaly, undoing the "Form" icon that AfterSelect
        // gave it.
        TreeNode node = treeFields.SelectedNode;
        if (node == null)
        {
            return;
        }
        var fieldEntity = this.fieldDefinitions.FirstOrDefault(entity => string.Equals(entity.FieldName, node.Name, StringComparison.CurrentCultureIgnoreCase));

        // update icon based on display
        node.ImageKey =
            fieldEntity.is_dispaly ? "checked" : "un_checked";
    }

    private void treeFields_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        TreeNode node = treeFields.SelectedNode;
        if (node == null) return;

        // With an empty definition list there is no entity for ShowField to display.
        if (fieldDefinitions.Count == 0)
        {
            return;
        }

        // The sync-field tooltip shows the translated name of the newly selected field, wrapped in
        // the same ®{ } form used for formula references.
        toolTip.SetToolTip(cmbSyncField, "®{" + MultiLanguage.Translate(e.Node.Name, string.Empty) + "}");

        // Marks the selected node with the "Form" icon until BeforeSelect restores it on the next
        // selection change.
        node.ImageKey = "Form";

        ShowField(node.Name);
    }

    private void lvFields_DoubleClick(object sender, System.EventArgs e)
    {
        if (lvFields.SelectedItems.Count < 1) return;
        var fTextBox = txtFormula;
        // Formula references can be inserted only while chkUseFormula has enabled the box.
        if (fTextBox == null || !fTextBox.Enabled) return;
        int index = fTextBox.SelectionStart;
        int iSelectionLength = fTextBox.SelectionLength;
        if (iSelectionLength > 0)
        {
            // Selected text is removed first, so the reference replaces the selection instead of
            // being added next to it. Example: in "a+b" with "b" selected (index 2, length 1),
            // Remove gives "a+", and the insert below gives "a+®{X}®".
            fTextBox.Text = fTextBox.Text.Remove(index, iSelectionLength);
        }

        // insert field name
        string fieldText = "®{" + this.lvFields.SelectedItems[0].SubItems[1].Text + "}®";
        fTextBox.Text = fTextBox.Text.Insert(index, fieldText);
    }

    private void btnClose_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    {
        try
        {
            string text = this.txtAlias.Text.Trim();
            // The alias is written only when it is non-empty and differs from the current
            // translation keyed by the pound type name. Emptying the box therefore leaves the
            // stored alias as it was.
            if (!text.IsEmpty() && text != MultiLanguage.Translate(poundType.ToString(), string.Empty))
            {
                MultiLanguage.Instance.UpdateCustLang(poundType.ToString(), text);
            }

            // Saved under the same "{poundType}MixTabHeader" key that LoadFields reads. This
            // happens even when no node is selected, because that check comes afterwards.
            OptionsHelper.SaveOption(
                $"{this.poundType}MixTabHeader",
                this.txtMixTabHeader.Text);

            if (this.treeFields.SelectedNode == null) return;
            PoundTypes selectedType = EnumHelper.GetEnumModel<PoundTypes>(tabControl.SelectedTab.Tag?.ToString());

            // Full-width parentheses are turned into ASCII ones, and the result is written back to
            // the box before being copied into the entity.
            this.txtFormula.Text = this.txtFormula.Text.Replace('（', '(').Replace('）', ')');

            string fieldName = this.treeFields.SelectedNode?.Name?.ToString();
            FieldDefinitionEntity entity = this.fieldDefinitions.FirstOrDefault(item => string.Equals(item.FieldName, fieldName, StringComparison.CurrentCultureIgnoreCase));

            if (entity == null)
            {
                // With no match, a new entity is filled from the editor and passed to Update; its
                // FieldName is not set in this method.
                entity = new FieldDefinitionEntity();
            }
            entity.is_dispaly = chkDisplay.Checked;
            // 200 is passed as the second argument to Utils.StrToInt for the order text.
            entity.forderid = Utils.StrToInt(txtOrder.Text, 200);
            entity.is_Save = chkSave.Checked;
            entity.is_UsingFormula = chkUseFormula.Checked;
            entity.Formula = txtFormula.Text;
            entity.MaxValue = txtMaxValue.Text;
            entity.MinValue = txtMinValue.Text;
            entity.Digits = txtDigits.Text;
            entity.is_required = chkRequired.Checked;
            entity.is_autoclear = chkAutoClear.Checked;
            // When nothing is selected, FormulaLimit becomes null.
            entity.FormulaLimit = cmbFormulaLimit.SelectedItem?.ToString();

            entity.IsDropdown = this.chkDropdown.Checked;
            entity.IsShowMore = this.chkShowMore.Checked;
            entity.IsHidden = this.chkHidden.Checked;
            entity.IsBatchModify = this.chkBatchModify.Checked;
            entity.IsDisableInput = this.chkDisableInput.Checked;

            // Items of the bound combos are boxed KeyValuePair values, so the nullable 'as' yields
            // null when nothing is selected and Key gives the stored name.
            var field1 = (cmbAssociatedSource.SelectedItem as System.Collections.Generic.KeyValuePair<string, string>?)?.Key?.ToString();
            var field2 = (cmbAssociatedField.SelectedItem as System.Collections.Generic.KeyValuePair<string, string>?)?.Key?.ToString();
            if (!field1.IsEmpty() && !field2.IsEmpty())
            {
                // Stored as "source/field", which ShowField splits on '/'. Example: source "3" and
                // field "weight" give "3/weight". If either side is empty, an empty string is
                // stored instead.
                entity.AssociatedField = field1 + "/" + field2;
            }
            else
            {
                entity.AssociatedField = string.Empty;
            }

            string affectedField = (cmbSyncField.SelectedItem as System.Collections.Generic.KeyValuePair<string, string>?)?.Key?.ToString();
            // A field cannot point at itself: choosing the edited field, or the blank entry,
            // stores an empty SynchronizationUpdate.
            if (!affectedField.IsEmpty() && affectedField != fieldName)
            {
                entity.SynchronizationUpdate = affectedField;
            }
            else
            {
                entity.SynchronizationUpdate = string.Empty;
            }

            string inputFieldName = (cmbPresetField.SelectedItem as KeyValuePair<string, string>?)?.Key?.ToString();
            if (!inputFieldName.IsEmpty())
            {
                entity.PresetInfoFieldName = inputFieldName;
            }
            else
            {
                entity.PresetInfoFieldName = string.Empty;
            }

            // Text that does not parse as an int leaves divisionValue at 0, so 0 is stored.
            int.TryParse(this.txtDivisionValue.Text, out var divisionValue);
            entity.DivisionValue = divisionValue;

            // A result of 0 counts as failure. The local name, the saved flag and the display view
            // are then left untouched.
            if (FieldDefinitionBLL.Instance.Update(entity, selectedType) == 0)
            {
                MessageBox.Show(MultiLanguage.Translate("ä¿å­˜å¤±è´¥", "ä¿å­˜å¤±è´¥"));
                return;
            }

            // The key is lblFieldName.Text, which ShowField set to the raw field name, so it
            // matches the key LoadFields and ShowField translate.
            MultiLanguage.Instance.UpdateCustLang(lblFieldName.Text, txtLocalName.Text);
            this.saved = true;

            // Passes the saved display flag for this field and page type on to ShowFieldsViewBLL.
            ShowFieldsViewBLL.Instance.Display(selectedType, fieldName, entity.is_dispaly);
            MessageBox.Show(MultiLanguage.Translate("ä¿å­˜æˆåŠŸ", "ä¿å­˜æˆåŠŸ"));
            // Reloading rebuilds the tree numbering, the icons and the combos from the stored
            // rows.
            tabControl_SelectedIndexChanged(tabControl, null);
            treeFields_AfterSelect(treeFields, null);
        }
        catch (System.Exception er)
        {
            // Any exception is reported with its message. The alias and MixTabHeader writes done
            // before the failure stay in place.
            MessageBox.Show($"{MultiLanguage.Translate("ä¿å­˜å¤±è´¥", "ä¿å­˜å¤±è´¥")}:" + er.Message);
        }
    }

    private void btnReset_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Button fButton = sender as System.Windows.Forms.Button;
        foreach (ToolStripMenuItem dropDownItem in menuCopyConfig.DropDownItems)
        {
            // Hides the copy item whose Tag names the current page type, so a page cannot be
            // copied onto itself. The comparison ignores case.
            bool fPoundTypes = !poundType.ToString().Equals(dropDownItem.Tag?.ToString(), System.StringComparison.OrdinalIgnoreCase);
            dropDownItem.Visible = fPoundTypes;
        }
        // Converts the button's area to screen coordinates so the menu opens just below the
        // button's left edge.
        System.Drawing.Rectangle bounds = fButton.RectangleToScreen(this.btnReset.DisplayRectangle);
        this.menuConfig.Show(bounds.Left, bounds.Bottom);
    }

    private void cmbAssociatedSource_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        System.Windows.Forms.ComboBox fComboBox = sender as ComboBox;
        string sourceTable = (fComboBox.SelectedItem as System.Collections.Generic.KeyValuePair<string, string>?)?.Key.ToString();
        // Both dependent combos are emptied on every change, so choosing the blank source leaves
        // them with no items.
        cmbAssociatedField.Items.Clear();
        cmbPresetField.Items.Clear();
        if (!string.IsNullOrWhiteSpace(sourceTable))
        {
            string[] fields = car_planBLL.Instance.GetFields(sourceTable);
            // GetFields returning null yields an empty list. Empty names are dropped so that the
            // single blank entry inserted next is the only empty key, because ToDictionary throws
            // on duplicate keys.
            var fieldList = fields?.Where(s => !string.IsNullOrEmpty(s)).ToList() ?? new System.Collections.Generic.List<string>();
            fieldList.Insert(0, string.Empty);
            var dic = fieldList.ToDictionary(m => m, m => MultiLanguage.Translate(m, m));
            // Forces the blank entry to display as blank, whatever the translation of an empty key
            // returns.
            dic[string.Empty] = string.Empty;
            BindComboBox(cmbAssociatedField, dic);
            BindComboBox(cmbPresetField, dic);
        }
    }

    private void chkDisplay_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.CheckBox fCheckBox = sender as System.Windows.Forms.CheckBox;
        // CheckBox toggles Checked before raising Click, so this tests the new state. The count
        // comes from stored rows for the current page type; reaching 36 reverts the tick, which
        // also disables txtOrder through CheckedChanged.
        if (fCheckBox.Checked && FieldDefinitionBLL.Instance.GetDisplayFieldCount(this.poundType) >= 36)
        {
            fCheckBox.Checked = false;
            System.Windows.Forms.MessageBox.Show(MultiLanguage.Translate("最多显示36个字段", string.Empty));
        }
    }

    private void chkDisplay_CheckedChanged(object sender, System.EventArgs e)
    {
        // A display order can be entered only for displayed fields.
        this.txtOrder.Enabled = this.chkDisplay.Checked;
    }

    private void chkUseFormula_CheckedChanged(object sender, System.EventArgs e)
    {
        this.txtFormula.Enabled = this.chkUseFormula.Checked;
    }

    private void menuDeleteConfig_Click(object sender, System.EventArgs e)
    {
        var fPoundTypes = EnumHelper.GetEnumModel<PoundTypes>(this.poundType.ToString());
        // Removes every definition of the current type. FormClosed later inserts the 系统默认 rows for
        // whatever field names the page then lacks.
        FieldDefinitionBLL.Instance.DeleteDefinition(fPoundTypes);
        tabControl_SelectedIndexChanged(tabControl, null);
    }

    private void menuCopyPage_Click(object sender, System.EventArgs e)
    {
        // The source type is the clicked item's Tag and the target is the selected tab.
        // btnReset_Click hid the item for the current type, so the two differ.
        PoundTypes fPoundTypes
            = EnumHelper.GetEnumModel<PoundTypes>((sender as ToolStripMenuItem).Tag?.ToString());
        PoundTypes targetType = EnumHelper.GetEnumModel<PoundTypes>(
            tabControl.SelectedTab.Tag?.ToString());
        FieldDefinitionBLL.Instance.CopyDefinition(fPoundTypes, targetType);
        tabControl_SelectedIndexChanged(tabControl, null);
    }

    private void InitMenuImages()
    {
        foreach (System.Windows.Forms.ToolStripMenuItem fToolStripMenuItem in menuCopyConfig.DropDownItems)
        {
            // Menu Tags are imageList keys, giving each copy item the same image as its tab.
            fToolStripMenuItem.Image = imageList.Images[fToolStripMenuItem.Tag?.ToString()];
        }
    }

    private void BindEvents()
    {
        tabControl.SelectedIndexChanged += this.tabControl_SelectedIndexChanged;
        treeFields.BeforeSelect += this.treeFields_BeforeSelect;
        treeFields.AfterSelect += this.treeFields_AfterSelect;
        lvFields.DoubleClick += this.lvFields_DoubleClick;
        cmbAssociatedSource.SelectedIndexChanged += this.cmbAssociatedSource_SelectedIndexChanged;
        chkDisplay.Click += this.chkDisplay_Click;
        chkDisplay.CheckedChanged += this.chkDisplay_CheckedChanged;
        chkUseFormula.CheckedChanged += this.chkUseFormula_CheckedChanged;
    }

    private void ClearEditor()
    {
        lblFieldName.Text = string.Empty;
        // Resets every TextBox, CheckBox and ComboBox that SubControls returns for tableEditor.
        // Unchecking chkDisplay and chkUseFormula also disables the order and formula boxes
        // through their CheckedChanged handlers.
        foreach (var fControl in tableEditor.SubControls(false))
        {
            switch (fControl)
            {
                case System.Windows.Forms.TextBox fTextBox:
                    fTextBox.Clear();
                    break;
                case System.Windows.Forms.CheckBox fCheckBox:
                    fCheckBox.Checked = false;
                    break;
                case System.Windows.Forms.ComboBox fComboBox:
                    fComboBox.Text = string.Empty;
                    break;
            }
        }

        this.txtLocalName.Clear();
        // txtAlias and txtMixTabHeader sit in tableAlias, outside tableEditor, so they are cleared
        // explicitly.
        this.txtAlias.Clear();
        this.txtMixTabHeader.Clear();
    }

    private void LoadFields()
    {
        treeFields.Nodes.Clear();
        // The alias and MixTabHeader row is shown only for page types other than 系统默认.
        this.tableAlias.Visible = this.poundType != PoundTypes.系统默认;
        this.txtAlias.Text = MultiLanguage.Translate(poundType.ToString(), string.Empty);
        // Reads the same "{poundType}MixTabHeader" key that btnSave_Click writes through
        // OptionsHelper.
        this.txtMixTabHeader.Text = SysSettingHelper.ReadOptionDBString($"{this.poundType}MixTabHeader", null);

        var type = EnumHelper.GetEnumModel<PoundTypes>(tabControl.SelectedTab.Tag?.ToString());
        this.fieldDefinitions = FieldDefinitionBLL.Instance.GetList(type, true, null).ToList();

        var fieldNames = this.fieldDefinitions.Select(entity => entity.FieldName).ToArray();

        // Each list row holds the raw field name and its translation, and lvFields_DoubleClick
        // builds the formula reference from the second column.
        var items = fieldNames.Select(field => new System.Windows.Forms.ListViewItem(new[] { field, MultiLanguage.Translate(field, string.Empty) })).ToArray();
        this.lvFields.Items.Clear();
        this.lvFields.Items.AddRange(items);

        // BeginUpdate and EndUpdate suspend tree redrawing while all nodes are added.
        treeFields.BeginUpdate();
        treeFields.Nodes.Clear();
        int i = 0;

        foreach (FieldDefinitionEntity definition in this.fieldDefinitions)
        {
            var s = definition.FieldName;
            var fTranslate = MultiLanguage.Translate(s, string.Empty);
            var fIs_dispaly = definition.is_dispaly;
            // Name keeps the raw field name as the lookup key, while Text is a 1-based position
            // plus the translation. Example: the third definition with translation "Gross" shows
            // "3:Gross".
            var fTreeNode = new TreeNode(fTranslate)
            {
                Name = s,
                Text = $"{i + 1}:{fTranslate}",
                ImageKey = fIs_dispaly ? "checked" : "un_checked",
                SelectedImageKey = "Form"
            };
            this.treeFields.Nodes.Add(fTreeNode);
            i++;
        }

        treeFields.EndUpdate();

        System.Collections.Generic.List<string> fieldList = System.Linq.Enumerable.ToList(fieldNames);
        // The blank first entry lets the user clear the sync field. A definition with an empty
        // FieldName would duplicate this key and make ToDictionary throw.
        fieldList.Insert(0, string.Empty);

        System.Collections.Generic.Dictionary<string, string> fieldDic = System.Linq.Enumerable.ToDictionary(fieldList, s => s, s => MultiLanguage.Translate(s, s));
        BindComboBox(cmbSyncField, fieldDic);
    }

    private void InitControls()
    {
        treeFields.SelectedImageKey = "Form";
        // Association source keys are the blank entry plus "1" to "20", displayed through
        // translation.
        System.Collections.Generic.List<string> indexList = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(1, 20), n => n.ToString()));
        indexList.Insert(0, string.Empty);
        // Adds "blank" and "blank3" only when CzUploadPlatform contains "BDHLJDL".
        if (OptionsHelper.Options.CzUploadPlatform.Contains("BDHLJDL"))
        {
            indexList.Add("blank");
            indexList.Add("blank3");
        }
        System.Collections.Generic.Dictionary<string, string> indexDic = System.Linq.Enumerable.ToDictionary(indexList, s => s, s => MultiLanguage.Translate(s, s));
        this.BindComboBox(cmbAssociatedSource, indexDic);
        // A small image list 1 pixel wide and 20 pixels high makes each Details row of lvFields at
        // least 20 pixels tall.
        lvFields.SmallImageList = new System.Windows.Forms.ImageList { ImageSize = new System.Drawing.Size(1, 20) };
    }

    private void TranslateControls()
    {
        btnSave.Text = MultiLanguage.Translate("查询", "查询");
        btnClose.Text = MultiLanguage.Translate("确定", "确定");
        btnReset.Text = MultiLanguage.Translate("重置", "重置");
        lblField.Text = MultiLanguage.Translate("å­—段", string.Empty);
        lblLocalName.Text = MultiLanguage.Translate("å­\u0097段ä¸\u00af文", string.Empty);
        chkDisplay.Text = MultiLanguage.Translate("显示", string.Empty);
        lblOrder.Text = MultiLanguage.Translate("满足公å¼", string.Empty);
        chkSave.Text = MultiLanguage.Translate("ä¿å­˜", string.Empty);
        chkDropdown.Text = MultiLanguage.Translate("ä¸æ‹‰åˆ—表", "ä¸æ‹‰åˆ—表");
        chkBatchModify.Text = MultiLanguage.Translate("æ‰¹é‡ä¿®æ”¹", "æ‰¹é‡ä¿®æ”¹");
        chkDisableInput.Text = MultiLanguage.Translate("ç¦æ­¢è¾“å…¥", "ç¦æ­¢è¾“å…¥");
        chkUseFormula.Text = MultiLanguage.Translate("ä½¿ç”¨å…¬å¼", "ä½¿ç”¨å…¬å¼");
        lblAssociatedSource.Text = MultiLanguage.Translate("最大值", string.Empty);
        lblAssociatedField.Text = MultiLanguage.Translate("小数ä½", string.Empty);
        lblSyncField.Text = MultiLanguage.Translate("影响字段", string.Empty);
        lblPresetField.Text = MultiLanguage.Translate("关联表头", string.Empty);
        lblMinValue.Text = MultiLanguage.Translate("最å°å€¼", string.Empty);
        lblMaxValue.Text = MultiLanguage.Translate("输入ä½", string.Empty);
        chkAutoClear.Text = MultiLanguage.Translate("自动清除", string.Empty);
        chkRequired.Text = MultiLanguage.Translate("必填", string.Empty);
        foreach (System.Windows.Forms.TabPage fTabPage in tabControl.TabPages)
        {
            // Tab captions are translated with the Tag as key, the same call
            // tabControl_SelectedIndexChanged repeats for the selected tab.
            fTabPage.Text = MultiLanguage.Translate(fTabPage.Tag?.ToString(), fTabPage.Text);
        }
    }

    private void ShowField(string fieldName)
    {
        // An empty name leaves the editor as it is, as does the missing entity check below.
        if (fieldName.IsEmpty())
        {
            return;
        }

        FieldDefinitionEntity entity = this.fieldDefinitions.FirstOrDefault(item => string.Equals(item.FieldName, fieldName, StringComparison.CurrentCultureIgnoreCase));
        if (entity == null) return;

        this.lblFieldName.Text = fieldName;
        this.txtLocalName.Text = MultiLanguage.Translate(fieldName, string.Empty);
        this.chkDisplay.Text = MultiLanguage.Translate("显示", string.Empty);
        this.chkDisplay.Checked = entity.is_dispaly;
        this.txtOrder.Text = entity.forderid.ToString();
        this.chkSave.Text = MultiLanguage.Translate("ä¿å­˜", string.Empty);
        this.chkSave.Checked = entity.is_Save;
        this.chkAutoClear.Text = MultiLanguage.Translate("è‡ªåŠ¨æ¸…é™¤", string.Empty);
        this.chkAutoClear.Checked = entity.is_autoclear;
        this.chkRequired.Text = MultiLanguage.Translate("必填", string.Empty);
        this.chkRequired.Checked = entity.is_required;

        this.chkDropdown.Checked = entity.IsDropdown;
        this.chkDropdown.Text = MultiLanguage.Translate("ä¸æ‹‰åˆ—表", "ä¸æ‹‰åˆ—表");
        this.chkShowMore.Checked = entity.IsShowMore;
        this.chkShowMore.Text = MultiLanguage.Translate("支æŒå¤šä¸ª", "支æŒå¤šä¸ª");
        this.chkHidden.Checked = entity.IsHidden;
        this.chkHidden.Text = MultiLanguage.Translate("éšè—之åŽä¸å¯æ˜¾ç¤º", "éšè—之åŽä¸å¯æ˜¾ç¤º");
        this.chkBatchModify.Checked = entity.IsBatchModify;
        this.chkBatchModify.Text = MultiLanguage.Translate("æ‰¹é‡ä¿®æ”¹", "æ‰¹é‡ä¿®æ”¹");
        this.chkDisableInput.Checked = entity.IsDisableInput;
        this.chkDisableInput.Text = MultiLanguage.Translate("ç¦æ­¢è¾“å…¥", "ç¦æ­¢è¾“å…¥");

        this.chkUseFormula.Text = MultiLanguage.Translate("使用公å¼", string.Empty);
        this.chkUseFormula.Checked = entity.is_UsingFormula;
        this.txtFormula.Text = entity.Formula;
        this.cmbFormulaLimit.SelectedItem = entity.FormulaLimit;

        string field1 = string.Empty;
        string field2 = string.Empty;
        var associatedField = entity.AssociatedField;
        // Without a '/', both halves stay empty. Example: "5/gross" gives source "5" and field
        // "gross"; in "a/b/c" anything after the second part is ignored.
        if (!associatedField.IsEmpty() && associatedField.Contains("/"))
        {
            var splitString = associatedField.Split('/');
            field1 = splitString[0];
            field2 = splitString[1];
        }

        // Order matters here: a changed source index raises
        // cmbAssociatedSource_SelectedIndexChanged, which refills cmbAssociatedField and
        // cmbPresetField. Only after that can their keys be found on the following lines.
        this.cmbAssociatedSource.SelectedIndex = this.IndexOfKey(cmbAssociatedSource, field1);
        // IndexOfKey returns -1 for a key that is not listed, and SelectedIndex -1 leaves the
        // combo with no selection.
        this.cmbAssociatedField.SelectedIndex = this.IndexOfKey(cmbAssociatedField, field2);

        var fAffectedField = entity.SynchronizationUpdate;
        this.cmbSyncField.SelectedIndex = this.IndexOfKey(this.cmbSyncField, fAffectedField);

        var fInputFieldName = entity.PresetInfoFieldName;
        this.cmbPresetField.SelectedIndex = this.IndexOfKey(this.cmbPresetField, fInputFieldName);
        this.txtMinValue.Text = entity.MinValue;
        this.txtMaxValue.Text = entity.MaxValue;
        this.txtDigits.Text = entity.Digits;
        // A stored DivisionValue of 0 shows as "0".
        this.txtDivisionValue.Text = entity.DivisionValue.ToString();
    }

    private void BindComboBox(System.Windows.Forms.ComboBox comboBox, System.Collections.Generic.Dictionary<string, string> items)
    {
        if (comboBox == null || items == null) return;
        // Existing items are replaced. With a null combo or dictionary the method returns without
        // touching anything.
        comboBox.Items.Clear();
        comboBox.ValueMember = "Key";
        // Items are KeyValuePair values, so the combo displays Value, while callers read Key back
        // through SelectedItem.
        comboBox.DisplayMember = "Value";
        foreach (var fItem in items)
        {
            comboBox.Items.Add(fItem);
        }
    }

    private int IndexOfKey(System.Windows.Forms.ComboBox comboBox, string key)
    {
        // Gives the position of the first item whose Key equals key, or -1 if none matches. Every
        // item must be a KeyValuePair<string,string>, since Cast throws on any other item type.
        return comboBox.Items.Cast<System.Collections.Generic.KeyValuePair<string, string>>().Select(kvp => kvp.Key).ToList()
            .IndexOf(key);
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the container holding imageList, toolTip and menuConfig, then lets the base
        // form dispose its controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // region Design code
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldDefinitionForm));
        panelTree = new System.Windows.Forms.Panel();
        treeFields = new System.Windows.Forms.TreeView();
        imageList = new System.Windows.Forms.ImageList(components);
        toolTip = new System.Windows.Forms.ToolTip(components);
        cmbAssociatedSource = new System.Windows.Forms.ComboBox();
        cmbAssociatedField = new System.Windows.Forms.ComboBox();
        chkDisplay = new System.Windows.Forms.CheckBox();
        cmbSyncField = new System.Windows.Forms.ComboBox();
        cmbPresetField = new System.Windows.Forms.ComboBox();
        panelMain = new System.Windows.Forms.Panel();
        panelEditor = new System.Windows.Forms.Panel();
        tableEditor = new System.Windows.Forms.TableLayoutPanel();
        chkShowMore = new System.Windows.Forms.CheckBox();
        lblField = new System.Windows.Forms.Label();
        lblFieldName = new System.Windows.Forms.Label();
        lblAssociatedSource = new System.Windows.Forms.Label();
        txtFormula = new System.Windows.Forms.TextBox();
        lblLocalName = new System.Windows.Forms.Label();
        txtDigits = new System.Windows.Forms.TextBox();
        txtLocalName = new System.Windows.Forms.TextBox();
        lblDigits = new System.Windows.Forms.Label();
        lblAssociatedField = new System.Windows.Forms.Label();
        chkRequired = new System.Windows.Forms.CheckBox();
        chkHidden = new System.Windows.Forms.CheckBox();
        txtMaxValue = new System.Windows.Forms.TextBox();
        chkAutoClear = new System.Windows.Forms.CheckBox();
        lblSyncField = new System.Windows.Forms.Label();
        lblMaxValue = new System.Windows.Forms.Label();
        txtMinValue = new System.Windows.Forms.TextBox();
        lblOrder = new System.Windows.Forms.Label();
        txtOrder = new System.Windows.Forms.TextBox();
        chkSave = new System.Windows.Forms.CheckBox();
        lblMinValue = new System.Windows.Forms.Label();
        lblPresetField = new System.Windows.Forms.Label();
        chkDropdown = new System.Windows.Forms.CheckBox();
        lblFormulaLimit = new System.Windows.Forms.Label();
        cmbFormulaLimit = new System.Windows.Forms.ComboBox();
        chkUseFormula = new System.Windows.Forms.CheckBox();
        chkBatchModify = new System.Windows.Forms.CheckBox();
        chkDisableInput = new System.Windows.Forms.CheckBox();
        lblDivisionValue = new System.Windows.Forms.Label();
        txtDivisionValue = new System.Windows.Forms.TextBox();
        panelBottom = new System.Windows.Forms.Panel();
        tableAlias = new System.Windows.Forms.TableLayoutPanel();
        txtMixTabHeader = new System.Windows.Forms.TextBox();
        lblMixTabHeader = new System.Windows.Forms.Label();
        lblAlias = new System.Windows.Forms.Label();
        txtAlias = new System.Windows.Forms.TextBox();
        btnReset = new System.Windows.Forms.Button();
        btnClose = new System.Windows.Forms.Button();
        btnSave = new System.Windows.Forms.Button();
        panelFieldList = new System.Windows.Forms.Panel();
        lblFieldListHint = new System.Windows.Forms.Label();
        lvFields = new System.Windows.Forms.ListView();
        colFieldName = new System.Windows.Forms.ColumnHeader();
        colLocalName = new System.Windows.Forms.ColumnHeader();
        splitter = new System.Windows.Forms.Splitter();
        tabControl = new System.Windows.Forms.TabControl();
        tabPage1 = new System.Windows.Forms.TabPage();
        tabPage2 = new System.Windows.Forms.TabPage();
        tabPage3 = new System.Windows.Forms.TabPage();
        tabPage4 = new System.Windows.Forms.TabPage();
        tabPage5 = new System.Windows.Forms.TabPage();
        menuConfig = new System.Windows.Forms.ContextMenuStrip(components);
        menuCopyConfig = new System.Windows.Forms.ToolStripMenuItem();
        menuCopyPage1 = new System.Windows.Forms.ToolStripMenuItem();
        menuCopyPage2 = new System.Windows.Forms.ToolStripMenuItem();
        menuCopyPage3 = new System.Windows.Forms.ToolStripMenuItem();
        menuCopyPage4 = new System.Windows.Forms.ToolStripMenuItem();
        menuCopyPage5 = new System.Windows.Forms.ToolStripMenuItem();
        menuDeleteConfig = new System.Windows.Forms.ToolStripMenuItem();
        panelTree.SuspendLayout();
        panelMain.SuspendLayout();
        panelEditor.SuspendLayout();
        tableEditor.SuspendLayout();
        panelBottom.SuspendLayout();
        tableAlias.SuspendLayout();
        panelFieldList.SuspendLayout();
        tabControl.SuspendLayout();
        tabPage1.SuspendLayout();
        menuConfig.SuspendLayout();
        SuspendLayout();
        //
        // panelTree
        //
        panelTree.Controls.Add(treeFields);
        panelTree.Dock = System.Windows.Forms.DockStyle.Left;
        panelTree.Location = new System.Drawing.Point(0, 0);
        panelTree.Name = "panelTree";
        panelTree.Size = new System.Drawing.Size(194, 513);
        panelTree.TabIndex = 33;
        //
        // treeFields
        //
        treeFields.Dock = System.Windows.Forms.DockStyle.Fill;
        treeFields.ImageIndex = 0;
        treeFields.ImageList = imageList;
        treeFields.Indent = 15;
        treeFields.ItemHeight = 25;
        treeFields.Location = new System.Drawing.Point(0, 0);
        treeFields.Name = "treeFields";
        treeFields.SelectedImageIndex = 0;
        treeFields.Size = new System.Drawing.Size(194, 513);
        treeFields.TabIndex = 34;
        //
        // imageList
        //
        imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("hvf.ImageStream")));
        imageList.TransparentColor = System.Drawing.Color.White;
        imageList.Images.SetKeyName(0, "checked");
        imageList.Images.SetKeyName(1, "un_checked");
        imageList.Images.SetKeyName(2, "Form");
        imageList.Images.SetKeyName(3, "pound.out");
        imageList.Images.SetKeyName(4, "微信");
        imageList.Images.SetKeyName(5, "blue20");
        imageList.Images.SetKeyName(6, "ç½‘ç«™2");
        imageList.Images.SetKeyName(7, "è®¾ç½®-3");
        imageList.Images.SetKeyName(8, "配置文件");
        //
        // cmbAssociatedSource
        //
        cmbAssociatedSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        cmbAssociatedSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbAssociatedSource.FormattingEnabled = true;
        cmbAssociatedSource.Location = new System.Drawing.Point(344, 10);
        cmbAssociatedSource.Name = "cmbAssociatedSource";
        cmbAssociatedSource.Size = new System.Drawing.Size(137, 20);
        cmbAssociatedSource.TabIndex = 40;
        toolTip.SetToolTip(cmbAssociatedSource, "å½“å‰å­—段关è\u0081”çš„表头字段");
        //
        // cmbAssociatedField
        //
        cmbAssociatedField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        cmbAssociatedField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbAssociatedField.FormattingEnabled = true;
        cmbAssociatedField.Location = new System.Drawing.Point(344, 50);
        cmbAssociatedField.Name = "cmbAssociatedField";
        cmbAssociatedField.Size = new System.Drawing.Size(137, 20);
        cmbAssociatedField.TabIndex = 41;
        toolTip.SetToolTip(cmbAssociatedField, "å½“å‰å­—段关è\u0081”çš„表头字段");
        //
        // chkDisplay
        //
        chkDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkDisplay.AutoSize = true;
        chkDisplay.BackColor = System.Drawing.Color.Transparent;
        tableEditor.SetColumnSpan(chkDisplay, 2);
        chkDisplay.Location = new System.Drawing.Point(13, 92);
        chkDisplay.Name = "chkDisplay";
        chkDisplay.Size = new System.Drawing.Size(96, 16);
        chkDisplay.TabIndex = 35;
        chkDisplay.Tag = "显示";
        chkDisplay.Text = "显示";
        chkDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        toolTip.SetToolTip(chkDisplay, "éšè—之åŽä¸å¯æ˜¾ç¤º");
        chkDisplay.UseVisualStyleBackColor = false;
        //
        // cmbSyncField
        //
        cmbSyncField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        cmbSyncField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbSyncField.FormattingEnabled = true;
        cmbSyncField.Location = new System.Drawing.Point(344, 90);
        cmbSyncField.Name = "cmbSyncField";
        cmbSyncField.Size = new System.Drawing.Size(137, 20);
        cmbSyncField.TabIndex = 42;
        toolTip.SetToolTip(cmbSyncField, "影å“字段:");
        //
        // cmbPresetField
        //
        cmbPresetField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        cmbPresetField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbPresetField.FormattingEnabled = true;
        cmbPresetField.Location = new System.Drawing.Point(344, 130);
        cmbPresetField.Name = "cmbPresetField";
        cmbPresetField.Size = new System.Drawing.Size(137, 20);
        cmbPresetField.TabIndex = 43;
        toolTip.SetToolTip(cmbPresetField, "预设信息字段");
        //
        // panelMain
        //
        panelMain.Controls.Add(panelEditor);
        panelMain.Controls.Add(splitter);
        panelMain.Controls.Add(panelTree);
        panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        panelMain.Location = new System.Drawing.Point(3, 3);
        panelMain.Name = "panelMain";
        panelMain.Size = new System.Drawing.Size(869, 513);
        panelMain.TabIndex = 61;
        //
        // panelEditor
        //
        panelEditor.Controls.Add(tableEditor);
        panelEditor.Controls.Add(panelBottom);
        panelEditor.Controls.Add(panelFieldList);
        panelEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        panelEditor.Location = new System.Drawing.Point(196, 0);
        panelEditor.Name = "panelEditor";
        panelEditor.Size = new System.Drawing.Size(673, 513);
        panelEditor.TabIndex = 63;
        //
        // tableEditor
        //
        tableEditor.ColumnCount = 5;
        tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.93024F));
        tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.96406F));
        tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.04228F));
        tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.06343F));
        tableEditor.Controls.Add(chkShowMore, 2, 5);
        tableEditor.Controls.Add(lblField, 1, 0);
        tableEditor.Controls.Add(lblFieldName, 2, 0);
        tableEditor.Controls.Add(lblAssociatedSource, 3, 0);
        tableEditor.Controls.Add(txtFormula, 1, 9);
        tableEditor.Controls.Add(cmbAssociatedSource, 4, 0);
        tableEditor.Controls.Add(lblLocalName, 1, 1);
        tableEditor.Controls.Add(txtDigits, 4, 6);
        tableEditor.Controls.Add(txtLocalName, 2, 1);
        tableEditor.Controls.Add(lblDigits, 3, 6);
        tableEditor.Controls.Add(lblAssociatedField, 3, 1);
        tableEditor.Controls.Add(cmbAssociatedField, 4, 1);
        tableEditor.Controls.Add(chkRequired, 1, 6);
        tableEditor.Controls.Add(chkDisplay, 1, 2);
        tableEditor.Controls.Add(chkHidden, 1, 7);
        tableEditor.Controls.Add(txtMaxValue, 4, 5);
        tableEditor.Controls.Add(chkAutoClear, 1, 5);
        tableEditor.Controls.Add(lblSyncField, 3, 2);
        tableEditor.Controls.Add(cmbSyncField, 4, 2);
        tableEditor.Controls.Add(lblMaxValue, 3, 5);
        tableEditor.Controls.Add(txtMinValue, 4, 4);
        tableEditor.Controls.Add(lblOrder, 1, 3);
        tableEditor.Controls.Add(cmbPresetField, 4, 3);
        tableEditor.Controls.Add(txtOrder, 2, 3);
        tableEditor.Controls.Add(chkSave, 1, 4);
        tableEditor.Controls.Add(lblMinValue, 3, 4);
        tableEditor.Controls.Add(lblPresetField, 3, 3);
        tableEditor.Controls.Add(chkDropdown, 2, 6);
        tableEditor.Controls.Add(lblFormulaLimit, 3, 8);
        tableEditor.Controls.Add(cmbFormulaLimit, 4, 8);
        tableEditor.Controls.Add(chkUseFormula, 1, 8);
        tableEditor.Controls.Add(chkBatchModify, 2, 7);
        tableEditor.Controls.Add(chkDisableInput, 2, 4);
        tableEditor.Controls.Add(lblDivisionValue, 3, 7);
        tableEditor.Controls.Add(txtDivisionValue, 4, 7);
        tableEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        tableEditor.Location = new System.Drawing.Point(0, 0);
        tableEditor.Margin = new System.Windows.Forms.Padding(0);
        tableEditor.Name = "tableEditor";
        tableEditor.RowCount = 10;
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
        tableEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableEditor.Size = new System.Drawing.Size(484, 404);
        tableEditor.TabIndex = 67;
        //
        // chkShowMore
        //
        chkShowMore.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkShowMore.AutoSize = true;
        chkShowMore.Location = new System.Drawing.Point(112, 212);
        chkShowMore.Name = "chkShowMore";
        chkShowMore.Size = new System.Drawing.Size(96, 16);
        chkShowMore.TabIndex = 61;
        chkShowMore.Text = "支æŒå¤šä¸ª";
        chkShowMore.UseVisualStyleBackColor = true;
        //
        // lblField
        //
        lblField.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblField.AutoSize = true;
        lblField.Location = new System.Drawing.Point(12, 14);
        lblField.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblField.Name = "lblField";
        lblField.Size = new System.Drawing.Size(65, 12);
        lblField.TabIndex = 18;
        lblField.Text = "å­—段:";
        //
        // lblFieldName
        //
        lblFieldName.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblFieldName.AutoSize = true;
        lblFieldName.BackColor = System.Drawing.Color.Transparent;
        lblFieldName.Location = new System.Drawing.Point(112, 14);
        lblFieldName.Name = "lblFieldName";
        lblFieldName.Size = new System.Drawing.Size(77, 12);
        lblFieldName.TabIndex = 46;
        lblFieldName.Text = "field_1";
        //
        // lblAssociatedSource
        //
        lblAssociatedSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblAssociatedSource.AutoSize = true;
        lblAssociatedSource.Location = new System.Drawing.Point(248, 14);
        lblAssociatedSource.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblAssociatedSource.Name = "lblAssociatedSource";
        lblAssociatedSource.Size = new System.Drawing.Size(77, 12);
        lblAssociatedSource.TabIndex = 23;
        lblAssociatedSource.Text = "最大值:";
        //
        // txtFormula
        //
        tableEditor.SetColumnSpan(txtFormula, 4);
        txtFormula.Dock = System.Windows.Forms.DockStyle.Fill;
        txtFormula.Enabled = false;
        txtFormula.Font = new System.Drawing.Font("宋体", 10F);
        txtFormula.Location = new System.Drawing.Point(13, 363);
        txtFormula.Multiline = true;
        txtFormula.Name = "txtFormula";
        txtFormula.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        txtFormula.Size = new System.Drawing.Size(468, 38);
        txtFormula.TabIndex = 39;
        txtFormula.Tag = "公å¼ç¼–è¾‘";
        //
        // lblLocalName
        //
        lblLocalName.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblLocalName.AutoSize = true;
        lblLocalName.Location = new System.Drawing.Point(12, 54);
        lblLocalName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblLocalName.Name = "lblLocalName";
        lblLocalName.Size = new System.Drawing.Size(65, 12);
        lblLocalName.TabIndex = 19;
        lblLocalName.Text = "å­—段ä¸\u00af文:";
        //
        // txtDigits
        //
        txtDigits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        txtDigits.Location = new System.Drawing.Point(344, 249);
        txtDigits.Name = "txtDigits";
        txtDigits.Size = new System.Drawing.Size(137, 21);
        txtDigits.TabIndex = 56;
        txtDigits.Tag = "小数ä½";
        //
        // txtLocalName
        //
        txtLocalName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        txtLocalName.Location = new System.Drawing.Point(112, 49);
        txtLocalName.Name = "txtLocalName";
        txtLocalName.Size = new System.Drawing.Size(131, 21);
        txtLocalName.TabIndex = 34;
        //
        // lblDigits
        //
        lblDigits.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblDigits.AutoSize = true;
        lblDigits.Location = new System.Drawing.Point(248, 254);
        lblDigits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblDigits.Name = "lblDigits";
        lblDigits.Size = new System.Drawing.Size(41, 12);
        lblDigits.TabIndex = 55;
        lblDigits.Text = "小数ä½:";
        //
        // lblAssociatedField
        //
        lblAssociatedField.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblAssociatedField.AutoSize = true;
        lblAssociatedField.Location = new System.Drawing.Point(248, 54);
        lblAssociatedField.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblAssociatedField.Name = "lblAssociatedField";
        lblAssociatedField.Size = new System.Drawing.Size(89, 12);
        lblAssociatedField.TabIndex = 24;
        lblAssociatedField.Text = "关è\u0081”表头:";
        //
        // chkRequired
        //
        chkRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkRequired.AutoSize = true;
        chkRequired.BackColor = System.Drawing.Color.Transparent;
        chkRequired.Location = new System.Drawing.Point(13, 252);
        chkRequired.Name = "chkRequired";
        chkRequired.Size = new System.Drawing.Size(60, 16);
        chkRequired.TabIndex = 54;
        chkRequired.Tag = "必填";
        chkRequired.Text = "必填";
        chkRequired.UseVisualStyleBackColor = false;
        //
        // chkHidden
        //
        chkHidden.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkHidden.AutoSize = true;
        chkHidden.Location = new System.Drawing.Point(13, 292);
        chkHidden.Name = "chkHidden";
        chkHidden.Size = new System.Drawing.Size(72, 16);
        chkHidden.TabIndex = 18;
        chkHidden.Text = "ç¦æ­¢è¾“å…¥";
        chkHidden.UseVisualStyleBackColor = true;
        //
        // txtMaxValue
        //
        txtMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        txtMaxValue.Location = new System.Drawing.Point(344, 209);
        txtMaxValue.Name = "txtMaxValue";
        txtMaxValue.Size = new System.Drawing.Size(137, 21);
        txtMaxValue.TabIndex = 45;
        txtMaxValue.Tag = "最å°å€¼";
        //
        // chkAutoClear
        //
        chkAutoClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkAutoClear.AutoSize = true;
        chkAutoClear.BackColor = System.Drawing.Color.Transparent;
        chkAutoClear.Location = new System.Drawing.Point(13, 212);
        chkAutoClear.Name = "chkAutoClear";
        chkAutoClear.Size = new System.Drawing.Size(60, 16);
        chkAutoClear.TabIndex = 53;
        chkAutoClear.Tag = "自动清除";
        chkAutoClear.Text = "自动清除";
        chkAutoClear.UseVisualStyleBackColor = false;
        //
        // lblSyncField
        //
        lblSyncField.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblSyncField.AutoSize = true;
        lblSyncField.Location = new System.Drawing.Point(248, 88);
        lblSyncField.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblSyncField.Name = "lblSyncField";
        lblSyncField.Size = new System.Drawing.Size(89, 24);
        lblSyncField.TabIndex = 25;
        lblSyncField.Text = "影å“字段:";
        //
        // lblMaxValue
        //
        lblMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblMaxValue.AutoSize = true;
        lblMaxValue.Location = new System.Drawing.Point(248, 214);
        lblMaxValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblMaxValue.Name = "lblMaxValue";
        lblMaxValue.Size = new System.Drawing.Size(41, 12);
        lblMaxValue.TabIndex = 27;
        lblMaxValue.Text = "输入ä½:";
        //
        // txtMinValue
        //
        txtMinValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        txtMinValue.Location = new System.Drawing.Point(344, 169);
        txtMinValue.Name = "txtMinValue";
        txtMinValue.Size = new System.Drawing.Size(137, 21);
        txtMinValue.TabIndex = 44;
        txtMinValue.Tag = "最大值";
        //
        // lblOrder
        //
        lblOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblOrder.AutoSize = true;
        lblOrder.Location = new System.Drawing.Point(12, 134);
        lblOrder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblOrder.Name = "lblOrder";
        lblOrder.Size = new System.Drawing.Size(53, 12);
        lblOrder.TabIndex = 31;
        lblOrder.Text = "满足公å¼:";
        //
        // txtOrder
        //
        txtOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        txtOrder.Enabled = false;
        txtOrder.Location = new System.Drawing.Point(112, 129);
        txtOrder.Name = "txtOrder";
        txtOrder.Size = new System.Drawing.Size(131, 21);
        txtOrder.TabIndex = 36;
        txtOrder.Tag = "ä¿å­˜";
        //
        // chkSave
        //
        chkSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkSave.AutoSize = true;
        chkSave.BackColor = System.Drawing.Color.Transparent;
        chkSave.Location = new System.Drawing.Point(13, 172);
        chkSave.Name = "chkSave";
        chkSave.Size = new System.Drawing.Size(93, 16);
        chkSave.TabIndex = 37;
        chkSave.Tag = "ä¿å­˜";
        chkSave.Text = "ä¿å­˜å€¼";
        chkSave.UseVisualStyleBackColor = false;
        //
        // lblMinValue
        //
        lblMinValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblMinValue.AutoSize = true;
        lblMinValue.Location = new System.Drawing.Point(248, 174);
        lblMinValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblMinValue.Name = "lblMinValue";
        lblMinValue.Size = new System.Drawing.Size(41, 12);
        lblMinValue.TabIndex = 26;
        lblMinValue.Text = "最å°å€¼:";
        //
        // lblPresetField
        //
        lblPresetField.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblPresetField.AutoSize = true;
        lblPresetField.Location = new System.Drawing.Point(248, 134);
        lblPresetField.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblPresetField.Name = "lblPresetField";
        lblPresetField.Size = new System.Drawing.Size(77, 12);
        lblPresetField.TabIndex = 30;
        lblPresetField.Text = "关è\u0081”公å¼:";
        //
        // chkDropdown
        //
        chkDropdown.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkDropdown.AutoSize = true;
        chkDropdown.Location = new System.Drawing.Point(112, 252);
        chkDropdown.Name = "chkDropdown";
        chkDropdown.Size = new System.Drawing.Size(72, 16);
        chkDropdown.TabIndex = 60;
        chkDropdown.Text = "ä¸æ‹‰åˆ—表";
        chkDropdown.UseVisualStyleBackColor = true;
        //
        // lblFormulaLimit
        //
        lblFormulaLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblFormulaLimit.AutoSize = true;
        lblFormulaLimit.Location = new System.Drawing.Point(249, 334);
        lblFormulaLimit.Name = "lblFormulaLimit";
        lblFormulaLimit.Size = new System.Drawing.Size(77, 12);
        lblFormulaLimit.TabIndex = 58;
        lblFormulaLimit.Text = "支æŒå…¬å¼:";
        //
        // cmbFormulaLimit
        //
        cmbFormulaLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        cmbFormulaLimit.FormattingEnabled = true;
        cmbFormulaLimit.Items.AddRange(new object[] {
            "定值",
            "éšè—",
            "累计",
            string.Empty});
        cmbFormulaLimit.Location = new System.Drawing.Point(344, 330);
        cmbFormulaLimit.Name = "cmbFormulaLimit";
        cmbFormulaLimit.Size = new System.Drawing.Size(137, 20);
        cmbFormulaLimit.TabIndex = 59;
        //
        // chkUseFormula
        //
        chkUseFormula.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkUseFormula.AutoSize = true;
        chkUseFormula.BackColor = System.Drawing.Color.Transparent;
        tableEditor.SetColumnSpan(chkUseFormula, 2);
        chkUseFormula.Location = new System.Drawing.Point(13, 332);
        chkUseFormula.Name = "chkUseFormula";
        chkUseFormula.Size = new System.Drawing.Size(72, 16);
        chkUseFormula.TabIndex = 38;
        chkUseFormula.Tag = "使用公å¼";
        chkUseFormula.Text = "使用公å¼";
        chkUseFormula.UseVisualStyleBackColor = false;
        //
        // chkBatchModify
        //
        chkBatchModify.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkBatchModify.AutoSize = true;
        chkBatchModify.Location = new System.Drawing.Point(112, 292);
        chkBatchModify.Name = "chkBatchModify";
        chkBatchModify.Size = new System.Drawing.Size(96, 16);
        chkBatchModify.TabIndex = 62;
        chkBatchModify.Text = "æ‰¹é‡ä¿®æ”¹";
        chkBatchModify.UseVisualStyleBackColor = true;
        //
        // chkDisableInput
        //
        chkDisableInput.Anchor = System.Windows.Forms.AnchorStyles.Left;
        chkDisableInput.AutoSize = true;
        chkDisableInput.Location = new System.Drawing.Point(112, 172);
        chkDisableInput.Name = "chkDisableInput";
        chkDisableInput.Size = new System.Drawing.Size(72, 16);
        chkDisableInput.TabIndex = 63;
        chkDisableInput.Text = "ç¦æ­¢è¾“å…¥";
        chkDisableInput.UseVisualStyleBackColor = true;
        //
        // lblDivisionValue
        //
        lblDivisionValue.Anchor = System.Windows.Forms.AnchorStyles.None;
        lblDivisionValue.Location = new System.Drawing.Point(249, 287);
        lblDivisionValue.Name = "lblDivisionValue";
        lblDivisionValue.Size = new System.Drawing.Size(89, 25);
        lblDivisionValue.TabIndex = 64;
        lblDivisionValue.Text = "é™¤æ³•:";
        lblDivisionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // txtDivisionValue
        //
        txtDivisionValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        txtDivisionValue.Location = new System.Drawing.Point(344, 289);
        txtDivisionValue.Name = "txtDivisionValue";
        txtDivisionValue.Size = new System.Drawing.Size(137, 21);
        txtDivisionValue.TabIndex = 65;
        //
        // panelBottom
        //
        panelBottom.Controls.Add(tableAlias);
        panelBottom.Controls.Add(btnReset);
        panelBottom.Controls.Add(btnClose);
        panelBottom.Controls.Add(btnSave);
        panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        panelBottom.Location = new System.Drawing.Point(0, 404);
        panelBottom.Name = "panelBottom";
        panelBottom.Size = new System.Drawing.Size(484, 109);
        panelBottom.TabIndex = 66;
        //
        // tableAlias
        //
        tableAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        tableAlias.ColumnCount = 5;
        tableAlias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
        tableAlias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        tableAlias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
        tableAlias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
        tableAlias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
        tableAlias.Controls.Add(txtMixTabHeader, 3, 0);
        tableAlias.Controls.Add(lblMixTabHeader, 2, 0);
        tableAlias.Controls.Add(lblAlias, 0, 0);
        tableAlias.Controls.Add(txtAlias, 1, 0);
        tableAlias.Location = new System.Drawing.Point(3, 9);
        tableAlias.Name = "tableAlias";
        tableAlias.RowCount = 1;
        tableAlias.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableAlias.Size = new System.Drawing.Size(478, 26);
        tableAlias.TabIndex = 63;
        //
        // txtMixTabHeader
        //
        txtMixTabHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
        txtMixTabHeader.Location = new System.Drawing.Point(307, 3);
        txtMixTabHeader.Name = "txtMixTabHeader";
        txtMixTabHeader.Size = new System.Drawing.Size(81, 21);
        txtMixTabHeader.TabIndex = 64;
        //
        // lblMixTabHeader
        //
        lblMixTabHeader.Anchor = System.Windows.Forms.AnchorStyles.Right;
        lblMixTabHeader.AutoSize = true;
        lblMixTabHeader.Location = new System.Drawing.Point(248, 7);
        lblMixTabHeader.Name = "lblMixTabHeader";
        lblMixTabHeader.Size = new System.Drawing.Size(53, 12);
        lblMixTabHeader.TabIndex = 63;
        lblMixTabHeader.Text = "é è®¾å€¼:";
        //
        // lblAlias
        //
        lblAlias.Anchor = System.Windows.Forms.AnchorStyles.Right;
        lblAlias.AutoSize = true;
        lblAlias.Location = new System.Drawing.Point(31, 7);
        lblAlias.Name = "lblAlias";
        lblAlias.Size = new System.Drawing.Size(53, 12);
        lblAlias.TabIndex = 61;
        lblAlias.Text = "ä¸æ–‡åˆ«å:";
        //
        // txtAlias
        //
        txtAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        txtAlias.Location = new System.Drawing.Point(90, 3);
        txtAlias.Name = "txtAlias";
        txtAlias.Size = new System.Drawing.Size(124, 21);
        txtAlias.TabIndex = 62;
        //
        // btnReset
        //
        btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        btnReset.Image = ((System.Drawing.Image)(resources.GetObject("hvr.Image")));
        btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnReset.Location = new System.Drawing.Point(14, 54);
        btnReset.Name = "btnReset";
        btnReset.Padding = new System.Windows.Forms.Padding(5);
        btnReset.Size = new System.Drawing.Size(105, 43);
        btnReset.TabIndex = 60;
        btnReset.Text = "é‡ç½®";
        btnReset.UseVisualStyleBackColor = true;
        btnReset.Click += new System.EventHandler(btnReset_Click);
        //
        // btnClose
        //
        btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        btnClose.Image = ((System.Drawing.Image)(resources.GetObject("hvs.Image")));
        btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnClose.Location = new System.Drawing.Point(372, 54);
        btnClose.Name = "btnClose";
        btnClose.Padding = new System.Windows.Forms.Padding(3);
        btnClose.Size = new System.Drawing.Size(105, 43);
        btnClose.TabIndex = 57;
        btnClose.Text = "ä¿å­˜";
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += new System.EventHandler(btnClose_Click);
        //
        // btnSave
        //
        btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        btnSave.Image = ((System.Drawing.Image)(resources.GetObject("hvt.Image")));
        btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        btnSave.Location = new System.Drawing.Point(193, 54);
        btnSave.Name = "btnSave";
        btnSave.Padding = new System.Windows.Forms.Padding(3);
        btnSave.Size = new System.Drawing.Size(105, 43);
        btnSave.TabIndex = 28;
        btnSave.Text = "查询";
        btnSave.UseVisualStyleBackColor = true;
        btnSave.Click += new System.EventHandler(btnSave_Click);
        //
        // panelFieldList
        //
        panelFieldList.Controls.Add(lblFieldListHint);
        panelFieldList.Controls.Add(lvFields);
        panelFieldList.Dock = System.Windows.Forms.DockStyle.Right;
        panelFieldList.Location = new System.Drawing.Point(484, 0);
        panelFieldList.Name = "panelFieldList";
        panelFieldList.Size = new System.Drawing.Size(189, 513);
        panelFieldList.TabIndex = 65;
        //
        // lblFieldListHint
        //
        lblFieldListHint.AutoSize = true;
        lblFieldListHint.BackColor = System.Drawing.Color.Transparent;
        lblFieldListHint.Location = new System.Drawing.Point(27, 18);
        lblFieldListHint.Name = "lblFieldListHint";
        lblFieldListHint.Size = new System.Drawing.Size(113, 12);
        lblFieldListHint.TabIndex = 17;
        lblFieldListHint.Text = "è¯·åŒå¼¹å‡»å­—段添加";
        //
        // lvFields
        //
        lvFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        lvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            colFieldName,
            colLocalName});
        lvFields.FullRowSelect = true;
        lvFields.GridLines = true;
        lvFields.HideSelection = false;
        lvFields.Location = new System.Drawing.Point(6, 44);
        lvFields.Name = "lvFields";
        lvFields.Size = new System.Drawing.Size(178, 466);
        lvFields.TabIndex = 16;
        lvFields.UseCompatibleStateImageBehavior = false;
        lvFields.View = System.Windows.Forms.View.Details;
        //
        // colFieldName
        //
        colFieldName.Text = "å­—段";
        colFieldName.Width = 100;
        //
        // colLocalName
        //
        colLocalName.Text = "ä¸æ–‡å";
        colLocalName.Width = 90;
        //
        // splitter
        //
        splitter.BackColor = System.Drawing.Color.Green;
        splitter.Location = new System.Drawing.Point(194, 0);
        splitter.Name = "splitter";
        splitter.Size = new System.Drawing.Size(2, 513);
        splitter.TabIndex = 62;
        splitter.TabStop = false;
        //
        // tabControl
        //
        tabControl.Controls.Add(tabPage1);
        tabControl.Controls.Add(tabPage2);
        tabControl.Controls.Add(tabPage3);
        tabControl.Controls.Add(tabPage4);
        tabControl.Controls.Add(tabPage5);
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.ImageList = imageList;
        tabControl.Location = new System.Drawing.Point(0, 0);
        tabControl.Name = "tabControl";
        tabControl.SelectedIndex = 0;
        tabControl.Size = new System.Drawing.Size(883, 546);
        tabControl.TabIndex = 62;
        tabControl.Tag = string.Empty;
        //
        // tabPage1
        //
        tabPage1.Controls.Add(panelMain);
        tabPage1.ImageKey = "pound.out";
        tabPage1.Location = new System.Drawing.Point(4, 23);
        tabPage1.Name = "tabPage1";
        tabPage1.Padding = new System.Windows.Forms.Padding(3);
        tabPage1.Size = new System.Drawing.Size(875, 519);
        tabPage1.TabIndex = 0;
        tabPage1.Tag = "微信";
        tabPage1.Text = "å¾®ä¿¡é¡µé¢";
        tabPage1.UseVisualStyleBackColor = true;
        //
        // tabPage2
        //
        tabPage2.ImageKey = "pound.out";
        tabPage2.Location = new System.Drawing.Point(4, 23);
        tabPage2.Name = "tabPage2";
        tabPage2.Padding = new System.Windows.Forms.Padding(3);
        tabPage2.Size = new System.Drawing.Size(875, 519);
        tabPage2.TabIndex = 1;
        tabPage2.Tag = "ç½‘ç«™2";
        tabPage2.Text = "ç½‘ç«™2";
        tabPage2.UseVisualStyleBackColor = true;
        //
        // tabPage3
        //
        tabPage3.ImageKey = "pound.out";
        tabPage3.Location = new System.Drawing.Point(4, 23);
        tabPage3.Name = "tabPage3";
        tabPage3.Padding = new System.Windows.Forms.Padding(3);
        tabPage3.Size = new System.Drawing.Size(875, 519);
        tabPage3.TabIndex = 2;
        tabPage3.Tag = "blue20";
        tabPage3.Text = "ç½‘ç«™";
        tabPage3.UseVisualStyleBackColor = true;
        //
        // tabPage4
        //
        tabPage4.ImageKey = "pound.out";
        tabPage4.Location = new System.Drawing.Point(4, 23);
        tabPage4.Name = "tabPage4";
        tabPage4.Padding = new System.Windows.Forms.Padding(3);
        tabPage4.Size = new System.Drawing.Size(875, 519);
        tabPage4.TabIndex = 3;
        tabPage4.Tag = "è®¾ç½®-3";
        tabPage4.Text = "ç»¼åˆè®¾ç½®";
        tabPage4.UseVisualStyleBackColor = true;
        //
        // tabPage5
        //
        tabPage5.ImageKey = "pound.out";
        tabPage5.Location = new System.Drawing.Point(4, 23);
        tabPage5.Name = "tabPage5";
        tabPage5.Padding = new System.Windows.Forms.Padding(3);
        tabPage5.Size = new System.Drawing.Size(875, 519);
        tabPage5.TabIndex = 4;
        tabPage5.Tag = "配置文件";
        tabPage5.Text = "ç³»ç»Ÿè®¾ç½®";
        tabPage5.UseVisualStyleBackColor = true;
        //
        // menuConfig
        //
        menuConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuCopyConfig,
            menuDeleteConfig});
        menuConfig.Name = "menuConfig";
        menuConfig.Size = new System.Drawing.Size(161, 48);
        //
        // menuCopyConfig
        //
        menuCopyConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuCopyPage1,
            menuCopyPage2,
            menuCopyPage3,
            menuCopyPage4,
            menuCopyPage5});
        menuCopyConfig.Name = "menuCopyConfig";
        menuCopyConfig.Size = new System.Drawing.Size(160, 22);
        menuCopyConfig.Text = "å¤åˆ¶é…ç½®";
        //
        // menuCopyPage1
        //
        menuCopyPage1.Name = "menuCopyPage1";
        menuCopyPage1.Size = new System.Drawing.Size(124, 22);
        menuCopyPage1.Tag = "微信";
        menuCopyPage1.Text = "å¾®ä¿¡é¡µé¢";
        menuCopyPage1.Click += new System.EventHandler(menuCopyPage_Click);
        //
        // menuCopyPage2
        //
        menuCopyPage2.Name = "menuCopyPage2";
        menuCopyPage2.Size = new System.Drawing.Size(124, 22);
        menuCopyPage2.Tag = "ç½‘ç«™2";
        menuCopyPage2.Text = "ç½‘ç«™2";
        menuCopyPage2.Click += new System.EventHandler(menuCopyPage_Click);
        //
        // menuCopyPage3
        //
        menuCopyPage3.Name = "menuCopyPage3";
        menuCopyPage3.Size = new System.Drawing.Size(124, 22);
        menuCopyPage3.Tag = "blue20";
        menuCopyPage3.Text = "ç½‘ç«™";
        menuCopyPage3.Click += new System.EventHandler(menuCopyPage_Click);
        //
        // menuCopyPage4
        //
        menuCopyPage4.Name = "menuCopyPage4";
        menuCopyPage4.Size = new System.Drawing.Size(124, 22);
        menuCopyPage4.Tag = "è®¾ç½®-3";
        menuCopyPage4.Text = "ç»¼åˆè®¾ç½®";
        menuCopyPage4.Click += new System.EventHandler(menuCopyPage_Click);
        //
        // menuCopyPage5
        //
        menuCopyPage5.Name = "menuCopyPage5";
        menuCopyPage5.Size = new System.Drawing.Size(124, 22);
        menuCopyPage5.Tag = "配置文件";
        menuCopyPage5.Text = "ç³»ç»Ÿè®¾ç½®";
        menuCopyPage5.Click += new System.EventHandler(menuCopyPage_Click);
        //
        // menuDeleteConfig
        //
        menuDeleteConfig.Name = "menuDeleteConfig";
        menuDeleteConfig.Size = new System.Drawing.Size(160, 22);
        menuDeleteConfig.Text = "删除当前页é…ç½®";
        menuDeleteConfig.Click += new System.EventHandler(menuDeleteConfig_Click);
        //
        // SetFieldForm
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoScroll = true;
        ClientSize = new System.Drawing.Size(883, 546);
        Controls.Add(tabControl);
        Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
        KeyPreview = true;
        Name = "SetFieldForm";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "SetFieldForm";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(FieldDefinitionForm_FormClosing);
        FormClosed += new System.Windows.Forms.FormClosedEventHandler(FieldDefinitionForm_FormClosed);
        Load += new System.EventHandler(FieldDefinitionForm_Load);
        panelTree.ResumeLayout(false);
        panelMain.ResumeLayout(false);
        panelEditor.ResumeLayout(false);
        tableEditor.ResumeLayout(false);
        tableEditor.PerformLayout();
        panelBottom.ResumeLayout(false);
        tableAlias.ResumeLayout(false);
        tableAlias.PerformLayout();
        panelFieldList.ResumeLayout(false);
        panelFieldList.PerformLayout();
        tabControl.ResumeLayout(false);
        tabPage1.ResumeLayout(false);
        menuConfig.ResumeLayout(false);
        ResumeLayout(false);
    }
    // endregion Design code
}
