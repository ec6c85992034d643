/*
 * Edits string resource files and collects the control texts of the application's other open
 * forms, and lives in the system tray. On load the language-file box is filled from the language
 * directory. Picking a file loads its key/value pairs into the language grid; the search box
 * filters those rows into the result grid, clicking a result scrolls to its key, and Save writes
 * the grid back through ResxHelper. On the forms tab, picking an open form lists a key and current
 * text for each of its controls and menu items, and selected rows are merged into one shared
 * resource file. A user close hides the window; the tray menu's close item really closes it, and
 * then the selected tab is saved to an ini file for the constructor to restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;

public sealed class ResxEditorForm : Form
{
    /// <summary>
    /// Field initializers run before the constructor body, so this is already set when formResxPath
    /// is built from it. Language file paths join it, a separator string and a file name.
    /// </summary>
    private readonly string languageDirectory = StringResources.gwx(1031721742);

    /// <summary>
    /// Set once in the constructor. OnSelectedFormChanged reads it, and MergeIntoResx rewrites it
    /// when rows are saved.
    /// </summary>
    private readonly string formResxPath;

    /// <summary>
    /// Created in the constructor and kept for OnFormClosed, which writes the tab index back
    /// through it.
    /// </summary>
    private IniFile iniFile;

    private IContainer components;

    private TabControl tabControl;


    private TabPage tabLanguage;

    private TabPage tabOther;

    private TabPage tabTools;

    private Splitter splitter;

    private Panel panelLanguageGrid;

    private Panel panelSearch;

    private DataGridView dgSearchResult;

    private DataGridView dgLanguage;

    private ComboBox cbLanguageFile;

    private Label lblSearch;

    private TextBox txtSearch;

    private ComboBox cbSearchMode;

    private DataGridViewTextBoxColumn colIndex;

    private DataGridViewTextBoxColumn colKey;

    private DataGridViewTextBoxColumn colValue;

    private DataGridViewTextBoxColumn colResultKey;

    private DataGridViewTextBoxColumn colResultValue;

    private Button btnSave;

    private Button btnShowUnusedResources;

    private TabPage tabForms;

    private DataGridView dgForm;

    private Panel panelForms;

    private ComboBox cbForms;

    private NotifyIcon notifyIcon;

    private ContextMenuStrip notifyMenu;

    private ToolStripMenuItem showMenuItem;

    private ContextMenuStrip formGridMenu;

    private ToolStripMenuItem saveSelectedMenuItem;

    private ToolStripMenuItem closeMenuItem;

    private DataGridViewTextBoxColumn colControlKey;

    private DataGridViewTextBoxColumn colControlText;

    private Button btnRefreshForms;

    private Button btnExportTags;

    /// <summary>
    /// Stays false until the tray menu's close item is used; OnFormClosing reads it to tell a real
    /// exit from a hide.
    /// </summary>
    private bool closeRequested;

    public ResxEditorForm()
    {
        InitializeComponent();
        // InitializeComponent has already loaded the form icon from resources, so the tray icon
        // shows the same image; before that call notifyIcon does not exist yet.
        notifyIcon.Icon = Icon;
        DataGridViewExt.ShowRowNumberInHeader(dgForm);
        iniFile = new IniFile(StringResources.gwx(1031721973), 10240);
        // The saved tab index is read from the ini file; OnFormClosed writes it back under the
        // same section and key.
        tabControl.SelectedIndex = BaseTypeExt.ToInt32(iniFile.Read(StringResources.gwx(1031721957), StringResources.gwx(1031721941), StringResources.gwx(1031705540)));
        // Kept as a full path so every read and write of the control-text resource file goes to
        // the same file.
        formResxPath = System.IO.Path.GetFullPath(languageDirectory + StringResources.gwx(1031721925));
    }

    /// <summary>
    /// Load runs once, before the form is first shown, after the constructor has restored the tab.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        ComboBox.ObjectCollection items = cbLanguageFile.Items;
        items.AddRange(GetLanguageFiles());
        // Setting SelectedIndex below raises SelectedIndexChanged, so OnLanguageFileChanged fills
        // the language grid as part of loading.
        int preferredIndex = cbLanguageFile.Items.IndexOf(StringResources.gwx(1031721902));
        // Falls back to the first file when the preferred file is not in the list; with no files
        // at all, index 0 throws.
        cbLanguageFile.SelectedIndex = ((preferredIndex >= 0) ? preferredIndex : 0);
        // Index 0 is the key-only mode of OnSearchTextChanged. cbSearchMode has no change handler,
        // so a new mode takes effect only when the search text changes next.
        cbSearchMode.SelectedIndex = 0;
    }

    private string[] GetLanguageFiles()
    {
        // The check below lets a null or empty result pass back unchanged.
        string[] files = FileHelper.GetFiles(languageDirectory, StringResources.gwx(1031721864), System.IO.SearchOption.TopDirectoryOnly);
        if (files != null && files.Length != 0)
        {
            for (int i = 0; i < files.Length; i++)
            {
                // Each entry is overwritten in place, so a full path becomes just its file name;
                // that is what the combo box shows and what OnLanguageFileChanged appends to the
                // path.
                files[i] = System.IO.Path.GetFileName(files[i]);
            }
        }
        // Only file names are returned; callers put the language directory back in front of each
        // one.
        return files;
    }

    /// <summary>
    /// Rebuilds the language grid from the chosen file, so any unsaved edits in the value column
    /// are dropped.
    /// </summary>
    private void OnLanguageFileChanged(object sender, EventArgs e)
    {
        DataGridView dgLanguage = this.dgLanguage;
        dgLanguage.Rows.Clear();
        Dictionary<string, string> dictionary = ResxHelper.ResxToDic(languageDirectory + StringResources.gwx(1031712368) + cbLanguageFile.Text);
        // Layout is suspended while rows are added one by one so the grid does not lay out again
        // for each row.
        dgLanguage.SuspendLayout();
        // Numbers start at 1 and fill the read-only colIndex column. Keys go into column 1 and
        // values into column 2, the indexes that OnSearchTextChanged reads.
        int rowNumber = 0;
        foreach (KeyValuePair<string, string> item in dictionary)
        {
            rowNumber++;
            dgLanguage.Rows.Add(new object[]
            {
                rowNumber,
                item.Key,
                item.Value
            });
        }
        dgLanguage.ResumeLayout();
    }

    private void OnSearchTextChanged(object sender, EventArgs e)
    {
        // The local name points at the search-result grid, not the language grid.
        DataGridView dgLanguage = dgSearchResult;
        dgLanguage.Rows.Clear();
        // Both the keyword and each key or value are lower-cased, so the match ignores case:
        // typing Ok finds the key btnOK because btnok contains ok.
        string keyWord = (sender as TextBox).Text.ToLower();
        // An empty search box clears the results and stops here, so clearing the text empties the
        // result grid.
        if (keyWord == string.Empty)
        {
            return;
        }
        // Searches the grid contents, not the file, so unsaved edits in the value column are found
        // as well.
        Dictionary<string, string> dictionary = GridToDictionary(this.dgLanguage, 1, 2);
        if (dictionary != null && dictionary.Count >= 1)
        {
            // The index follows the item order of the search-mode box: 0 matches keys, 1 matches
            // values, 2 matches either. Any other index leaves the result grid empty.
            switch (cbSearchMode.SelectedIndex)
            {
                case 0:
                    {
                        foreach (KeyValuePair<string, string> item in dictionary)
                        {
                            if (item.Key.ToLower().Contains(keyWord))
                            {
                                dgLanguage.Rows.Add(new object[]
                                {
                                    item.Key,
                                    item.Value
                                });
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        foreach (KeyValuePair<string, string> item2 in dictionary)
                        {
                            if (item2.Value.ToLower().Contains(keyWord))
                            {
                                dgLanguage.Rows.Add(new object[]
                                {
                                    item2.Key,
                                    item2.Value
                                });
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        foreach (KeyValuePair<string, string> item3 in dictionary)
                        {
                            if (item3.Key.ToLower().Contains(keyWord) || item3.Value.ToLower().Contains(keyWord))
                            {
                                dgLanguage.Rows.Add(new object[]
                                {
                                    item3.Key,
                                    item3.Value
                                });
                            }
                        }
                        break;
                    }
            }
        }
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        // Does nothing when no file is selected or the grid is empty, so an empty grid never
        // overwrites a file.
        if (cbLanguageFile.SelectedIndex >= 0 && dgLanguage.Rows.Count >= 1)
        {
            // Columns are found by header text, case-insensitively, so renaming the key or value
            // header breaks saving; a header not found gives -1 and the column lookup then throws.
            ResxHelper.DicToResx(GridToDictionary(dgLanguage, StringResources.gwx(1031721863), StringResources.gwx(1031721585)), languageDirectory + StringResources.gwx(1031712368) + cbLanguageFile.Text, true);
            MessageBox.Show(StringResources.gwx(1031721581));
        }
    }

    /// <summary>
    /// Builds a key-to-value map from two columns given by index. The grids set AllowUserToAddRows
    /// to false, so there is no trailing new row with empty cells for the loop to read. An empty
    /// grid gives an empty dictionary, never null.
    /// </summary>
    private Dictionary<string, string> GridToDictionary(DataGridView grid, int keyColumn, int valueColumn)
    {
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        if (grid.Rows.Count >= 1)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // A later row with the same key overwrites an earlier one, so the last duplicate
                // wins. A null cell value throws here.
                dictionary[grid.Rows[i].Cells[keyColumn].Value.ToString()] = grid.Rows[i].Cells[valueColumn].Value.ToString();
            }
            return dictionary;
        }
        return dictionary;
    }

    /// <summary>
    /// Resolves both columns by header text, then hands them to the index overload. OnSaveClick
    /// passes the same gwx arguments used for the header texts of colKey and colValue, so they
    /// resolve to columns 1 and 2.
    /// </summary>
    private Dictionary<string, string> GridToDictionary(DataGridView grid, string keyHeader, string valueHeader)
    {
        int dgvColumnIndex = FindColumnIndex(grid, keyHeader);
        int dgvColumnIndex2 = FindColumnIndex(grid, valueHeader);
        return GridToDictionary(grid, dgvColumnIndex, dgvColumnIndex2);
    }

    /// <summary>
    /// Lower-cases both sides before comparing and returns the first column that matches, or -1.
    /// </summary>
    private int FindColumnIndex(DataGridView grid, string headerText)
    {
        int result = -1;
        headerText = headerText.ToLower();
        for (int i = 0; i < grid.Columns.Count; i++)
        {
            if (grid.Columns[i].HeaderText.ToLower() == headerText)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    private void OnSearchResultCellClick(object sender, DataGridViewCellEventArgs e)
    {
        // RowIndex is -1 for a click on the column header, which has no cells to read.
        if (e.RowIndex < 0)
        {
            return;
        }
        // Column 0 of the result grid holds the key, which is looked up in column 1 of the
        // language grid, its key column.
        string value = (sender as DataGridView).Rows[e.RowIndex].Cells[0].Value.ToString();
        int rowIndex = FindRowIndex(dgLanguage, value, 1);
        if (rowIndex >= 0)
        {
            // Selecting highlights the matching row, and FirstDisplayedScrollingRowIndex scrolls
            // it to the top of the visible area.
            dgLanguage.Rows[rowIndex].Selected = true;
            dgLanguage.FirstDisplayedScrollingRowIndex = rowIndex;
        }
    }

    /// <summary>
    /// Used by OnSearchResultCellClick; a null or empty grid returns -1 without reading any cell.
    /// </summary>
    private int FindRowIndex(DataGridView source, string keyWord, int column)
    {
        int result = -1;
        if (source == null || source.Rows.Count < 1)
        {
            return result;
        }
        for (int i = 0; i < source.Rows.Count; i++)
        {
            // Exact, case-sensitive match, unlike the lower-cased search; returns the first
            // matching row or -1.
            if (source.Rows[i].Cells[column].Value.ToString() == keyWord)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    private void OnShowUnusedResourcesClick(object sender, EventArgs e)
    {
        // Hands the whole job to FileMenuHelper; nothing in this form changes.
        FileMenuHelper.ShowUnusedResources();
    }

    /// <summary>
    /// Rebuilds the control grid for the open form chosen in cbForms.
    /// </summary>
    private void OnSelectedFormChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;
        this.dgForm.Rows.Clear();
        // A cleared selection leaves the grid empty and stops here.
        if (comboBox.SelectedIndex < 0)
        {
            return;
        }
        DataGridView dgForm = this.dgForm;
        dgForm.Rows.Clear();
        string key = comboBox.SelectedValue.ToString();
        // The combo box value is the form Name, as bound in RefreshFormList; a form closed since
        // the last refresh gives null here.
        Form form = Application.OpenForms[key];
        string formTypeName = form.GetType().Name;
        Dictionary<string, string> resx = ResxHelper.ResxToDic(formResxPath);
        // Tab controls are left out of the control rows, and tool strips are added a second time
        // below through their menu items.
        Control[] childControls = (from x in form.SubControls(false)
                           where !(x is TabControl)
                           select x).ToArray();
        if (childControls.Length >= 1)
        {
            dgForm.Rows.Clear();
            // Setting RowCount creates every row at once before the cells are filled, instead of
            // adding them one by one.
            dgForm.RowCount = childControls.Length;
            for (int i = 0; i < childControls.Length; i++)
            {
                Control child = childControls[i];
                // Each key is the form's type name, a separator and the control name; it must
                // match the key form of the file that OnSaveSelectedRowsClick writes.
                string resxKey = formTypeName + StringResources.gwx(1031712566) + child.Name;
                string controlText = child.Text;
                // Column 0 gets the key and column 1 the current text. For a form of type MainForm
                // and a button btnOk, the key is MainForm, the gwx(1031712566) separator, then
                // btnOk.
                dgForm.Rows[i].Cells[0].Value = resxKey;
                dgForm.Rows[i].Cells[1].Value = controlText;
            }
        }
        // A second pass over the same controls picks out tool strips. Their menu items are
        // ToolStripItem objects, not controls, so the first pass cannot contain them.
        Control[] toolStrips = (from x in form.SubControls(false)
                            where x is ToolStrip
                            select x).ToArray();
        Control[] array3 = toolStrips;
        foreach (Control control in array3)
        {
            // Rows.Add appends after the rows created through RowCount, so menu-item rows come
            // after the control rows and use the item's Name in the same key form.
            foreach (ToolStripDropDownItem item in ((ToolStrip)control).SubMenuItems())
            {
                string resxKey = formTypeName + StringResources.gwx(1031712566) + item.Name;
                string itemText = item.Text;
                int index = dgForm.Rows.Add();
                dgForm.Rows[index].Cells[0].Value = resxKey;
                dgForm.Rows[index].Cells[1].Value = itemText;
            }
        }
    }

    private void OnToggleVisibleClick(object sender, EventArgs e)
    {
        // Used by the tray menu's show item and by a double-click on the tray icon, so each use
        // flips between shown and hidden.
        Visible = !Visible;
    }

    private void OnNotifyIconDoubleClick(object sender, EventArgs e)
    {
        // Passes nulls because the toggle handler ignores its arguments.
        OnToggleVisibleClick(null, null);
    }

    private void OnSaveSelectedRowsClick(object sender, EventArgs e)
    {
        DataGridView dataGridView = dgForm;
        // dgForm uses full-row selection, so SelectedRows holds every highlighted row. The same
        // count is reported in the message afterwards.
        int count = dataGridView.SelectedRows.Count;
        if (count < 1)
        {
            return;
        }
        // ToDictionary throws if two selected rows share a key, and ToString throws on a null
        // cell; on either, nothing is merged into the file.
        Dictionary<string, string> dictionary = dataGridView.SelectedRows.Cast<DataGridViewRow>().ToDictionary((DataGridViewRow x) => x.Cells[0].Value.ToString(), (DataGridViewRow x) => x.Cells[1].Value.ToString());
        MergeIntoResx(dictionary, formResxPath);
        MessageBox.Show(string.Format(StringResources.gwx(1031721562), count));
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        // Marks the close as requested from the tray menu, so OnFormClosing lets it go through
        // instead of hiding the form.
        closeRequested = true;
        // Close raises FormClosing, which now sees the flag and lets the window close.
        Close();
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing && !closeRequested)
        {
            // Only a user close (title bar or Alt+F4) is cancelled and turned into a hide, so the
            // form lives on in the tray. Closes with other reasons still go through, and so does
            // OnFormClosed, which saves the tab.
            e.Cancel = true;
            Hide();
        }
    }

    /// <summary>
    /// Example: a file holding A=1 and B=2, merged with B=3 and C=4, is rewritten as A=1, B=3, C=4.
    /// </summary>
    private void MergeIntoResx(Dictionary<string, string> newCount, string path)
    {
        // Reads the whole file first so the rewrite below keeps every key the selection does not
        // touch.
        Dictionary<string, string> dictionary = ResxHelper.ResxToDic(path);
        foreach (KeyValuePair<string, string> item in newCount)
        {
            // Incoming keys overwrite existing entries of the same key; entries not in the
            // selection are kept, so the file only grows or changes values.
            dictionary[item.Key] = item.Value;
        }
        ResxHelper.DicToResx(dictionary, path, true);
    }

    private void OnRefreshFormsClick(object sender, EventArgs e)
    {
        RefreshFormList();
    }

    /// <summary>
    /// The dictionary maps each form's Name to its Name, a space and its Text; a form named
    /// MainForm titled Main becomes MainForm Main.
    /// </summary>
    private void RefreshFormList()
    {
        // This window's own Name is in the excluded list, so it never offers itself for
        // inspection.
        string[] forms = new string[]
        {
            Name,
            StringResources.gwx(1031706480)
        };
        // Leaves out this window and one other named form. ToDictionary throws when two open forms
        // share a Name.
        Dictionary<string, string> dgBind = (from x in Application.OpenForms.Cast<Form>()
                                             where !forms.Contains(x.Name)
                                             select x).ToDictionary((Form x) => x.Name, (Form x) => x.Name + " " + x.Text);
        // The data source is cleared first so the new dictionary is bound again even when it holds
        // the same keys.
        cbForms.DataSource = null;
        cbForms.SetDataSouce(dgBind, true);
    }

    /// <summary>
    /// Rebuilding on every drop-down means forms opened or closed since the last refresh are
    /// reflected just before the user picks.
    /// </summary>
    private void OnFormsDropDown(object sender, EventArgs e)
    {
        RefreshFormList();
    }

    /// <summary>
    /// Raised only when the close is not cancelled, so hiding to the tray does not save the tab.
    /// </summary>
    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        iniFile.Write(StringResources.gwx(1031721957), StringResources.gwx(1031721941), tabControl.SelectedIndex.ToString());
    }

    private void OnExportTagsClick(object sender, EventArgs e)
    {
        // Convert.ToString turns a null SelectedValue into an empty string, so having no selection
        // stops at the check below.
        string key = Convert.ToString(cbForms.SelectedValue);
        if (string.IsNullOrEmpty(key))
        {
            return;
        }
        Form form = Application.OpenForms[key];
        // Empty and null tags are left out and each remaining tag appears only once; the export
        // window opens only when at least one is left.
        string[] tags = (from x in form.SubControls(false).Select((Control x) => Convert.ToString(x.Tag)).Distinct()
                          where !string.IsNullOrEmpty(x)
                          select x).ToArray();
        if (tags.Length >= 1)
        {
            // A new ExportForm is created on every click and shown without blocking, so several
            // can be open at once.
            ExportForm exportForm = new ExportForm();
            form.Text += StringResources.gwx(1031721543);
            exportForm.SetContent(tags);
            exportForm.Show();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the tray icon and both context menus, so disposing it also removes the
        // icon from the tray.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, sets its layout and wires every event handler of this form. The
    /// constructor relies on this running first, because its later lines use notifyIcon and
    /// tabControl.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResxEditorForm));
        tabControl = new System.Windows.Forms.TabControl();
        tabLanguage = new System.Windows.Forms.TabPage();
        splitter = new System.Windows.Forms.Splitter();
        panelLanguageGrid = new System.Windows.Forms.Panel();
        dgLanguage = new System.Windows.Forms.DataGridView();
        colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
        panelSearch = new System.Windows.Forms.Panel();
        btnSave = new System.Windows.Forms.Button();
        cbLanguageFile = new System.Windows.Forms.ComboBox();
        lblSearch = new System.Windows.Forms.Label();
        txtSearch = new System.Windows.Forms.TextBox();
        cbSearchMode = new System.Windows.Forms.ComboBox();
        dgSearchResult = new System.Windows.Forms.DataGridView();
        colResultKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colResultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
        tabOther = new System.Windows.Forms.TabPage();
        tabTools = new System.Windows.Forms.TabPage();
        btnShowUnusedResources = new System.Windows.Forms.Button();
        tabForms = new System.Windows.Forms.TabPage();
        dgForm = new System.Windows.Forms.DataGridView();
        colControlKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colControlText = new System.Windows.Forms.DataGridViewTextBoxColumn();
        formGridMenu = new System.Windows.Forms.ContextMenuStrip(components);
        saveSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        panelForms = new System.Windows.Forms.Panel();
        btnRefreshForms = new System.Windows.Forms.Button();
        cbForms = new System.Windows.Forms.ComboBox();
        notifyIcon = new System.Windows.Forms.NotifyIcon(components);
        notifyMenu = new System.Windows.Forms.ContextMenuStrip(components);
        showMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        btnExportTags = new System.Windows.Forms.Button();
        tabControl.SuspendLayout();
        tabLanguage.SuspendLayout();
        panelLanguageGrid.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(dgLanguage)).BeginInit();
        panelSearch.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(dgSearchResult)).BeginInit();
        tabTools.SuspendLayout();
        tabForms.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(dgForm)).BeginInit();
        formGridMenu.SuspendLayout();
        panelForms.SuspendLayout();
        notifyMenu.SuspendLayout();
        SuspendLayout();
        tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        tabControl.Controls.Add(tabLanguage);
        tabControl.Controls.Add(tabOther);
        tabControl.Controls.Add(tabTools);
        tabControl.Controls.Add(tabForms);
        tabControl.Location = new System.Drawing.Point(3, 12);
        tabControl.Name = StringResources.gwx(1031721504);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new System.Drawing.Size(659, 550);
        tabControl.TabIndex = 0;
        tabLanguage.Controls.Add(splitter);
        tabLanguage.Controls.Add(panelLanguageGrid);
        tabLanguage.Controls.Add(panelSearch);
        tabLanguage.Location = new System.Drawing.Point(4, 22);
        tabLanguage.Name = StringResources.gwx(1031709125);
        tabLanguage.Padding = new System.Windows.Forms.Padding(3);
        tabLanguage.Size = new System.Drawing.Size(651, 524);
        tabLanguage.TabIndex = 0;
        tabLanguage.Text = StringResources.gwx(1031721498);
        tabLanguage.UseVisualStyleBackColor = true;
        splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255))))); splitter.Dock = System.Windows.Forms.DockStyle.Top;
        splitter.Location = new System.Drawing.Point(3, 207);
        splitter.Name = StringResources.gwx(1031721485);
        splitter.Size = new System.Drawing.Size(645, 5);
        splitter.TabIndex = 1;
        splitter.TabStop = false;
        panelLanguageGrid.Controls.Add(dgLanguage);
        panelLanguageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        panelLanguageGrid.Location = new System.Drawing.Point(3, 207);
        panelLanguageGrid.Name = StringResources.gwx(1031721478);
        panelLanguageGrid.Size = new System.Drawing.Size(645, 314);
        panelLanguageGrid.TabIndex = 1;
        dgLanguage.AllowUserToAddRows = false;
        dgLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));dgLanguage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgLanguage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        colIndex,
        colKey,
        colValue});
        dgLanguage.Location = new System.Drawing.Point(0, 11);
        dgLanguage.Name = StringResources.gwx(1031721716);
        dgLanguage.RowTemplate.Height = 23;
        dgLanguage.Size = new System.Drawing.Size(639, 293);
        dgLanguage.TabIndex = 1;
        colIndex.HeaderText = StringResources.gwx(1031721701);
        colIndex.Name = StringResources.gwx(1031721695);
        colIndex.ReadOnly = true;
        colKey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        colKey.HeaderText = StringResources.gwx(1031721863);
        colKey.Name = StringResources.gwx(1031721662);
        colKey.ReadOnly = true;
        colKey.Width = 48;
        colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        colValue.HeaderText = StringResources.gwx(1031721585);
        colValue.Name = StringResources.gwx(1031721617);
        colValue.Width = 60;
        panelSearch.Controls.Add(btnSave);
        panelSearch.Controls.Add(cbLanguageFile);
        panelSearch.Controls.Add(lblSearch);
        panelSearch.Controls.Add(txtSearch);
        panelSearch.Controls.Add(cbSearchMode);
        panelSearch.Controls.Add(dgSearchResult);
        panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
        panelSearch.Location = new System.Drawing.Point(3, 3);
        panelSearch.Name = StringResources.gwx(1031721328);
        panelSearch.Size = new System.Drawing.Size(645, 204);
        panelSearch.TabIndex = 0;
        btnSave.Location = new System.Drawing.Point(514, 12);
        btnSave.Name = StringResources.gwx(1031721326);
        btnSave.Size = new System.Drawing.Size(59, 26);
        btnSave.TabIndex = 6;
        btnSave.Text = StringResources.gwx(1031722614);
        btnSave.UseVisualStyleBackColor = true;
        btnSave.Click += new System.EventHandler(OnSaveClick);
        cbLanguageFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbLanguageFile.FormattingEnabled = true;
        cbLanguageFile.Location = new System.Drawing.Point(11, 12);
        cbLanguageFile.Name = StringResources.gwx(1031721311);
        cbLanguageFile.Size = new System.Drawing.Size(194, 20);
        cbLanguageFile.TabIndex = 5;
        cbLanguageFile.SelectedIndexChanged += new System.EventHandler(OnLanguageFileChanged);
        lblSearch.AutoSize = true;
        lblSearch.Location = new System.Drawing.Point(9, 56);
        lblSearch.Name = StringResources.gwx(1031721281);
        lblSearch.Size = new System.Drawing.Size(29, 12);
        lblSearch.TabIndex = 4;
        lblSearch.Text = StringResources.gwx(1031721265);
        txtSearch.Location = new System.Drawing.Point(131, 52);
        txtSearch.Name = StringResources.gwx(1031721258);
        txtSearch.Size = new System.Drawing.Size(172, 21);
        txtSearch.TabIndex = 3;
        txtSearch.TextChanged += new System.EventHandler(OnSearchTextChanged);
        cbSearchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbSearchMode.FormattingEnabled = true;
        cbSearchMode.Items.AddRange(new object[] {
        StringResources.gwx(1031721863),
        StringResources.gwx(1031721585),
        StringResources.gwx(1031721244)});
        cbSearchMode.Location = new System.Drawing.Point(40, 52);
        cbSearchMode.Name = StringResources.gwx(1031721225);
        cbSearchMode.Size = new System.Drawing.Size(81, 20);
        cbSearchMode.TabIndex = 1;
        dgSearchResult.AllowUserToAddRows = false;
        dgSearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        dgSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgSearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        colResultKey,
        colResultValue});
        dgSearchResult.Location = new System.Drawing.Point(3, 78);
        dgSearchResult.Name = StringResources.gwx(1031721468);
        dgSearchResult.RowTemplate.Height = 23;
        dgSearchResult.Size = new System.Drawing.Size(636, 120);
        dgSearchResult.TabIndex = 0;
        dgSearchResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(OnSearchResultCellClick);
        colResultKey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        colResultKey.HeaderText = StringResources.gwx(1031721863);
        colResultKey.Name = StringResources.gwx(1031721455);
        colResultKey.ReadOnly = true;
        colResultKey.Width = 48;
        colResultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        colResultValue.HeaderText = StringResources.gwx(1031721585);
        colResultValue.Name = StringResources.gwx(1031721434);
        colResultValue.Width = 60;
        tabOther.Location = new System.Drawing.Point(4, 22);
        tabOther.Name = StringResources.gwx(1031721419);
        tabOther.Padding = new System.Windows.Forms.Padding(3);
        tabOther.Size = new System.Drawing.Size(651, 524);
        tabOther.TabIndex = 1;
        tabOther.Text = StringResources.gwx(1031721400);
        tabOther.UseVisualStyleBackColor = true;
        tabTools.Controls.Add(btnShowUnusedResources);
        tabTools.Location = new System.Drawing.Point(4, 22);
        tabTools.Name = StringResources.gwx(1031721387);
        tabTools.Padding = new System.Windows.Forms.Padding(3);
        tabTools.Size = new System.Drawing.Size(651, 524);
        tabTools.TabIndex = 2;
        tabTools.Text = StringResources.gwx(1031721368);
        tabTools.UseVisualStyleBackColor = true;
        btnShowUnusedResources.Location = new System.Drawing.Point(6, 23);
        btnShowUnusedResources.Name = StringResources.gwx(1031721365);
        btnShowUnusedResources.Size = new System.Drawing.Size(179, 37);
        btnShowUnusedResources.TabIndex = 0;
        btnShowUnusedResources.Text = StringResources.gwx(1031721087);
        btnShowUnusedResources.UseVisualStyleBackColor = true;
        btnShowUnusedResources.Click += new System.EventHandler(OnShowUnusedResourcesClick);
        tabForms.Controls.Add(dgForm);
        tabForms.Controls.Add(panelForms);
        tabForms.Location = new System.Drawing.Point(4, 22);
        tabForms.Name = StringResources.gwx(1031721058);
        tabForms.Padding = new System.Windows.Forms.Padding(3);
        tabForms.Size = new System.Drawing.Size(651, 524);
        tabForms.TabIndex = 3;
        tabForms.Text = StringResources.gwx(1031721043);
        tabForms.UseVisualStyleBackColor = true;
        dgForm.AllowUserToAddRows = false;
        dgForm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgForm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        colControlKey,
        colControlText});
        dgForm.ContextMenuStrip = formGridMenu;
        dgForm.Location = new System.Drawing.Point(7, 92);
        dgForm.Name = StringResources.gwx(1031721024);
        dgForm.RowHeadersWidth = 50;
        dgForm.RowTemplate.Height = 23;
        dgForm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        dgForm.Size = new System.Drawing.Size(637, 408);
        dgForm.TabIndex = 1;
        colControlKey.HeaderText = StringResources.gwx(1031721015);
        colControlKey.Name = StringResources.gwx(1031721770);
        colControlKey.ReadOnly = true;
        colControlKey.Width = 250;
        colControlText.HeaderText = StringResources.gwx(1031720996);
        colControlText.Name = StringResources.gwx(1031721756);
        colControlText.ReadOnly = true;
        colControlText.Width = 300;
        formGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        saveSelectedMenuItem});
        formGridMenu.Name = StringResources.gwx(1031720981);
        formGridMenu.Size = new System.Drawing.Size(182, 26);
        saveSelectedMenuItem.Name = StringResources.gwx(1031720964);
        saveSelectedMenuItem.Size = new System.Drawing.Size(181, 22);
        saveSelectedMenuItem.Text = StringResources.gwx(1031721198);
        saveSelectedMenuItem.Click += new System.EventHandler(OnSaveSelectedRowsClick);
        panelForms.Controls.Add(btnExportTags);
        panelForms.Controls.Add(btnRefreshForms);
        panelForms.Controls.Add(cbForms);
        panelForms.Location = new System.Drawing.Point(7, 14);
        panelForms.Name = StringResources.gwx(1031711031);
        panelForms.Size = new System.Drawing.Size(643, 72);
        panelForms.TabIndex = 0;
        btnRefreshForms.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.gwx(1031721163))));
        btnRefreshForms.Location = new System.Drawing.Point(181, 13);
        btnRefreshForms.Name = StringResources.gwx(1031721128);
        btnRefreshForms.Size = new System.Drawing.Size(29, 32);
        btnRefreshForms.TabIndex = 1;
        btnRefreshForms.UseVisualStyleBackColor = true;
        btnRefreshForms.Click += new System.EventHandler(OnRefreshFormsClick);
        cbForms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbForms.FormattingEnabled = true;
        cbForms.Location = new System.Drawing.Point(13, 19);
        cbForms.Name = StringResources.gwx(1031721107);
        cbForms.Size = new System.Drawing.Size(162, 20);
        cbForms.TabIndex = 0;
        cbForms.DropDown += new System.EventHandler(OnFormsDropDown);
        cbForms.SelectedIndexChanged += new System.EventHandler(OnSelectedFormChanged);
        notifyIcon.ContextMenuStrip = notifyMenu;
        notifyIcon.Text = StringResources.gwx(1031721093);
        notifyIcon.Visible = true;
        notifyIcon.DoubleClick += new System.EventHandler(OnNotifyIconDoubleClick);
        notifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        showMenuItem,
        closeMenuItem});
        notifyMenu.Name = StringResources.gwx(1031724919);
        notifyMenu.Size = new System.Drawing.Size(149, 48);
        notifyMenu.Text = StringResources.gwx(1031724901);
        showMenuItem.Name = StringResources.gwx(1031724880);
        showMenuItem.Size = new System.Drawing.Size(148, 22);
        showMenuItem.Text = StringResources.gwx(1031724869);
        showMenuItem.Click += new System.EventHandler(OnToggleVisibleClick);
        closeMenuItem.Name = StringResources.gwx(1031724852);
        closeMenuItem.Size = new System.Drawing.Size(148, 22);
        closeMenuItem.Text = StringResources.gwx(1031724825);
        closeMenuItem.Click += new System.EventHandler(OnCloseClick);
        btnExportTags.Location = new System.Drawing.Point(232, 13);
        btnExportTags.Name = StringResources.gwx(1031724810);
        btnExportTags.Size = new System.Drawing.Size(88, 32);
        btnExportTags.TabIndex = 2;
        btnExportTags.Text = StringResources.gwx(1031725046);
        btnExportTags.UseVisualStyleBackColor = true;
        btnExportTags.Click += new System.EventHandler(OnExportTagsClick);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(659, 557);
        Controls.Add(tabControl);
        Icon = (System.Drawing.Icon)resources.GetObject(StringResources.gwx(1031702691));
        this.Name = StringResources.gwx(1031725019);
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031725004);
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
        FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnFormClosed);
        Load += new System.EventHandler(OnFormLoad);
        tabControl.ResumeLayout(false);
        tabLanguage.ResumeLayout(false);
        panelLanguageGrid.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(dgLanguage)).EndInit();
        panelSearch.ResumeLayout(false);
        panelSearch.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(dgSearchResult)).EndInit();
        tabTools.ResumeLayout(false);
        tabForms.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(dgForm)).EndInit();
        formGridMenu.ResumeLayout(false);
        panelForms.ResumeLayout(false);
        notifyMenu.ResumeLayout(false);
        ResumeLayout(false);

    }
}
