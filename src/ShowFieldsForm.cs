/*
 * Lets the user choose, for each weighing type, which fields a list shows, along with each field's
 * left margin and visibility. These settings are kept as database rows, plus one ini setting. Each
 * tab's Tag names a PoundTypes value. Switching tabs moves the one shared grid panel onto that
 * tab, sets currPoundType and rebuilds the grid through LoadShowFields. Saving deletes the type's
 * stored rows and inserts the visible grid rows. It then passes their translations to the custom
 * language store, refreshes the ShowFieldsViewBLL cache and closes the form. Copy and clear change
 * rows through ShowFieldsViewBLL and then reload the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

public sealed class ShowFieldsForm : Form
{
    /// <summary>
    /// Holds 皮重 rows. For 皮重, LoadShowFields and the save path both use this table without
    /// filtering on FieldType.
    /// </summary>
    private readonly string showFieldsTable = "ShowFieldsView";
    /// <summary>
    /// Table used for every weighing type other than 皮重. It is decoded once when the form is
    /// constructed.
    /// </summary>
    private readonly string goodsFieldsTable = Encoding.UTF8.GetString(Convert.FromBase64String("RmllbGRUeXBl"));
    /// <summary>
    /// Set only in tabControlTypes_SelectedIndexChanged. That handler is attached after
    /// SelectedIndex is set to 0, so this holds default(PoundTypes) until the first tab switch.
    /// </summary>
    private PoundTypes currPoundType;
    private IniFile iniFile;
    private IContainer components;
    private Panel panelShowFields;
    private ImageList imageListCode;
    private ContextMenuStrip contextMenuStripSchemes;
    private ToolStripMenuItem copyFromToolStripMenuItem;
    private ToolStripMenuItem clearToolStripMenuItem;
    private DataGridView dataGridViewFields;
    private TabControl tabControlTypes;
    private TabPage tabPageReceive;
    private TabPage tabPageSend;
    private TabPage tabPagePurchase;
    private TabPage tabPageSell;
    private TabPage tabPageOther;
    private DataGridViewTextBoxColumn colLanguageDesc;
    private DataGridViewTextBoxColumn colFieldDesc;
    private DataGridViewTextBoxColumn colTxtLeftMargin;
    private DataGridViewCheckBoxColumn colIsVisable;
    private Panel panelBottom;
    private CheckBox chkShowLanguage;
    private Button btnSchemes;
    private Button btnCancel;
    private Button btnLoadSchemes;
    private Button btnSaveSchemes;
    private ToolStripMenuItem receiveToolStripMenuItem;
    private ToolStripMenuItem sendToolStripMenuItem;
    private ToolStripMenuItem purchaseToolStripMenuItem;
    private ToolStripMenuItem sellToolStripMenuItem;
    private ToolStripMenuItem otherToolStripMenuItem;

    /// <summary>
    /// InitializeComponent must run first so the controls exist. The form-wide Translate runs
    /// before InitLangText and InitMenuImages, so their explicit captions and tab texts replace
    /// whatever it set.
    /// </summary>
    public ShowFieldsForm()
    {
        InitializeComponent();
        iniFile = new IniFile(GlobalVars.IniFilePath, 10240);
        MultiLanguage.Translate(Name, this, true);
        InitLangText();
        SkinManager.ApplySkin(this, true, new Control[] { });
        this.EscapeToQuit();
        InitMenuImages();
    }

    private void ShowFieldsForm_Load(object sender, EventArgs e)
    {
        // Runs before the first load, so the font settings and the row-number handler already
        // apply when the grid is first bound.
        InitDataGridView();
        // Reads the "True"/"False" string that chkShowLanguage_Click writes with bool.ToString.
        chkShowLanguage.Checked = BaseTypeExt.ToBoolean(iniFile.Read("Receive", "ListShowFields", string.Empty));
        // The extra 100 pixels matches the width chkShowLanguage_Click adds or removes when the
        // language column is toggled.
        Width = chkShowLanguage.Checked ? Width + 100 : Width;
        // The default list is updated before the first load, so LoadShowFields queries the updated
        // rows.
        ShowFieldsViewBLL.Instance.UpdateDefaultShowFieldList();
        LoadShowFields();
    }

    private void tabControlTypes_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A single grid panel is shared by all tabs. It is moved onto whichever page is selected
        // instead of each page having its own grid.
        panelShowFields.Parent = tabControlTypes.SelectedTab;
        // The tab's Tag holds the PoundTypes name. The pound type always comes from the selected
        // tab, never from the tab's text.
        currPoundType = EnumHelper.GetEnumModel<PoundTypes>(tabControlTypes.SelectedTab.Tag?.ToString());
        // The copy/clear menu is hidden for 皮重.
        btnSchemes.Visible = currPoundType != PoundTypes.皮重;

        //设置 TabControl 图标
        foreach (TabPage x in tabControlTypes.TabPages) x.ImageKey = tabControlTypes.SelectedTab == x ? x.Tag?.ToString() : "重量配置";

        //清空列表控件
        dataGridViewFields.DataSource = null;
        // Rows.Clear removes any rows left over once the binding is dropped. LoadShowFields then
        // also clears the columns.
        dataGridViewFields.Rows.Clear();
        LoadShowFields();
    }

    private void btnSaveSchemes_Click(object sender, EventArgs e)
    {
        // DataSource is null when LoadShowFields found no rows for the type. In that case the
        // method returns before anything is deleted or inserted.
        var dataTable = dataGridViewFields.DataSource as DataTable;
        if (dataTable == null) return;

        //需要保存的数据项
        var dataRows = dataTable.AsEnumerable()
            .Where(m => m.Field<bool>("IsVisable"))
            .Select(m => new Tuple<string, object, object, object, object>(string.Format("{0}", currPoundType), m["FieldDesc"], m["LanguageDesc"], m["TxtLeftMargin"], m["IsVisable"]))
            .ToList();

        //保存到数据库中
        var dbName = showFieldsTable;
        // 皮重 rows go to the ShowFieldsView table; every other weighing type writes to the table
        // named by goodsFieldsTable, which also carries a FinalScreen column.
        if (currPoundType != PoundTypes.皮重) dbName = goodsFieldsTable;

        // The tuple list supplies @Item1 to @Item5 by property name. Item1 is the pound type name,
        // and the other four are taken from the grid row.
        var sql = "insert into " + dbName + "(FieldType, FieldDesc, LanguageDesc, TxtLeftMargin, IsVisable) values (@Item1,@Item2,@Item3,@Item4,@Item5)";
        // FinalScreen is bound to @Item1, so it gets the same pound type string as FieldType.
        // LoadShowFields filters on both columns, so rows saved here are found again only while
        // the two stay equal.
        if (currPoundType != PoundTypes.皮重) sql = "insert into " + dbName + "(FieldType, FieldDesc, LanguageDesc, TxtLeftMargin, IsVisable, FinalScreen) values (@Item1,@Item2,@Item3,@Item4,@Item5,@Item1)";

        // The rows that LoadShowFields shows for this type are removed first, so a save replaces
        // them instead of adding them again.
        var deleteSql = "delete from " + dbName + " Where FieldDesc is not null and FieldDesc <> ''";
        if (currPoundType != PoundTypes.皮重) deleteSql = "delete from " + dbName + " Where FieldType = @Item1 and FinalScreen = @Item1";
        // The 皮重 delete statement has no parameters, so the anonymous Item1 value is used only by
        // the other statement.
        SystemSettingsBLL.Instance.Dapper.ExecuteBySql(deleteSql, new { Item1 = string.Format("{0}", currPoundType) });
        // A partial insert counts as failure. For example, 5 visible rows with only 4 inserted
        // shows the message box for 5 seconds and keeps the form open. In that case the language
        // file and the cache are left untouched.
        if (SystemSettingsBLL.Instance.Dapper.ExecuteBySql(sql, dataRows) < dataRows.Count())
        {
            TimeoutMessageBox.Show(MultiLanguage.Translate("", ""), null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            return;
        }

        //保存多语言配置文件
        var addLangs = dataTable.AsEnumerable()
            .Where(m => m.Field<bool>("IsVisable"))
            .GroupBy(m => m["FieldDesc"].ToString(), StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.First()["LanguageDesc"].ToString(), StringComparer.OrdinalIgnoreCase);
        // Keys are compared ignoring case, so duplicate FieldDesc values such as "Weight" and
        // "weight" keep the first row's LanguageDesc. That column is read-only in the grid, so the
        // values come from the translations filled in by LoadShowFields.
        MultiLanguage.Instance.UpdateCustLang(addLangs);

        //关闭窗体
        ShowFieldsViewBLL.Instance.RefreshCache();
        // Reached only when every visible row was inserted. The failure branch returns earlier and
        // leaves the form open.
        Close();
    }

    private void btnLoadSchemes_Click(object sender, EventArgs e)
    {
        // Rebuilds the grid from the database, so any unsaved edits in the grid are discarded.
        LoadShowFields();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btnSchemes_Click(object sender, EventArgs e)
    {
        // Wired only to btnSchemes, so the cast gives that button.
        var ctrl = sender as Button;
        foreach (ToolStripMenuItem x in copyFromToolStripMenuItem.DropDownItems)
        {
            // The current type is hidden from the copy list, so a type is never offered as a copy
            // source for itself.
            var flag = !currPoundType.ToString().Equals(x.Tag?.ToString(), StringComparison.OrdinalIgnoreCase);
            // Compares the enum name with the menu item's Tag (收货, 发货, 采购, 销售 or 其他), ignoring
            // case.
            x.Visible = flag;
        }

        // The menu opens just below the button's bottom-left corner, in screen coordinates.
        var read = ctrl.RectangleToScreen(btnSchemes.DisplayRectangle);
        contextMenuStripSchemes.Show(read.Left, read.Bottom);
    }

    private void chkShowLanguage_Click(object sender, EventArgs e)
    {
        // The guard covers the case where LoadShowFields returned early and the grid has no
        // columns.
        if (dataGridViewFields.Columns.Count > 0) dataGridViewFields.Columns[0].Visible = chkShowLanguage.Checked;
        // This relies on the checkbox state being already toggled when Click fires, so width grows
        // by 100 on check and shrinks by 100 on uncheck.
        Width = chkShowLanguage.Checked ? Width + 100 : Width - 100; //隐藏列时，重新计算窗体宽度高度

        // Stored as "True" or "False", which ShowFieldsForm_Load reads back on the next open.
        iniFile.Write("Receive", "ListShowFields", chkShowLanguage.Checked + "");
    }

    private void dataGridViewFields_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
    {
        // Row headers show 1-based row numbers. For example, the row at index 0 shows "1".
        e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
    }

    private void copyFromMenuItem_Click(object sender, EventArgs e)
    {
        // Each copy menu item's Tag holds a PoundTypes name, which EnumHelper maps back to the
        // enum value.
        var fromType = EnumHelper.GetEnumModel<PoundTypes>((sender as ToolStripMenuItem).Tag?.ToString());
        // Copies the source type's rows into the type currently selected. The grid is reloaded
        // afterwards so it shows the copied rows.
        ShowFieldsViewBLL.Instance.CopyShowFields(fromType, currPoundType);

        //更新数据展示
        LoadShowFields();
    }

    private void clearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Removes the stored rows for the current type only.
        ShowFieldsViewBLL.Instance.DeleteShowFields(currPoundType);

        // The tab-change handler is called directly so the grid is cleared and reloaded exactly as
        // on a real tab switch. Its EventArgs argument is not used.
        tabControlTypes_SelectedIndexChanged(tabControlTypes, null);
    }

    /// <summary>
    /// Menu item Tags double as image keys in imageListCode, and tab Tags serve as translation
    /// keys. If a key has no translation, the designer text is used as the fallback.
    /// </summary>
    private void InitMenuImages()
    {
        //设置菜单图标
        foreach (ToolStripMenuItem x in copyFromToolStripMenuItem.DropDownItems) x.Image = imageListCode.Images[x.Tag?.ToString()];

        //选项卡多语言
        foreach (TabPage x in tabControlTypes.TabPages) x.Text = MultiLanguage.Translate(x.Tag?.ToString(), x.Text);
    }

    /// <summary>
    /// Runs after the form-wide Translate, so these three captions come only from the keys given
    /// here.
    /// </summary>
    private void InitLangText()
    {
        btnSchemes.Text = MultiLanguage.Translate("连接方式", "连接方式");
        btnSaveSchemes.Text = MultiLanguage.Translate("加载配置", "加载配置");
        btnLoadSchemes.Text = MultiLanguage.Translate("保存配置", "保存配置");
    }

    /// <summary>
    /// This rebuilds the grid for currPoundType. If no rows exist for the type, the grid is left
    /// empty with no columns.
    /// </summary>
    private void LoadShowFields()
    {
        //清空列表控件
        dataGridViewFields.DataSource = null;
        // The designer columns are cleared, so the grid columns come only from the DataTable's
        // column order: LanguageDesc, FieldDesc, TxtLeftMargin, IsVisable, FieldType.
        dataGridViewFields.Columns.Clear();

        //如果该类型的数据项都不存在, 直接退出
        if (!ShowFieldsViewBLL.Instance.ShowFieldTypeExists(currPoundType)) return;

        //追加自定义的字段
        var userCustKey = Encoding.UTF8.GetString(Convert.FromBase64String("SXNDdXN0b21lcg=="));
        // Every returned row carries the same literal FieldType value, decoded above, instead of
        // the stored column.
        var sql = "Select '' as LanguageDesc, FieldDesc, TxtLeftMargin, IsVisable, '" + userCustKey + "' as FieldType From " + showFieldsTable + " Where FieldDesc is not null and FieldDesc <> ''";
        // For types other than 皮重, rows are matched on both FieldType and FinalScreen, mirroring
        // how btnSaveSchemes_Click writes them.
        if (currPoundType != PoundTypes.皮重) sql = string.Format("Select '' as LanguageDesc, FieldDesc, TxtLeftMargin, IsVisable, '{0}' as FieldType From {1} Where FieldType = '{2}' and FinalScreen = '{2}'", userCustKey, goodsFieldsTable, currPoundType);

        // The select starts LanguageDesc as an empty string, so every translation cell starts
        // blank until the loop below fills it.
        var dataTable = ShowFieldsViewBLL.Instance.GetDataTable(sql);

        // The LanguageDesc column is selected as an empty string and filled here with each
        // FieldDesc's translation. The fallback is empty, so fields with no translation show a
        // blank cell.
        foreach (DataRow x in dataTable.Rows)
            x["LanguageDesc"] = MultiLanguage.Translate(x["FieldDesc"].ToString(), string.Empty);

        // Binding happens after the translations are written, so the grid shows them from the
        // first paint.
        dataGridViewFields.DataSource = dataTable;
        // The column indexes below assume the select order above. Reordering the SQL columns
        // shifts every caption and width.
        dataGridViewFields.Columns[0].Visible = chkShowLanguage.Checked;
        dataGridViewFields.Columns[0].HeaderText = "多语言配置";
        dataGridViewFields.Columns[1].HeaderText = "备注";
        dataGridViewFields.Columns[2].HeaderText = "左边距";
        dataGridViewFields.Columns[3].HeaderText = "显示";
        dataGridViewFields.Columns[0].Width = 200;
        dataGridViewFields.Columns[1].Width = 200;
        dataGridViewFields.Columns[2].Width = 100;
        dataGridViewFields.Columns[3].Width = 100;
        // Only the translation column is locked. FieldDesc, TxtLeftMargin and IsVisable stay
        // editable, and btnSaveSchemes_Click saves their edited values.
        dataGridViewFields.Columns[0].ReadOnly = true;
    }

    private void InitDataGridView()
    {
        dataGridViewFields.Font = new Font(dataGridViewFields.Font.FontFamily, 12, dataGridViewFields.Font.Style);
        dataGridViewFields.EnableHeadersVisualStyles = false;
        dataGridViewFields.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridViewFields.GridColor = Color.FromArgb(27, 64, 148);
        // AllCells sizes each row's height to fit its tallest cell, including the 12-point text.
        dataGridViewFields.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        //设置列头字体和大小.
        dataGridViewFields.Font = new Font(dataGridViewFields.ColumnHeadersDefaultCellStyle.Font.Name, dataGridViewFields.ColumnHeadersDefaultCellStyle.Font.Size);

        //序号自动递增
        dataGridViewFields.RowStateChanged += new DataGridViewRowStateChangedEventHandler(dataGridViewFields_RowStateChanged);
    }

    /// <summary>
    /// components owns imageListCode and contextMenuStripSchemes, which are created with it, so
    /// disposing it releases both.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each tab page and copy menu item gets a Tag naming a weighing type, which the handlers read.
    /// The four designer grid columns are replaced the first time LoadShowFields clears the
    /// columns.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowFieldsForm));
        panelShowFields = new Panel();
        dataGridViewFields = new DataGridView();
        colLanguageDesc = new DataGridViewTextBoxColumn();
        colFieldDesc = new DataGridViewTextBoxColumn();
        colTxtLeftMargin = new DataGridViewTextBoxColumn();
        colIsVisable = new DataGridViewCheckBoxColumn();
        imageListCode = new ImageList(components);
        contextMenuStripSchemes = new ContextMenuStrip(components);
        copyFromToolStripMenuItem = new ToolStripMenuItem();
        receiveToolStripMenuItem = new ToolStripMenuItem();
        sendToolStripMenuItem = new ToolStripMenuItem();
        purchaseToolStripMenuItem = new ToolStripMenuItem();
        sellToolStripMenuItem = new ToolStripMenuItem();
        otherToolStripMenuItem = new ToolStripMenuItem();
        clearToolStripMenuItem = new ToolStripMenuItem();
        tabControlTypes = new TabControl();
        tabPageReceive = new TabPage();
        tabPageSend = new TabPage();
        tabPagePurchase = new TabPage();
        tabPageSell = new TabPage();
        tabPageOther = new TabPage();
        panelBottom = new Panel();
        chkShowLanguage = new CheckBox();
        btnSchemes = new Button();
        btnCancel = new Button();
        btnLoadSchemes = new Button();
        btnSaveSchemes = new Button();
        panelShowFields.SuspendLayout();
        ((ISupportInitialize)dataGridViewFields).BeginInit();
        contextMenuStripSchemes.SuspendLayout();
        tabControlTypes.SuspendLayout();
        tabPageReceive.SuspendLayout();
        panelBottom.SuspendLayout();
        SuspendLayout();
        panelShowFields.Controls.Add(dataGridViewFields);
        panelShowFields.Dock = DockStyle.Fill;
        panelShowFields.Location = new Point(3, 3);
        panelShowFields.Name = "panelShowFields";
        panelShowFields.Size = new Size(600, 503);
        panelShowFields.TabIndex = 2;
        dataGridViewFields.AccessibleRole = AccessibleRole.None;
        dataGridViewFields.AllowUserToAddRows = false;
        dataGridViewFields.AllowUserToDeleteRows = false;
        dataGridViewFields.BackgroundColor = Color.White;
        dataGridViewFields.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewFields.Columns.AddRange(new DataGridViewColumn[] {
            colLanguageDesc,
            colFieldDesc,
            colTxtLeftMargin,
            colIsVisable});
        dataGridViewFields.Dock = DockStyle.Fill;
        dataGridViewFields.Location = new Point(0, 0);
        dataGridViewFields.Name = "dataGridView_Fields";
        dataGridViewFields.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
        dataGridViewFields.RowTemplate.Height = 23;
        dataGridViewFields.Size = new Size(600, 503);
        dataGridViewFields.TabIndex = 2;
        colLanguageDesc.HeaderText = "多语言字段";
        colLanguageDesc.Name = "LanguageDesc";
        colLanguageDesc.ReadOnly = true;
        colFieldDesc.HeaderText = "备注";
        colFieldDesc.Name = "FieldDesc";
        colFieldDesc.ReadOnly = true;
        colTxtLeftMargin.HeaderText = "左边距";
        colTxtLeftMargin.Name = "TxtLeftMargin";
        colIsVisable.HeaderText = "显示";
        colIsVisable.Name = "IsVisable";
        imageListCode.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListCode.ImageStream")));
        imageListCode.TransparentColor = Color.White;
        imageListCode.Images.SetKeyName(0, "收货数据项");
        imageListCode.Images.SetKeyName(1, "发货数据项");
        imageListCode.Images.SetKeyName(2, "查询数据项");
        imageListCode.Images.SetKeyName(3, "重量配置");
        imageListCode.Images.SetKeyName(4, "收货");
        imageListCode.Images.SetKeyName(5, "采购");
        imageListCode.Images.SetKeyName(6, "发货");
        imageListCode.Images.SetKeyName(7, "销售");
        imageListCode.Images.SetKeyName(8, "其他");
        imageListCode.Images.SetKeyName(9, "截止到");
        contextMenuStripSchemes.Items.AddRange(new ToolStripItem[] {
            copyFromToolStripMenuItem,
            clearToolStripMenuItem});
        contextMenuStripSchemes.Name = "contextMenuStrip_schemes";
        contextMenuStripSchemes.Size = new Size(161, 48);
        copyFromToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            receiveToolStripMenuItem,
            sendToolStripMenuItem,
            purchaseToolStripMenuItem,
            sellToolStripMenuItem,
            otherToolStripMenuItem});
        copyFromToolStripMenuItem.Name = "copyFromToolStripMenuItem";
        copyFromToolStripMenuItem.Size = new Size(160, 22);
        copyFromToolStripMenuItem.Text = "复制数据项从";
        receiveToolStripMenuItem.Name = "RecevieToolStripMenuItem";
        receiveToolStripMenuItem.Size = new Size(124, 22);
        receiveToolStripMenuItem.Tag = "收货";
        receiveToolStripMenuItem.Text = "收货数据项";
        receiveToolStripMenuItem.Click += new EventHandler(copyFromMenuItem_Click);
        sendToolStripMenuItem.Name = "sendToolStripMenuItem1";
        sendToolStripMenuItem.Size = new Size(124, 22);
        sendToolStripMenuItem.Tag = "发货";
        sendToolStripMenuItem.Text = "发货数据项";
        sendToolStripMenuItem.Click += new EventHandler(copyFromMenuItem_Click);
        purchaseToolStripMenuItem.Name = "sendToolStripMenuItem";
        purchaseToolStripMenuItem.Size = new Size(124, 22);
        purchaseToolStripMenuItem.Tag = "采购";
        purchaseToolStripMenuItem.Text = "采购数据项";
        purchaseToolStripMenuItem.Click += new EventHandler(copyFromMenuItem_Click);
        sellToolStripMenuItem.Name = "sellToolStripMenuItem";
        sellToolStripMenuItem.Size = new Size(124, 22);
        sellToolStripMenuItem.Tag = "销售";
        sellToolStripMenuItem.Text = "销售数据项";
        sellToolStripMenuItem.Click += new EventHandler(copyFromMenuItem_Click);
        otherToolStripMenuItem.Name = "otherToolStripMenuItem";
        otherToolStripMenuItem.Size = new Size(124, 22);
        otherToolStripMenuItem.Tag = "其他";
        otherToolStripMenuItem.Text = "其他数据项";
        otherToolStripMenuItem.Click += new EventHandler(copyFromMenuItem_Click);
        clearToolStripMenuItem.Name = "clearToolStripMenuItem";
        clearToolStripMenuItem.Size = new Size(160, 22);
        clearToolStripMenuItem.Text = "清空数据项";
        clearToolStripMenuItem.Click += new EventHandler(clearToolStripMenuItem_Click);
        tabControlTypes.Controls.Add(tabPageReceive);
        tabControlTypes.Controls.Add(tabPageSend);
        tabControlTypes.Controls.Add(tabPagePurchase);
        tabControlTypes.Controls.Add(tabPageSell);
        tabControlTypes.Controls.Add(tabPageOther);
        tabControlTypes.Dock = DockStyle.Fill;
        tabControlTypes.ImageList = imageListCode;
        tabControlTypes.Location = new Point(0, 0);
        tabControlTypes.Name = "tabControl1";
        tabControlTypes.SelectedIndex = 0;
        tabControlTypes.Size = new Size(614, 536);
        tabControlTypes.TabIndex = 3;
        tabControlTypes.SelectedIndexChanged += new EventHandler(tabControlTypes_SelectedIndexChanged);
        tabPageReceive.Controls.Add(panelShowFields);
        tabPageReceive.ImageKey = "收货";
        tabPageReceive.Location = new Point(4, 23);
        tabPageReceive.Name = "tabPageReceive";
        tabPageReceive.Padding = new Padding(3);
        tabPageReceive.Size = new Size(606, 509);
        tabPageReceive.TabIndex = 0;
        tabPageReceive.Tag = "收货";
        tabPageReceive.Text = "收货数据项";
        tabPageReceive.UseVisualStyleBackColor = true;
        tabPageSend.ImageKey = "采购";
        tabPageSend.Location = new Point(4, 23);
        tabPageSend.Name = "tabPageSend";
        tabPageSend.Padding = new Padding(3);
        tabPageSend.Size = new Size(606, 509);
        tabPageSend.TabIndex = 1;
        tabPageSend.Tag = "发货";
        tabPageSend.Text = "发货数据项";
        tabPageSend.UseVisualStyleBackColor = true;
        tabPagePurchase.BorderStyle = BorderStyle.FixedSingle;
        tabPagePurchase.ImageKey = "发货";
        tabPagePurchase.Location = new Point(4, 23);
        tabPagePurchase.Name = "tabPageSend2";
        tabPagePurchase.Padding = new Padding(3);
        tabPagePurchase.Size = new Size(606, 509);
        tabPagePurchase.TabIndex = 2;
        tabPagePurchase.Tag = "采购";
        tabPagePurchase.Text = "采购数据项";
        tabPagePurchase.UseVisualStyleBackColor = true;
        tabPageSell.ImageKey = "销售";
        tabPageSell.Location = new Point(4, 23);
        tabPageSell.Name = "tabPageSell";
        tabPageSell.Padding = new Padding(3);
        tabPageSell.Size = new Size(606, 509);
        tabPageSell.TabIndex = 3;
        tabPageSell.Tag = "销售";
        tabPageSell.Text = "销售数据项";
        tabPageSell.UseVisualStyleBackColor = true;
        tabPageOther.ImageKey = "其他";
        tabPageOther.Location = new Point(4, 23);
        tabPageOther.Name = "tabPageOther";
        tabPageOther.Padding = new Padding(3);
        tabPageOther.Size = new Size(606, 509);
        tabPageOther.TabIndex = 4;
        tabPageOther.Tag = "其他";
        tabPageOther.Text = "其他数据项";
        tabPageOther.UseVisualStyleBackColor = true;
        panelBottom.BorderStyle = BorderStyle.FixedSingle;
        panelBottom.Controls.Add(chkShowLanguage);
        panelBottom.Controls.Add(btnSchemes);
        panelBottom.Controls.Add(btnCancel);
        panelBottom.Controls.Add(btnLoadSchemes);
        panelBottom.Controls.Add(btnSaveSchemes);
        panelBottom.Dock = DockStyle.Bottom;
        panelBottom.Location = new Point(0, 536);
        panelBottom.Name = "panelBottom";
        panelBottom.Size = new Size(614, 73);
        panelBottom.TabIndex = 4;
        chkShowLanguage.AutoSize = true;
        chkShowLanguage.Location = new Point(11, 26);
        chkShowLanguage.Name = "chkSpell";
        chkShowLanguage.Size = new Size(96, 16);
        chkShowLanguage.TabIndex = 4;
        chkShowLanguage.Text = "隐藏数据项";
        chkShowLanguage.UseVisualStyleBackColor = true;
        chkShowLanguage.Click += new EventHandler(chkShowLanguage_Click);
        btnSchemes.Font = new Font("微软雅黑", 12F);
        btnSchemes.Image = ((Image)(resources.GetObject("button4.Image")));
        btnSchemes.ImageAlign = ContentAlignment.MiddleRight;
        btnSchemes.Location = new Point(134, 15);
        btnSchemes.Name = "btnConnMode";
        btnSchemes.Padding = new Padding(3);
        btnSchemes.Size = new Size(86, 36);
        btnSchemes.TabIndex = 3;
        btnSchemes.Text = "连接方式";
        btnSchemes.UseVisualStyleBackColor = true;
        btnSchemes.Click += new EventHandler(btnSchemes_Click);
        btnCancel.Anchor = AnchorStyles.Top;
        btnCancel.Font = new Font("微软雅黑", 12F);
        btnCancel.Image = ((Image)(resources.GetObject("button3.Image")));
        btnCancel.ImageAlign = ContentAlignment.MiddleRight;
        btnCancel.Location = new Point(515, 15);
        btnCancel.Name = "btnCancel";
        btnCancel.Padding = new Padding(3);
        btnCancel.Size = new Size(86, 36);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "关闭";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += new EventHandler(btnCancel_Click);
        btnLoadSchemes.Anchor = AnchorStyles.Top;
        btnLoadSchemes.Font = new Font("微软雅黑", 12F);
        btnLoadSchemes.Image = ((Image)(resources.GetObject("button2.Image")));
        btnLoadSchemes.ImageAlign = ContentAlignment.MiddleRight;
        btnLoadSchemes.Location = new Point(397, 15);
        btnLoadSchemes.Name = "btnLoadSchemes";
        btnLoadSchemes.Padding = new Padding(3);
        btnLoadSchemes.Size = new Size(86, 36);
        btnLoadSchemes.TabIndex = 1;
        btnLoadSchemes.Text = "保存配置";
        btnLoadSchemes.UseVisualStyleBackColor = true;
        btnLoadSchemes.Click += new EventHandler(btnLoadSchemes_Click);
        btnSaveSchemes.Anchor = AnchorStyles.Top;
        btnSaveSchemes.AutoSize = true;
        btnSaveSchemes.Font = new Font("微软雅黑", 12F);
        btnSaveSchemes.Image = ((Image)(resources.GetObject("button1.Image")));
        btnSaveSchemes.ImageAlign = ContentAlignment.MiddleRight;
        btnSaveSchemes.Location = new Point(268, 15);
        btnSaveSchemes.Name = "btnSaveSchemes";
        btnSaveSchemes.Padding = new Padding(3);
        btnSaveSchemes.Size = new Size(86, 36);
        btnSaveSchemes.TabIndex = 0;
        btnSaveSchemes.Text = "加载配置";
        btnSaveSchemes.UseVisualStyleBackColor = true;
        btnSaveSchemes.Click += new EventHandler(btnSaveSchemes_Click);
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        ClientSize = new Size(614, 609);
        Controls.Add(tabControlTypes);
        Controls.Add(panelBottom);
        Icon = ((Icon)(resources.GetObject("$this.Icon")));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ShowFieldsView";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "数据展示设置";
        Load += new EventHandler(ShowFieldsForm_Load);
        panelShowFields.ResumeLayout(false);
        ((ISupportInitialize)dataGridViewFields).EndInit();
        contextMenuStripSchemes.ResumeLayout(false);
        tabControlTypes.ResumeLayout(false);
        tabPageReceive.ResumeLayout(false);
        panelBottom.ResumeLayout(false);
        panelBottom.PerformLayout();
        ResumeLayout(false);
    }
}
