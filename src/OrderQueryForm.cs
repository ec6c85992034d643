/*
 * Shows order records in a grid that can be filtered by customer, goods and status, exported to an
 * Excel workbook, and used to open add, edit, delete and detail windows. On load the grid is
 * styled, a link column is placed in front of the data columns, an unfiltered query fills it, and
 * the customer and goods boxes are bound to preset lists. The grid's DataSource is shared state:
 * Search replaces it, export copies it, and delete reruns Search after removing a row. Delete,
 * edit and the detail link all take the row's key from cell 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class OrderQueryForm : Form {
    private IContainer components;
    private Panel topPanel;
    private Panel searchPanel;
    private DataGridView orderGrid;
    private Button searchButton;
    private Button addButton;
    private Label customerLabel;
    private Button exportButton;
    private Label goodsLabel;
    private ComboBox goodsComboBox;
    private ComboBox customerComboBox;
    private ContextMenuStrip gridContextMenu;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripMenuItem editMenuItem;
    private ComboBox statusComboBox;
    private Label statusLabel;

    /// <summary>
    /// Looked up by form name and cast with as, so it is null when no matching form is open. Load
    /// reads its RecordGrid header font, so that form must be open before this one loads.
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;

    /// <summary>
    /// Maps raw query column names to display captions. Columns missing from the map are passed
    /// through MultiLanguage.Translate instead, in both Search and Load.
    /// </summary>
    private Dictionary<string, string> columnCaptions = new Dictionary<string, string>() {
        { StringResources.gwx(1031747783), StringResources.gwx(1031541470) },
        { StringResources.gwx(1031747715), StringResources.gwx(1031541451) },
        { StringResources.gwx(1031786938), StringResources.gwx(1031541432) },
        { StringResources.gwx(1031786921), StringResources.gwx(1031541417) },
        { StringResources.gwx(1031674577), StringResources.gwx(1031541414) },
        { StringResources.gwx(1031786916), StringResources.gwx(1031541395) }
    };

    /// <summary>
    /// One preset source per combo box, read by LoadPresets.
    /// </summary>
    private PresetInfoBLL customerPresetBll = new PresetInfoBLL(PresetType.Customer);
    private PresetInfoBLL goodsPresetBll = new PresetInfoBLL(PresetType.GoodsInfo);

    public OrderQueryForm() {
        InitializeComponent();
        // Runs after InitializeComponent so the skin reaches controls that already exist.
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
    }

    /// <summary>
    /// Wired to the search button and also called with null arguments after a delete. It builds the
    /// query from fixed text with translated column aliases, then appends one clause for each
    /// filter that is set.
    /// </summary>
    public void Search(object sender, EventArgs e) {
        string sql = StringResources.gwx(1031541376) + MultiLanguage.Translate(StringResources.gwx(1031716732), string.Empty)
            + StringResources.gwx(1031541068) + MultiLanguage.Translate(StringResources.gwx(1031708138), string.Empty)
            + StringResources.gwx(1031541007) + MultiLanguage.Translate(StringResources.gwx(1031716717), string.Empty)
            + StringResources.gwx(1031541198) + MultiLanguage.Translate(StringResources.gwx(1031716698), string.Empty)
            + StringResources.gwx(1031541146);
        if (!string.IsNullOrEmpty(customerComboBox.Text)) {
            // Input is trimmed and single quotes are doubled before the text goes inside the
            // quoted literal, so a name like O'Neil becomes O''Neil.
            sql = sql + StringResources.gwx(1031544597) + customerComboBox.Text.Trim().Replace("'", "''") + StringResources.gwx(1031701449);
        }
        if (!string.IsNullOrEmpty(goodsComboBox.Text)) {
            sql = sql + StringResources.gwx(1031544828) + goodsComboBox.Text.Trim().Replace("'", "''") + StringResources.gwx(1031701449);
        }
        // The first status item means no filter. Otherwise the item's position is the value
        // compared, so picking the third item appends 2; reordering the items changes which rows
        // match.
        if (!string.IsNullOrEmpty(statusComboBox.Text) && statusComboBox.Text != StringResources.gwx(1031544805)) {
            sql = sql + StringResources.gwx(1031544798) + statusComboBox.SelectedIndex.ToString() + StringResources.gwx(1031701449);
        }
        // This closing text is appended only after every optional clause.
        sql += StringResources.gwx(1031542542);
        DataTable table = order_infoBLL.Instance.GetDataTable(sql, Array.Empty<object>());
        // Columns are renamed before binding, so the generated headers and the link column's
        // DataPropertyName, itself a translated name, see the final names.
        for (int i = 0; i < table.Columns.Count; i++) {
            if (columnCaptions.ContainsKey(table.Columns[i].ToString())) {
                table.Columns[i].ColumnName = columnCaptions[table.Columns[i].ToString()];
            } else {
                table.Columns[i].ColumnName = MultiLanguage.Translate(table.Columns[i].ToString(), string.Empty);
            }
        }
        orderGrid.DataSource = table;
    }

    /// <summary>
    /// An empty file name is checked before the dialog result, so it produces a message even when
    /// the dialog was not confirmed.
    /// </summary>
    private void ExportButton_Click(object sender, EventArgs e) {
        try {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = StringResources.gwx(1031711666);
            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            dialog.Title = StringResources.gwx(1031711634);
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The default name fills the format with a timestamp and the same resource string used
            // as the export button's text.
            dialog.FileName = string.Format(StringResources.gwx(1031711354), DateTime.Now.ToString(StringResources.gwx(1031711336)), StringResources.gwx(1031711312));
            DialogResult result = dialog.ShowDialog();
            if (dialog.FileName == string.Empty || dialog.FileName == null) {
                MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031544772), string.Empty));
                return;
            }
            if (result != DialogResult.OK) {
                return;
            }
            string fileName = dialog.FileName;
            // Copy gives the export a snapshot that later grid changes cannot alter mid-write.
            DataTable table = ((DataTable)orderGrid.DataSource).Copy();
            if (table == null || table.Rows.Count == 0) {
                MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031544743), string.Empty));
                return;
            }
            // ExportToExcel shows its own exception message and returns false, so a failure here
            // shows a second, generic message.
            if (ExportToExcel(table, fileName)) {
                MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031544441), string.Empty));
                return;
            }
            MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031544409), string.Empty));
        } catch (Exception ex) {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Writes an .xls workbook. Row 0 holds the column names, and table row r goes to sheet row r +
    /// 1. Every value is written as text via ToString, so numbers and dates arrive as strings and
    /// DBNull becomes an empty cell. File.Create overwrites an existing file. The method returns
    /// true only if the write completes.
    /// </summary>
    private bool ExportToExcel(DataTable table, string fileName) {
        try {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(StringResources.gwx(1031711458));
            IRow headerRow = sheet.CreateRow(0);
            for (int column = 0; column < table.Columns.Count; column++) {
                headerRow.CreateCell(column).SetCellValue(table.Columns[column].ColumnName);
            }
            for (int row = 0; row < table.Rows.Count; row++) {
                IRow dataRow = sheet.CreateRow(row + 1);
                for (int column = 0; column < table.Columns.Count; column++) {
                    dataRow.CreateCell(column).SetCellValue(table.Rows[row][column].ToString());
                }
            }
            using (Stream stream = File.Create(fileName)) {
                workbook.Write(stream);
            }
        } catch (Exception ex) {
            MessageBox.Show(ex.Message);
            return false;
        }
        return true;
    }

    private void OrderQueryForm_Load(object sender, EventArgs e) {
        orderGrid.AllowUserToAddRows = false;
        orderGrid.AllowUserToDeleteRows = false;
        orderGrid.ReadOnly = true;
        orderGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        orderGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        orderGrid.EnableHeadersVisualStyles = false;
        // Header text uses the main form's record grid font family and size, in bold.
        orderGrid.ColumnHeadersDefaultCellStyle.Font = new Font(mainForm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, mainForm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        // Body cells reuse that family and size without bold.
        orderGrid.Font = new Font(orderGrid.ColumnHeadersDefaultCellStyle.Font.Name, orderGrid.ColumnHeadersDefaultCellStyle.Font.Size);
        orderGrid.ForeColor = Color.White;
        orderGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        orderGrid.RowHeadersVisible = false;
        orderGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        orderGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        // Added before DataSource is set, so it becomes column 0. CellContentClick and the cell 0
        // reads depend on that position.
        DataGridViewLinkColumn linkColumn = new DataGridViewLinkColumn();
        linkColumn.HeaderText = MultiLanguage.Translate(StringResources.gwx(1031712673), string.Empty);
        linkColumn.DataPropertyName = MultiLanguage.Translate(StringResources.gwx(1031712673), string.Empty);
        linkColumn.ActiveLinkColor = Color.Green;
        linkColumn.LinkBehavior = LinkBehavior.SystemDefault;
        linkColumn.LinkColor = Color.White;
        linkColumn.TrackVisitedState = true;
        linkColumn.VisitedLinkColor = Color.Red;
        linkColumn.Width = 200;
        orderGrid.Columns.Add(linkColumn);
        // The initial load uses a fixed query with no filters, unlike Search.
        string sql = StringResources.gwx(1031544377);
        DataTable table = order_infoBLL.Instance.GetDataTable(sql, Array.Empty<object>());
        for (int i = 0; i < table.Columns.Count; i++) {
            if (columnCaptions.ContainsKey(table.Columns[i].ToString())) {
                table.Columns[i].ColumnName = columnCaptions[table.Columns[i].ToString()];
            } else {
                table.Columns[i].ColumnName = MultiLanguage.Translate(table.Columns[i].ToString(), string.Empty);
            }
        }
        orderGrid.DataSource = table;
        // Presets are bound after the grid is filled, and the control texts are translated last.
        LoadPresets();
        MultiLanguage.Translate(this.Name, this, true);
    }

    /// <summary>
    /// Both boxes display and return the same member. Text is then cleared so no filter is
    /// preselected and Search sees empty text. An exception while loading customers skips the goods
    /// list as well.
    /// </summary>
    private void LoadPresets() {
        try {
            List<PresetInfoEntity> customers = customerPresetBll.GetList();
            customerComboBox.DataSource = customers;
            customerComboBox.DisplayMember = StringResources.gwx(1031704834);
            customerComboBox.ValueMember = StringResources.gwx(1031704834);
            customerComboBox.Text = string.Empty;
            List<PresetInfoEntity> goods = goodsPresetBll.GetList();
            goodsComboBox.DataSource = goods;
            goodsComboBox.DisplayMember = StringResources.gwx(1031704834);
            goodsComboBox.ValueMember = StringResources.gwx(1031704834);
            goodsComboBox.Text = string.Empty;
        } catch (Exception ex) {
            MessageBox.Show(ex.Message);
        }
    }

    private void AddButton_Click(object sender, EventArgs e) {
        using (OrderEditForm form = new OrderEditForm()) {
            // Mode 0 opens the editor for a new order, with no serial number passed.
            form.SetEditMode(0);
            form.Text = StringResources.gwx(1031749229);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Location = new Point(500, 500);
            form.Owner = this;
            form.ShowDialog();
        }
    }

    /// <summary>
    /// Checks run in this order: delete privilege, then a selected row, then user confirmation.
    /// </summary>
    private void DeleteMenuItem_Click(object sender, EventArgs e) {
        if (!UserPrivilegesHelper.CurrentUserPrivileges.DeleteData) {
            MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031711441), string.Empty));
            return;
        }
        if (orderGrid.SelectedRows.Count < 1) {
            MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031711409), string.Empty));
            return;
        }
        if (MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031711377), string.Empty), StringResources.gwx(1031711089), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
            // The row to delete comes from the current cell; with FullRowSelect this is normally
            // the highlighted row.
            int rowIndex = orderGrid.CurrentCell.RowIndex;
            string serialNumber = orderGrid.Rows[rowIndex].Cells[0].Value.ToString();
            if (!Weighing.Comm.Extensions.IsEmpty(serialNumber)) {
                // Delete returns the number of rows removed, and the grid is refreshed only when
                // it is above zero.
                if (order_infoBLL.Instance.Delete(t => t.serial_number == serialNumber) > 0) {
                    MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031711086), string.Empty));
                    Search(null, null);
                }
            }
        }
    }

    /// <summary>
    /// Also reached from a double-click, with null arguments. Mode 1 with a serial number opens the
    /// editor on an existing order.
    /// </summary>
    private void EditMenuItem_Click(object sender, EventArgs e) {
        if (orderGrid.CurrentRow == null) {
            return;
        }
        string serialNumber = orderGrid.Rows[orderGrid.CurrentRow.Index].Cells[0].Value.ToString();
        // When this reports true, an editor is already open and no second one is created.
        if (FormHelper.ActivateForm<OrderEditForm>()) {
            return;
        }
        using (OrderEditForm form = new OrderEditForm()) {
            form.SetExtraNote(serialNumber.Trim());
            form.SetEditMode(1);
            form.Text = StringResources.gwx(1031544163);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Location = new Point(500, 500);
            form.Owner = this;
            form.ShowDialog();
        }
    }

    /// <summary>
    /// A double-click anywhere, even on a header, edits the current row rather than the clicked
    /// one.
    /// </summary>
    private void OrderGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
        EditMenuItem_Click(null, null);
    }

    private void OrderQueryForm_KeyDown(object sender, KeyEventArgs e) {
        if (Keys.Escape == e.KeyCode) {
            Close();
        }
    }

    private void OrderGrid_CellContentClick(object sender, DataGridViewCellEventArgs e) {
        // RowIndex >= 0 excludes the header row, and column 0 is the link column. The detail
        // window is modeless and is not disposed here.
        if (e.ColumnIndex == 0 && e.RowIndex >= 0) {
            OrderCarDetailForm detailForm = new OrderCarDetailForm(orderGrid.Rows[e.RowIndex].Cells[0].Value.ToString());
            detailForm.Show();
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Wires the handlers: Search to the search button, and the menu and grid events to the methods
    /// above. The status box is a DropDownList, so its Text is always one of its four items.
    /// KeyPreview lets the form's KeyDown see Escape before the focused control does.
    /// </summary>
    private void InitializeComponent() {
        components = new Container();
        topPanel = new Panel();
        searchPanel = new Panel();
        goodsComboBox = new ComboBox();
        customerComboBox = new ComboBox();
        exportButton = new Button();
        addButton = new Button();
        goodsLabel = new Label();
        customerLabel = new Label();
        searchButton = new Button();
        orderGrid = new DataGridView();
        gridContextMenu = new ContextMenuStrip(components);
        deleteMenuItem = new ToolStripMenuItem();
        editMenuItem = new ToolStripMenuItem();
        statusComboBox = new ComboBox();
        statusLabel = new Label();
        topPanel.SuspendLayout();
        searchPanel.SuspendLayout();
        ((ISupportInitialize)orderGrid).BeginInit();
        gridContextMenu.SuspendLayout();
        this.SuspendLayout();
        topPanel.Controls.Add(searchPanel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Name = StringResources.gwx(1031711031);
        topPanel.Size = new Size(1113, 100);
        topPanel.TabIndex = 0;
        searchPanel.Controls.Add(statusComboBox);
        searchPanel.Controls.Add(statusLabel);
        searchPanel.Controls.Add(goodsComboBox);
        searchPanel.Controls.Add(customerComboBox);
        searchPanel.Controls.Add(exportButton);
        searchPanel.Controls.Add(addButton);
        searchPanel.Controls.Add(goodsLabel);
        searchPanel.Controls.Add(customerLabel);
        searchPanel.Controls.Add(searchButton);
        searchPanel.Dock = DockStyle.Top;
        searchPanel.Location = new Point(0, 0);
        searchPanel.Name = StringResources.gwx(1031711010);
        searchPanel.Size = new Size(1113, 100);
        searchPanel.TabIndex = 2;
        goodsComboBox.FormattingEnabled = true;
        goodsComboBox.Location = new Point(98, 67);
        goodsComboBox.Name = StringResources.gwx(1031732834);
        goodsComboBox.Size = new Size(186, 20);
        goodsComboBox.TabIndex = 22;
        customerComboBox.FormattingEnabled = true;
        customerComboBox.Location = new Point(98, 32);
        customerComboBox.Name = StringResources.gwx(1031732820);
        customerComboBox.Size = new Size(186, 20);
        customerComboBox.TabIndex = 21;
        exportButton.Location = new Point(871, 35);
        exportButton.Name = StringResources.gwx(1031711193);
        exportButton.Size = new Size(75, 23);
        exportButton.TabIndex = 20;
        exportButton.Text = StringResources.gwx(1031711312);
        exportButton.UseVisualStyleBackColor = true;
        exportButton.Click += new EventHandler(ExportButton_Click);
        addButton.Location = new Point(769, 35);
        addButton.Name = StringResources.gwx(1031542182);
        addButton.Size = new Size(75, 23);
        addButton.TabIndex = 19;
        addButton.Text = StringResources.gwx(1031711165);
        addButton.UseVisualStyleBackColor = true;
        addButton.Click += new EventHandler(AddButton_Click);
        goodsLabel.AutoSize = true;
        goodsLabel.BackColor = Color.Transparent;
        goodsLabel.ForeColor = Color.White;
        goodsLabel.Location = new Point(28, 70);
        goodsLabel.Name = StringResources.gwx(1031708921);
        goodsLabel.Size = new Size(59, 12);
        goodsLabel.TabIndex = 18;
        goodsLabel.Text = StringResources.gwx(1031732778);
        customerLabel.AutoSize = true;
        customerLabel.BackColor = Color.Transparent;
        customerLabel.ForeColor = Color.White;
        customerLabel.Location = new Point(28, 35);
        customerLabel.Name = StringResources.gwx(1031708771);
        customerLabel.Size = new Size(59, 12);
        customerLabel.TabIndex = 16;
        customerLabel.Text = StringResources.gwx(1031732737);
        searchButton.Location = new Point(669, 35);
        searchButton.Name = StringResources.gwx(1031711129);
        searchButton.Size = new Size(75, 23);
        searchButton.TabIndex = 0;
        searchButton.Text = StringResources.gwx(1031711113);
        searchButton.UseVisualStyleBackColor = true;
        searchButton.Click += new EventHandler(Search);
        orderGrid.BackgroundColor = Color.FromArgb(0, 9, 40);
        orderGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        orderGrid.ContextMenuStrip = gridContextMenu;
        orderGrid.Dock = DockStyle.Fill;
        orderGrid.GridColor = Color.FromArgb(0, 9, 40);
        orderGrid.Location = new Point(0, 100);
        orderGrid.Name = StringResources.gwx(1031711106);
        orderGrid.ReadOnly = true;
        orderGrid.RowTemplate.Height = 23;
        orderGrid.Size = new Size(1113, 425);
        orderGrid.TabIndex = 0;
        orderGrid.CellContentClick += new DataGridViewCellEventHandler(OrderGrid_CellContentClick);
        orderGrid.CellDoubleClick += new DataGridViewCellEventHandler(OrderGrid_CellDoubleClick);
        gridContextMenu.Items.AddRange(new ToolStripItem[] { deleteMenuItem, editMenuItem });
        gridContextMenu.Name = StringResources.gwx(1031710847);
        gridContextMenu.Size = new Size(125, 48);
        gridContextMenu.Text = StringResources.gwx(1031710823);
        deleteMenuItem.Name = StringResources.gwx(1031710804);
        deleteMenuItem.Size = new Size(124, 22);
        deleteMenuItem.Text = StringResources.gwx(1031710823);
        deleteMenuItem.Click += new EventHandler(DeleteMenuItem_Click);
        editMenuItem.Name = StringResources.gwx(1031710791);
        editMenuItem.Size = new Size(124, 22);
        editMenuItem.Text = StringResources.gwx(1031710772);
        editMenuItem.Click += new EventHandler(EditMenuItem_Click);
        statusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        statusComboBox.FormattingEnabled = true;
        statusComboBox.Items.AddRange(new object[] { StringResources.gwx(1031544805), StringResources.gwx(1031544144), StringResources.gwx(1031544143), StringResources.gwx(1031544122) });
        statusComboBox.Location = new Point(369, 32);
        statusComboBox.Name = StringResources.gwx(1031544105);
        statusComboBox.Size = new Size(113, 20);
        statusComboBox.TabIndex = 24;
        statusLabel.AutoSize = true;
        statusLabel.BackColor = Color.Transparent;
        statusLabel.ForeColor = Color.White;
        statusLabel.Location = new Point(299, 35);
        statusLabel.Name = StringResources.gwx(1031708899);
        statusLabel.Size = new Size(59, 12);
        statusLabel.TabIndex = 23;
        statusLabel.Text = StringResources.gwx(1031544088);
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        this.ClientSize = new Size(1113, 525);
        this.Controls.Add(orderGrid);
        this.Controls.Add(topPanel);
        this.KeyPreview = true;
        this.Name = StringResources.gwx(1031743215);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031544075);
        this.Load += new EventHandler(OrderQueryForm_Load);
        this.KeyDown += new KeyEventHandler(OrderQueryForm_KeyDown);
        topPanel.ResumeLayout(false);
        searchPanel.ResumeLayout(false);
        searchPanel.PerformLayout();
        ((ISupportInitialize)orderGrid).EndInit();
        gridContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
