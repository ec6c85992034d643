/*
 * Lets a user browse and maintain the rows of several database tables in one window. A tree lists
 * the tables, and selecting one loads its rows into a paged grid; buttons and menus then search,
 * add, edit and delete rows, import from Excel, export to Excel, copy plates into black or white
 * lists, and insert preset rows. The tableName field is set when a tree node is selected, and
 * nearly every handler reads it to build its SQL. Query results go from
 * weight_informationBLL.GetDataTable into the paging control's DataSource, which the Load handler
 * links to dataGridView2; each rebinding raises DataSourceChanged, where headers are translated.
 * Excel reading, writing and inserting run on the thread pool through Task.Run wrappers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using DeviceKit.Controls;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed partial class RecordManagerForm : Form
{
    /// <summary>
    /// Index of the column whose header was last right-clicked; the column-rename menu item reads
    /// it to know which column to rename.
    /// </summary>
    private int selectCel = 0;
    /// <summary>
    /// Raw name of the table chosen in the tree, stored in the node's Tag. It stays empty until the
    /// first selection, and search() does nothing while it is empty.
    /// </summary>
    private string tableName = string.Empty;
    /// <summary>
    /// Fixed table names shown after any numbered blacklist tables; filled by
    /// initTableNameTreeView.
    /// </summary>
    private string[] tablesArray;
    /// <summary>
    /// Row count last used to size the row headers, so the width is measured again only when the
    /// count changes.
    /// </summary>
    private int cnt = 0;
    private System.ComponentModel.IContainer components;
    private TreeView treeView1;
    private Splitter splitter1;
    private Panel panel2;
    private Button btnImport;
    private Button btnExport;
    private Button btnDelete;
    private Button btnUpdate;
    private Button btnAdd;
    private Button btnSearch;
    private TextBox txtSearchField;
    private ComboBox cmbSearchType;
    private DataGridView dataGridView2;
    private Label txtSearchTableName;
    private ContextMenuStrip contextMenuStrip2;
    private ToolStripMenuItem 列自定义名称ToolStripMenuItem;
    private ContextMenuStrip contextMenuStrip3;
    private ToolStripMenuItem 还原语言ToolStripMenuItem;
    private ToolTip toolTip1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem 添加到白名单ToolStripMenuItem;
    private ToolStripMenuItem 添加到黑名单ToolStripMenuItem;
    private ImageList imageList1;
    private DTPageControl dataGridView2HeadText;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private ToolStripMenuItem columntabs;
    private ToolStripMenuItem initDataToolStripMenuItem;
    private ToolStripMenuItem sampleDataToolStripMenuItem;
    /// <summary>
    /// Application options; CzUploadPlatform decides which fixed tables appear in the tree.
    /// </summary>
    private SysOptions options = OptionsHelper.Options;
    /// <summary>
    /// Builds the SELECT fragment for a table (GenSQLString) and runs the INSERT statements during
    /// Excel import.
    /// </summary>
    private PresetInfoBLL presetBll = new PresetInfoBLL(PresetType.客户信息操作);
    /// <summary>
    /// The tree is filled here, before the Load handler selects its first node, so that selection
    /// always has a node to pick.
    /// </summary>
    public RecordManagerForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        // The paging control is passed as a control to leave out of the skin.
        SkinManager.ApplySkin(this, true, new Control[] { dataGridView2HeadText });
        initControlSize();
        initTableNameTreeView();
    }
    /// <summary>
    /// Selects the first tree node, which loads the first table; the paging control must be linked
    /// to the grid before that happens.
    /// </summary>
    private void Palletinfoform_Load(object sender, EventArgs e)
    {
        MultiLanguage.Translate(this.Name, this, true);
        menuStrip1.Text = MultiLanguage.Translate(StringResources.gwx(1031697694), StringResources.gwx(1031697666));
        SkinManager.ApplySkin(this.dataGridView2, true, Array.Empty<Control>());
        this.dataGridView2HeadText.Grid = this.dataGridView2;
        // The checkbox column sits at index 0, so later code treats data columns as starting at
        // index 1: header translation skips index 0, and delete reads cells 1 and 2 as the first
        // two data values.
        dataGridView2.Columns.Insert(0, new DataGridViewCheckBoxColumn() { Name = "selected", HeaderText = string.Empty });
        DataGridViewExt.ShowRowNumberInHeader(dataGridView2);
        DataGridViewExt.AutoCheckSelectedRows(dataGridView2);
        DataGridViewExt.SetManualScrollMode(dataGridView2);
        // Unselected nodes get an image index one past the last image in imageList1, while
        // selected nodes use the keyed image.
        treeView1.ImageIndex = imageList1.Images.Count;
        treeView1.SelectedImageKey = "select_node.png";
        // Setting SelectedNode raises AfterSelect, which runs the first query; the tree has at
        // least one node because tablesArray always holds a table name.
        treeView1.SelectedNode = treeView1.Nodes[0];
    }
    #region 查询数据
    /// <summary>
    /// 检索数据库返回
    /// </summary>
    private void search()
    {
        // Nothing is queried until a table has been chosen in the tree.
        if (string.IsNullOrEmpty(tableName)) { return; }
        string sql;
        int index = this.cmbSearchType.SelectedIndex;
        // The field list comes from the same GetFields call that fills cmbSearchType, in the same
        // order, so the combo box's SelectedIndex picks the matching field name here.
        List<string> heads = car_planBLL.Instance.GetFields(tableName).ToList();
        // A row_number column named indexid, numbered by time_begin, is put ahead of all other
        // columns before the table fragment from GenSQLString.
        sql = @"select row_number() over(order by time_begin) as indexid,* from " + presetBll.GenSQLString(tableName) + StringResources.gwx(1031697881);
        // A filter is added only when both a field is chosen and search text is typed; otherwise
        // every row is listed.
        if (this.cmbSearchType.Text != string.Empty && txtSearchField.Text != string.Empty)
        {
            // Single quotes in the search text are doubled so the value stays one SQL string
            // literal; for example, O'Neil becomes 'O''Neil'.
            sql += $" where [{heads[index]}] = '{txtSearchField.Text.Replace("'", "''")}'";
        }
        // The vehicle forecast table is sorted by its 序号 column, and the other tables by 时间采集,
        // newest first in both cases, after rows are grouped by 无效状态.
        if (tableName == "车辆预报")
        {
            sql += " order by 无效状态 asc,序号 desc";
        }
        else
        {
            sql += " order by 无效状态 asc,时间采集 desc";
        }
        search(tableName, sql, dataGridView2);
    }
    private void btnSearch_Click(object sender, EventArgs e)
    {
        search();
    }

    /// <summary>
    /// 针对指定的表进行检索
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="sql"></param>
    /// <param name="dgw"></param>
    private void search(string tableName, string sql, DataGridView dgw)
    {
        // The grid is unbound first; the new rows reach it through the paging control rather than
        // through dgw.
        dgw.DataSource = null;
        // An empty query falls back to selecting every column of the table.
        if (sql.IsEmpty())
        {
            sql = "select * from " + tableName;
        }
        DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
        // The paging control receives the whole result, and since its Grid was set to
        // dataGridView2 in Load, the grid shows the rows from there.
        this.dataGridView2HeadText.DataSource = dt;
    }
    /// <summary>
    /// 检索指定表的全部记录
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="dgw"></param>
    private void search(string tableName, DataGridView dgw)
    {
        // Used when the search box is cleared: reloads the table with no filter and no ordering.
        string sql = "select * from " + tableName;
        search(tableName, sql, dgw);
    }
    /// <summary>
    /// 刷新检索字段下拉列表
    /// </summary>
    private void refreshColumnNameCombox()
    {
        // Items are rebuilt for each table, so their indexes line up with the field order that
        // search() uses.
        cmbSearchType.Items.Clear();
        string[] fields = car_planBLL.Instance.GetFields(tableName);
        for (int i = 0; i < fields.Length; i++)
        {
            // The translation key is the table name followed by the field name, falling back to
            // the raw field name; the column-rename menu item writes to this same key.
            cmbSearchType.Items.Add(MultiLanguage.Translate(tableName + fields[i], fields[i]));
        }
    }
    #endregion

    #region Excel
    #region 导出Excel
    /// <summary>
    /// 选择文件保存，然后将DataGridView数据导出
    /// </summary>
    /// <param name="obj"></param>
    private async void exportExcel(object obj, EventArgs args)
    {
        try
        {
            // The default file name is the current time in the format yyyyMMdd HH_mm_ss, with
            // underscores in place of the colons that file names cannot contain.
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "Excel文件(*.xlsx)|*.xlsx|All files(*.*)|*.*",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = StringResources.gwx(1031711634),
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                FileName = DateTime.Now.ToString("yyyyMMdd HH_mm_ss") ?? string.Empty
            };
            if (DialogResult.OK != sfd.ShowDialog())
            {
                return;
            }
            string name = sfd.FileName;
            var dt = new DataTable();
            // Exports whatever table the paging control holds as its DataSource, which is the
            // result of the last query.
            dt = dataGridView2HeadText.DataSource;
            if (dt == null)
            {
                MessageBox.Show(MultiLanguage.Translate("当前没有数据，无法导出!", string.Empty));
                return;
            }
            // Maps each column name to its caption from translateColumn; DataTable column names
            // are unique, so ToDictionary gets no duplicate keys.
            var headers = dt.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, translateColumn);
            // The file is written on the thread pool, and await resumes on the UI thread for the
            // message boxes that follow.
            if (await exportExcel(dt, name, headers))
            {
                string txtYesNo = MultiLanguage.Translate("打开目录", "打开目录");
                string txtNotice = MultiLanguage.Translate("导出成功！要打开文件所在目录吗？", "导出成功！要打开文件所在目录吗？");
                if (MessageBox.Show(txtNotice, txtYesNo, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Process.Start is given the saved file's path, so Windows opens it with the
                    // program associated with its type.
                    Process.Start(name);
                }
            }
            else
            {
                MessageBox.Show(MultiLanguage.Translate("导出数据失败!", "导出数据失败!"));
            }
        }
        catch (Exception ex)
        {
            // Any error from the dialog, the export or the follow-up is shown as its message.
            MessageBox.Show(ex.Message);
        }
    }
    private async Task<bool> exportExcel(DataTable dt, string filename, Dictionary<string, string> headers)
    {
        // Runs the blocking write on a thread-pool thread and passes its true or false result
        // back.
        return await Task.Run(() => { return dataTableToXls(dt, filename, true, headers); });
    }

    /// <summary>
    /// Writes the table to an Excel file (DataTable.ToExcel), the first row holding each column's
    /// text from headers (its name when headers lacks it). A failure is logged and gives false.
    /// </summary>
    private bool dataTableToXls(DataTable dt, string filename, bool hasHeader, Dictionary<string, string> headers)
    {
        try
        {
            var columns = new List<SydaDor.Common.ColumnModel>();
            foreach (DataColumn c in dt.Columns)
            {
                columns.Add(new SydaDor.Common.ColumnModel { Column = c.ColumnName, ExcelColumn = headers != null && headers.TryGetValue(c.ColumnName, out string text) ? text : c.ColumnName });
            }
            SydaDor.Common.ExcelExtensions.ToExcel(dt, new SydaDor.Common.ExcelConfig { FileName = filename, ColumnModels = columns });
            return true;
        }
        catch (Exception ex)
        {
            // The error goes to the log; the caller only sees false and shows a generic failure
            // message.
            LogHelper.Error(Weighing.Comm.Extensions.JoinStr(), ex);
            return false;
        }
    }
    #endregion
    #region 导入Excel
    /// <summary>
    /// 选择Excel文件并导入到当前表
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private async void importExcel(object obj, EventArgs args)
    {
        try
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = StringResources.gwx(1031698095);
            string fileName = string.Empty;
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            fileName = ofd.FileName;
            // The tree is disabled while the import runs, so tableName cannot change under the
            // background insert; the finally block re-enables it, including after the early
            // returns below.
            treeView1.Enabled = false;
            if (string.IsNullOrEmpty(fileName))
            {
                MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031698060), string.Empty));
                return;
            }
            // The first sheet row is treated as a header row and is not imported; a null result
            // means extExcel failed and has already shown the error.
            DataTable dt = await extExcelAsync(fileName, true);
            if (dt == null)
            {
                MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031697763), string.Empty));
                return;
            }
            // Rows are inserted on the thread pool, and n is the total count of affected rows
            // reported by the database.
            int n = await extToDbAsync(dt);
            MessageBox.Show(string.Format(StringResources.gwx(1031697732), MultiLanguage.Translate(StringResources.gwx(1031697717), string.Empty), n));
            // The grid is reloaded only when something was actually inserted.
            if (n > 0)
            {
                search();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, MultiLanguage.Translate(StringResources.gwx(1031697717), string.Empty) ?? string.Empty);
        }
        finally
        {
            treeView1.Enabled = true;
        }
    }
    private DataTable extExcel(string fullName, bool isFirstRowAsColumnName)
    {
        DataTable dt = null;
        try
        {
            IWorkbook wk = null;
            ISheet sheet = null;
            ICell cell = null;
            using (FileStream fs = File.OpenRead(fullName))
            {
                // Only the .xlsx extension opens as an XSSF workbook; any other extension is read
                // as a binary HSSF workbook.
                if (Path.GetExtension(fullName).ToLower().Equals(".xlsx"))
                {
                    wk = new XSSFWorkbook(fs); //Excel 2007
                }
                else
                {
                    wk = new HSSFWorkbook(fs); //Excel 2003         
                }
                if (wk != null)
                {
                    sheet = wk.GetSheetAt(0);//获取第一个sheet  
                    dt = new DataTable();
                    if (sheet != null)
                    {
                        // LastRowNum is the zero-based index of the last row, so a sheet holding
                        // only row 0 gives 0 here and returns an empty table with no columns.
                        int rowCount = sheet.LastRowNum;//总行数
                        if (rowCount > 0)
                        {
                            int startCellIndex;
                            int endCellIndex;
                            IRow firstRow = sheet.GetRow(0);//第一行
                            startCellIndex = firstRow.FirstCellNum;
                            // LastCellNum is one past the last cell's index; for a header filling
                            // A to D, FirstCellNum is 0 and LastCellNum is 4, which gives the
                            // columns Column1 to Column4.
                            endCellIndex = firstRow.LastCellNum;
                            int startRow;
                            if (isFirstRowAsColumnName)//第一行作为列名
                            {
                                startRow = 1;
                                // In header mode, the table has one column per sheet column up to
                                // the header row's last cell.
                                dt.Columns.AddRange(Enumerable.Range(1, endCellIndex).Select(a => new DataColumn("Column" + a)).ToArray());
                            }
                            else
                            {
                                // Without a header row, the column count is LastCellNum −
                                // FirstCellNum + 1, and data starts at row 0.
                                dt.Columns.AddRange(Enumerable.Range(1, endCellIndex - startCellIndex + 1).Select(a => new DataColumn("Column" + a)).ToArray());
                                startRow = 0;
                            }
                            // The loop includes rowCount because it is an index, not a count.
                            for (int i = startRow; i <= rowCount; ++i)
                            {
                                IRow curRow = sheet.GetRow(i);
                                DataRow dataRow = dt.NewRow();
                                // Rows missing from the sheet come back null from GetRow and add
                                // nothing to the table.
                                if (curRow != null)
                                {
                                    // The header row's cell range bounds every row; cells beyond
                                    // it in later rows are not read.
                                    for (int j = startCellIndex; j < endCellIndex; ++j)
                                    {
                                        cell = curRow.GetCell(j);
                                        if (cell == null)
                                        {
                                            dataRow[j] = string.Empty;
                                        }
                                        else
                                        {
                                            // Formula cells are read by their cached result type,
                                            // so the value stored at the last save is used and
                                            // nothing is recalculated.
                                            switch ((cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType))
                                            {
                                                case CellType.Blank:
                                                    dataRow[j] = string.Empty;
                                                    break;
                                                case CellType.Numeric:
                                                    short format = cell.CellStyle.DataFormat;
                                                    //对时间格式（2015.12.5、2015/12/5、2015-12-5等）的处理
                                                    if (format == 14 || format == 31 || format == 57 || format == 58)
                                                    {
                                                        // Numeric cells with any other format id, including
                                                        // custom date formats, keep their raw numeric value.
                                                        dataRow[j] = cell.DateCellValue;
                                                    }
                                                    else
                                                    {
                                                        dataRow[j] = cell.NumericCellValue;
                                                    }
                                                    break;
                                                case CellType.String:
                                                    dataRow[j] = cell.StringCellValue;
                                                    break;
                                                case CellType.Boolean:
                                                    dataRow[j] = cell.BooleanCellValue;
                                                    break;
                                                default:
                                                    dataRow[j] = cell.StringCellValue;
                                                    break;
                                            }
                                        }

                                    }
                                    //过滤空行
                                    if (!string.IsNullOrWhiteSpace(string.Join(string.Empty, dataRow.ItemArray.Select(a => a.ToString()))))
                                    {
                                        dt.Rows.Add(dataRow);
                                    }
                                }
                            }
                        }
                    }
                    return dt;
                }
            }
        }
        catch (Exception ex)
        {
            // On any read error the message is shown, and the null result makes importExcel report
            // failure.
            MessageBox.Show(ex.Message);
            dt = null;
        }
        return dt;
    }

    private async Task<DataTable> extExcelAsync(string fullName, bool isFirstRowAsColumnName)
    {
        return await Task.Run(() => { return extExcel(fullName, isFirstRowAsColumnName); });
    }

    /// <summary>
    /// 导入预设磅数
    /// </summary>
    /// <param name="dt"></param>
    private int extToDb(DataTable dt)
    {
        var fileds = car_planBLL.Instance.GetFields(tableName).ToList();
        int n1 = 0;
        // The table's first field is dropped, so sheet column 1 maps to the table's second field.
        fileds.RemoveAt(0);
        // Both lists are cut to the shorter length. For example, with fields [序号, A, B, C] the
        // list becomes [A, B, C]; a 5-column sheet loses its last 2 columns, while a 2-column
        // sheet keeps the fields [A, B].
        int minCount = Math.Min(fileds.Count, dt.Columns.Count);
        while (dt.Columns.Count > minCount)
        {
            dt.Columns.RemoveAt(dt.Columns.Count - 1);
        }
        while (fileds.Count > minCount)
        {
            fileds.RemoveAt(fileds.Count - 1);
        }
        var sfields = string.Join(",", fileds);
        foreach (DataRow dr in dt.Rows)
        {
            // Every value is sent as a quoted string literal with its quotes doubled; empty cells
            // become ''.
            string values = string.Join(",", dr.ItemArray.Select(a => "'" + a.ToString().Replace("'", "''") + "'"));
            string sql = "insert into " + tableName + "(" + sfields + ") VALUES (" + values + ")";
            int n = this.presetBll.Execute(sql);
            // Only positive results count toward the total that is returned and shown to the user.
            if (n > 0)
            {
                n1 += n;
            }
        }
        return n1;
    }
    private async Task<int> extToDbAsync(DataTable dt)
    {
        return await Task.Run(() => { return extToDb(dt); });
    }
    #endregion
    #endregion
    /// <summary>
    /// 控件初始化布局
    /// </summary>
    private void initControlSize()
    {
        this.treeView1.Location = new Point(0, 0);
        // Tree rows are 1.5 times the font height; a height of 19 gives 28.5, which
        // Convert.ToInt32 rounds to the even number 28.
        this.treeView1.ItemHeight = Convert.ToInt32(this.treeView1.Font.Height * 1.5);
        this.panel2.BackColor = this.BackColor;
        dataGridView1SetStyle(this.dataGridView2);
    }

    /// <summary>
    /// 初始化表名列表
    /// </summary>
    private void initTableNameTreeView()
    {
        this.tablesArray = new[] { "车辆预报" };
        // When the CzUploadPlatform option contains "Y", two more fixed tables are listed after
        // the vehicle forecast table.
        if (options.CzUploadPlatform.Contains("Y"))
        {
            this.tablesArray = new[] { "车辆预报", "信息卡预报", "RFID预报" };
        }
        List<string> appendTableName = new List<string>();
        var predefinedTables = weight_informationBLL.Instance.GetTables().Where(a => a.TableType == "预定义").Select(a => a.TableName).ToArray();
        // Probes the names 黑名单1 to 黑名单N, where N is the number of predefined tables, and keeps
        // those found under a case-insensitive match; with three predefined tables, only 黑名单1 to
        // 黑名单3 are checked.
        for (int i = 1; i <= predefinedTables.Length; i++)
        {
            string tableName = "黑名单" + i.ToString();
            if (predefinedTables.Contains(tableName, StringComparer.OrdinalIgnoreCase))
            {
                appendTableName.Add(tableName);
            }
        }
        // The blacklist tables come first in the tree, followed by the fixed tables.
        appendTableName.AddRange(this.tablesArray);
        for (int i = 0; i < appendTableName.Count; i++)
        {
            var tableName = appendTableName[i];
            var tableTranslation = MultiLanguage.Translate(tableName, string.Empty);
            // Node text is numbered by position, as in "1.<translated name>", while Tag keeps the
            // raw table name that AfterSelect reads into tableName.
            TreeNode tn = new TreeNode(string.Format("{0}.{1}", this.treeView1.Nodes.Count + 1, tableTranslation));
            tn.Tag = tableName;
            tn.ContextMenuStrip = this.contextMenuStrip3;
            this.treeView1.Nodes.Add(tn);
        }
    }

    /// <summary>
    /// 设置DataGidView的一般样式
    /// </summary>
    /// <param name="dataGridView"></param>
    private void dataGridView1SetStyle(DataGridView dataGridView)
    {
        dataGridView.AllowUserToAddRows = false;
        dataGridView.AllowUserToDeleteRows = false;
        dataGridView.ReadOnly = true;
        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dataGridView.EnableHeadersVisualStyles = false;
        dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(dataGridView.ColumnHeadersDefaultCellStyle.Font.Name,
            dataGridView.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
        // DataSourceChanged switches this mode off while it renames headers and then sets it back
        // to this value.
        dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        dataGridView.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridView.RowHeadersWidth = 20;
    }
    #region 数据库基本操作：增、删、改
    /// <summary>
    /// 删除记录
    /// </summary>
    private void delete(object obj, EventArgs args)
    {
        // Does nothing without a selected row or a chosen table.
        if (dataGridView2.SelectedRows.Count < 1 || string.IsNullOrEmpty(tableName))
        {
            return;
        }
        // Asks for confirmation and shows the number of selected rows before anything is removed.
        if (MessageBox.Show(MultiLanguage.Translate(string.Format(StringResources.gwx(1031697732), MultiLanguage.Translate("预定义列表", string.Empty), dataGridView2.SelectedRows.Count), string.Empty), MultiLanguage.Translate("请确认", string.Empty), MessageBoxButtons.OKCancel) == DialogResult.OK)
        {
            string sql = string.Empty;
            if (dataGridView2.SelectedRows.Count < 1)
            {
                MessageBox.Show(StringResources.gwx(1031697497));
                return;
            }
            if (tableName == StringResources.gwx(1031697476))
            {
                // Cells 1 and 2 are the first two data columns, because the checkbox column is at
                // 0; only the first selected row is checked.
                string firstValue = dataGridView2.SelectedRows[0].Cells[1].Value.ToString().Replace("'", "''");
                string secondValue = dataGridView2.SelectedRows[0].Cells[2].Value.ToString().Replace("'", "''");
                sql = StringResources.gwx(1031697462) + firstValue + StringResources.gwx(1031697652) + secondValue + StringResources.gwx(1031697602);
                // If this lookup returns any row, the deletion is refused and nothing is removed.
                if (RechangeInfoBLL.Instance.GetDataTable(sql).Rows.Count > 0)
                {
                    MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031697558), string.Empty));
                    return;
                }
            }
            // Plate numbers are read from the 车牌号 column of the selected rows; this sequence is
            // lazy and is enumerated again each time it is used below.
            var lsCarno = dataGridView2.SelectedRows.Cast<DataGridViewRow>().Select(a => a.Cells["车牌号"].Value.ToString());
            if (tableName == StringResources.gwx(1031697476))
            {
                // For this table, each selected plate is deleted through a PresetInfoBLL for
                // externally defined presets, and the message reports the number of selected
                // plates.
                PresetInfoBLL custBll = new PresetInfoBLL(PresetType.外部定义);
                foreach (string key in dataGridView2.SelectedRows.Cast<DataGridViewRow>().Select(a => a.Cells["车牌号"].Value.ToString()))
                {
                    custBll.DeleteCustInfo(key);
                }
                MessageBox.Show(string.Format(StringResources.gwx(1031697732), MultiLanguage.Translate(StringResources.gwx(1031697256), string.Empty), lsCarno.Count()));
            }
            else
            {
                // Quotes in each plate are doubled and the plates are joined with a separator from
                // resources; the statement is built from resource fragments around the table name.
                string selectNameStr = string.Join(StringResources.gwx(1031697224), lsCarno.Select(a => a.Replace("'", "''")));
                sql = StringResources.gwx(1031697221) + tableName + StringResources.gwx(1031697206) + selectNameStr;
                int n = weight_informationBLL.Instance.Execute(sql);
                if (n > 0)
                {
                    MessageBox.Show(string.Format(StringResources.gwx(1031697732), MultiLanguage.Translate(StringResources.gwx(1031697256), string.Empty), n));
                    // Only the first field definition whose AssociatedField mentions "<table>.车牌号"
                    // is marked for refresh, and only when rows were deleted.
                    var fm = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(isAssociatedField);
                    if (fm != null)
                    {
                        fm.IsRefresh = true;
                    }
                }
            }
            // The grid is reloaded with the current filter before the cache is cleared for one
            // particular table.
            search();
            if (tableName == StringResources.gwx(1031697188))
            {
                PresetInfoCache.Instance().ClearEntity();
            }
        }
    }
    /// <summary>
    /// 修改指定记录
    /// </summary>
    /// <param name="obj"></param>
    private void update(object obj, EventArgs args)
    {
        if (dataGridView2.SelectedRows.Count > 0)
        {
            // The record key is the 序号 value of the first selected row; the entry form edits it
            // modally, and search() then reloads with the current filter.
            string oldValue = dataGridView2.SelectedRows[0].Cells["序号"].Value.ToString();
            WeighingEntryForm frm = new WeighingEntryForm(tableName, oldValue);
            frm.ShowDialog();
            search();
        }
    }
    /// <summary>
    /// 增加一条指定记录
    /// </summary>
    /// <param name="obj"></param>
    private void add(object obj, EventArgs args)
    {
        // An empty key opens the entry form for a new record in the current table.
        WeighingEntryForm frm = new WeighingEntryForm(tableName, string.Empty);
        frm.ShowDialog();
        search();
    }
    #endregion
    /// <summary>
    /// 数据源变化时设置列标题和行头宽度
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private void dataGridView2_DataSourceChanged(object obj, EventArgs args)
    {
        // Auto-sizing is switched off while headers change and restored at the end, so columns are
        // measured once and not after every rename.
        dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        int rowCount;
        for (int i = 0; i < dataGridView2.Columns.Count; i++)
        {
            DataGridViewColumn column = dataGridView2.Columns[i];
            // Tag keeps the raw column name before HeaderText is translated; the column-rename
            // menu item uses it as the translation key.
            column.Tag = column.Name;
            // Index 0 is the checkbox column, so it keeps its empty header.
            if (i > 0)
            {
                // The translation key is the table name followed by the header text, the same key
                // that refreshColumnNameCombox and translateColumn use.
                column.HeaderText = MultiLanguage.Translate(tableName + column.HeaderText, column.HeaderText);
                // For one particular table, columns whose names match a pattern from resources get
                // a display format, also from resources.
                if (tableName == StringResources.gwx(1031697161) && Regex.IsMatch(column.Name, StringResources.gwx(1031697403)))
                {
                    column.DefaultCellStyle.Format = StringResources.gwx(1031697386);
                }
            }
        }
        rowCount = dataGridView2.Rows.Count;
        if (rowCount != cnt)
        {
            // The width fits as many zeros as the row count has digits, plus 40 pixels; for 1234
            // rows the text "0000" is measured.
            dataGridView2.RowHeadersWidth = TextRenderer.MeasureText(new string('0', rowCount.ToString().Length), dataGridView2.Font).Width + 40;
            cnt = rowCount;
        }
        dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
    }
    /// <summary>
    /// 双击DataGridView显示所有内容
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private void dataGridView2_DoubleClick(object obj, EventArgs args)
    {
        // Double-clicking edits the first selected row, the same as the edit button.
        update(null, null);
    }
    /// <summary>
    /// 切换预设项表
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private void tableName_AfterSelect(object obj, TreeViewEventArgs args)
    {
        // AfterSelect can fire with no selected node; nothing changes then.
        if (treeView1.SelectedNode == null)
        {
            return;
        }
        // This is the only place where tableName is set; every other handler builds its SQL from
        // it.
        this.tableName = treeView1.SelectedNode.Tag.ToString();
        this.txtSearchTableName.Text = treeView1.SelectedNode.Text;
        // Unlike search(), this query has no row_number column and no search filter; only the
        // ordering differs per table.
        var script = presetBll.GenSQLString(this.tableName);
        if (this.tableName == StringResources.gwx(1031697476))
        {
            script += StringResources.gwx(1031697371);
        }
        else if (this.tableName == "车辆预报")
        {
            script += " order by 无效状态 asc,序号 desc";
        }
        else
        {
            script += " order by 无效状态 asc,时间采集 desc";
        }
        search(this.tableName, script, dataGridView2);
        // The combo box is rebuilt after the table changes so that its indexes match the new
        // table's fields.
        refreshColumnNameCombox();
    }
    private void txtSearchField_KeyDown(object sender, KeyEventArgs e)
    {
        if (Keys.Return == e.KeyCode)
        {
            // Enter runs the same search as the button.
            btnSearch_Click(sender, null);
        }
    }
    private void txtSearchField_TextChanged(object sender, EventArgs e)
    {
        TextBox tb = sender as TextBox;
        // Clearing the box reloads the whole table without ordering, using the selected node's
        // Tag, which matches tableName.
        if (string.Empty == tb.Text)
        {
            search(treeView1.SelectedNode.Tag.ToString(), dataGridView2);
        }
    }
    /// <summary>
    /// 鼠标点击DataGridView的单元格事件
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private void dataGridView2_CellMouseClick(object obj, DataGridViewCellMouseEventArgs args)
    {
        if (args.Button == MouseButtons.Right)
        {
            // The menu's Opening handler decides which items are visible for the current table.
            contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
        }
    }
    /// <summary>
    /// 鼠标点击DataGridView的标题事件
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private void dataGridView2_ColumnHeaderMouseClick(object obj, DataGridViewCellMouseEventArgs args)
    {
        if (args.Button == MouseButtons.Right)
        {
            // The column index is kept for the rename item, which runs after the menu closes.
            selectCel = args.ColumnIndex;
            contextMenuStrip2.Show(System.Windows.Forms.Cursor.Position);
        }
    }
    private void 列自定义名称ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        string oldTitle = dataGridView2.Columns[selectCel].HeaderText;
        string oldName = dataGridView2.Columns[selectCel].Tag.ToString();
        string tableName = treeView1.SelectedNode.Tag.ToString();
        // The prompt shows the current header and the raw column name, and the dialog starts with
        // the current header text.
        string newTitle = InputDialog.ShowInputDialog(StringResources.gwx(1031697348) + oldTitle + StringResources.gwx(1031700788) + oldName + StringResources.gwx(1031697333), StringResources.gwx(1031697316), oldTitle);
        // An empty result, for example from cancelling, leaves the header unchanged.
        if (!string.IsNullOrEmpty(newTitle))
        {
            // The custom name is stored under table name plus raw column name, so it survives
            // reloads and also shows up in the search list and in exports.
            MultiLanguage.Instance.UpdateCustLang(tableName + oldName, newTitle);
            dataGridView2.Columns[selectCel].HeaderText = MultiLanguage.Translate(tableName + oldName, string.Empty);
        }
    }
    private void 还原语言ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        TreeNode tn = treeView1.SelectedNode;
        string oldName = tn.Tag.ToString();
        string oldTitle = MultiLanguage.Translate(tn.Tag.ToString(), string.Empty);
        // The prompt shows the translated and raw table names; the result is trimmed and stored as
        // the custom translation of the raw table name.
        string newTitle = InputDialog.ShowInputDialog(StringResources.gwx(1031697303) + oldTitle + StringResources.gwx(1031700788) + oldName + StringResources.gwx(1031697333), StringResources.gwx(1031697284), oldTitle).Trim();
        MultiLanguage.Instance.UpdateCustLang(oldName, newTitle);
        // The node text is rebuilt with the same position numbering as initTableNameTreeView.
        tn.Text = string.Format("{0}.{1}", tn.Index + 1, MultiLanguage.Translate(oldName, string.Empty));
    }
    #region 黑白名单表的处理
    /// <summary>
    /// 将选中的车辆加入到白名单里
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private void 添加到白名单ToolStripMenuItem_Click(object obj, EventArgs args)
    {
        if (dataGridView2.SelectedRows.Count > 0)
        {
            // Nothing is copied when the current table is itself the configured whitelist table
            // (case-insensitive).
            if (OptionsHelper.Options.WhitelistTable.ToLower() == tableName.ToLower())
            {
                return;
            }
            int iCout = 0;
            // The count includes only plates actually inserted; empty plates and plates already in
            // the list are not counted.
            foreach (DataGridViewRow dw in dataGridView2.SelectedRows)
            {
                string strCarNO = dw.Cells["车牌号"].Value.ToString();
                if (AddCarInfoToBlackOrWhiteTable(strCarNO, false))
                {
                    iCout++;
                }
            }
            MessageBox.Show(string.Format(StringResources.gwx(1031696998), MultiLanguage.Translate(StringResources.gwx(1031696971), string.Empty), MultiLanguage.Translate(StringResources.gwx(1031696957), string.Empty), iCout));
        }
    }
    /// <summary>
    /// 将选中的车辆加入到黑名单里
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="args"></param>
    private void 添加到黑名单ToolStripMenuItem_Click(object obj, EventArgs args)
    {
        if (dataGridView2.SelectedRows.Count > 0)
        {
            // Nothing is copied when the current table is itself the configured blacklist table
            // (case-insensitive).
            if (OptionsHelper.Options.BlacklistTable.ToLower() == tableName.ToLower())
            {
                return;
            }
            int iCout = 0;
            foreach (DataGridViewRow dw in dataGridView2.SelectedRows)
            {
                string strCarNO = dw.Cells["车牌号"].Value.ToString();
                if (AddCarInfoToBlackOrWhiteTable(strCarNO, true))
                {
                    iCout++;
                }
            }
            MessageBox.Show(string.Format(StringResources.gwx(1031696998), MultiLanguage.Translate(StringResources.gwx(1031696928), string.Empty), MultiLanguage.Translate(StringResources.gwx(1031696957), string.Empty), iCout));
        }
    }
    #region 处理车辆进出表信息
    /// <summary>
    /// 将车辆信息添加到黑白名单列表记录中
    /// </summary>
    /// <param name="strCarNo">车牌号</param>
    /// <param name="bType">true 为黑名单 false 白名单</param>
    private bool AddCarInfoToBlackOrWhiteTable(string strCarNo, bool bType)
    {
        bool result = false;
        // bType picks which of two list table names from resources is the target.
        string tableName = bType ? StringResources.gwx(1031696928) : StringResources.gwx(1031696971);
        if (Weighing.Comm.Extensions.IsEmpty(strCarNo))
        {
            return false;
        }
        string carNo = strCarNo.Replace("'", "''");
        //判断是否存在
        string sql = $"select * from {tableName} where 车牌号='{carNo}'";
        // A plate is inserted only if the target table has no row with it yet; otherwise the
        // result stays false.
        if (weight_informationBLL.Instance.GetDataTable(sql).Rows.Count < 1)
        {
            string[] fds = car_planBLL.Instance.GetFields(tableName);
            // Every field starts as an empty string literal. 序号 is then removed from the insert,
            // and 车牌号 gets the escaped plate number.
            Dictionary<string, string> dicFields = fds == null ? null : fds.ToDictionary(x => x, x => "''");
            dicFields.Remove("序号");
            dicFields["车牌号"] = $"'{carNo}'";
            // Keys and Values of one Dictionary enumerate in matching order, so each column lines
            // up with its value.
            string scriptFields = string.Join(",", dicFields.Keys);
            string scriptValues = string.Join(",", dicFields.Values);
            sql = @"insert into " + tableName + "(" + scriptFields + ") values (" + scriptValues + ")";
            result = weight_informationBLL.Instance.Execute(sql) > 0;
        }
        return result;
    }
    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        foreach (ToolStripMenuItem obj in contextMenuStrip1.Items)
        {
            // Items without a Tag are left as they are; tagged items show only when their Tag
            // equals the current table name, ignoring case.
            if (obj.Tag != null && !string.IsNullOrEmpty(obj.Tag.ToString()))
            {
                obj.Visible = obj.Tag.ToString().ToLower() == tableName.ToLower();
            }
        }
    }
    private void columntabs_DropDownOpening(object sender, EventArgs e)
    {
        ToolStripMenuItem menu = sender as ToolStripMenuItem;
        if (menu == null)
        {
            return;
        }
        foreach (ToolStripMenuItem item in menu.DropDownItems)
        {
            if (item.Tag != null && !string.IsNullOrEmpty(item.Tag.ToString()))
            {
                // Same matching rule as the grid context menu, but tagged items are enabled or
                // disabled instead of hidden.
                item.Enabled = item.Tag.ToString().ToLower() == tableName.ToLower();
            }
        }
    }
    #endregion
    #endregion
    #region 预设数据
    private void initDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Five name-and-weight pairs, with names from resources and weights from 18000 to 49000.
        Dictionary<string, int> presets = new Dictionary<string, int>();
        presets.Add(StringResources.gwx(1031697124), 18000);
        presets.Add(StringResources.gwx(1031697105), 25000);
        presets.Add(StringResources.gwx(1031697098), 31000);
        presets.Add(StringResources.gwx(1031697095), 42000);
        presets.Add(StringResources.gwx(1031697072), 49000);
        // One statement built around the table name runs before the inserts.
        string sql = StringResources.gwx(1031697069) + tableName + StringResources.gwx(1031697054);
        weight_informationBLL.Instance.Execute(sql);
        foreach (KeyValuePair<string, int> item in presets)
        {
            // Each pair is inserted by a format string from resources, with the table name, the
            // pair's key and its weight as arguments 0, 1 and 2.
            sql = string.Format(StringResources.gwx(1031696701), tableName, item.Key, item.Value);
            weight_informationBLL.Instance.Execute(sql);
        }
        search();
    }
    private void sampleDataToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Two sample rows of four values each, all taken from resources.
        string[][] rows = new string[][]
        {
            new string[] { StringResources.gwx(1031696647), StringResources.gwx(1031705540), StringResources.gwx(1031720666), StringResources.gwx(1031720666) },
            new string[] { StringResources.gwx(1031696882), StringResources.gwx(1031720666), StringResources.gwx(1031696865), StringResources.gwx(1031705532) }
        };
        foreach (string[] row in rows)
        {
            // The four values of a row are put between statement fragments from resources, around
            // the current table name.
            string sql = StringResources.gwx(1031696860) + tableName + StringResources.gwx(1031696833) + row[0] + StringResources.gwx(1031696799) + row[1] + StringResources.gwx(1031696799) + row[2] + StringResources.gwx(1031696799) + row[3] + StringResources.gwx(1031696777);
            weight_informationBLL.Instance.Execute(sql);
        }
        search();
    }
    #endregion
    private bool isAssociatedField(FieldDefinitionModel field)
    {
        // Used by delete to find a field definition whose AssociatedField text contains
        // "<table>.车牌号" anywhere.
        return field.AssociatedField != null && field.AssociatedField.Contains(tableName + ".车牌号");
    }
    private string translateColumn(DataColumn column)
    {
        // Gives the export caption for a column, with an empty string as the default when no
        // translation exists.
        return MultiLanguage.Translate(tableName + column.ColumnName, string.Empty);
    }
    protected override void Dispose(bool disposing)
    {
        // Releases the components container that owns the image list, tooltip and context menus.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the controls and hooks up every handler in this class, including AfterSelect on the
    /// tree, so selecting a node from the Load handler already loads data. The paging control shows
    /// 1000 rows per page.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordManagerForm));
        DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        this.treeView1 = new TreeView();
        this.imageList1 = new ImageList(this.components);
        this.splitter1 = new Splitter();
        this.panel2 = new Panel();
        this.dataGridView2 = new DataGridView();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.dataGridView2HeadText = new DTPageControl();
        this.txtSearchTableName = new Label();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.btnImport = new Button();
        this.cmbSearchType = new ComboBox();
        this.btnExport = new Button();
        this.txtSearchField = new TextBox();
        this.btnDelete = new Button();
        this.btnSearch = new Button();
        this.btnUpdate = new Button();
        this.btnAdd = new Button();
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.columntabs = new ToolStripMenuItem();
        this.initDataToolStripMenuItem = new ToolStripMenuItem();
        this.sampleDataToolStripMenuItem = new ToolStripMenuItem();
        this.contextMenuStrip2 = new ContextMenuStrip(this.components);
        this.列自定义名称ToolStripMenuItem = new ToolStripMenuItem();
        this.contextMenuStrip3 = new ContextMenuStrip(this.components);
        this.还原语言ToolStripMenuItem = new ToolStripMenuItem();
        this.toolTip1 = new ToolTip(this.components);
        this.contextMenuStrip1 = new ContextMenuStrip(this.components);
        this.添加到白名单ToolStripMenuItem = new ToolStripMenuItem();
        this.添加到黑名单ToolStripMenuItem = new ToolStripMenuItem();
        this.panel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
        this.tableLayoutPanel2.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.menuStrip1.SuspendLayout();
        this.contextMenuStrip2.SuspendLayout();
        this.contextMenuStrip3.SuspendLayout();
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // treeView1
        // 
        this.treeView1.Dock = DockStyle.Left;
        this.treeView1.Font = new Font(StringResources.gwx(1031706560), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.treeView1.ForeColor = Color.White;
        this.treeView1.ImageIndex = 0;
        this.treeView1.ImageList = this.imageList1;
        this.treeView1.Indent = 15;
        this.treeView1.ItemHeight = 20;
        this.treeView1.Location = new Point(0, 0);
        this.treeView1.Margin = new Padding(0);
        this.treeView1.Name = StringResources.gwx(1031696443);
        this.treeView1.SelectedImageIndex = 0;
        this.treeView1.Size = new Size(200, 608);
        this.treeView1.TabIndex = 39;
        this.toolTip1.SetToolTip(this.treeView1, StringResources.gwx(1031696437));
        this.treeView1.AfterSelect += new TreeViewEventHandler(this.tableName_AfterSelect);
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject(StringResources.gwx(1031696414))));
        this.imageList1.TransparentColor = Color.White;
        this.imageList1.Images.SetKeyName(0, StringResources.gwx(1031696633));
        // 
        // splitter1
        // 
        this.splitter1.Location = new Point(200, 0);
        this.splitter1.Name = StringResources.gwx(1031696623);
        this.splitter1.Size = new Size(3, 608);
        this.splitter1.TabIndex = 42;
        this.splitter1.TabStop = false;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.dataGridView2);
        this.panel2.Controls.Add(this.tableLayoutPanel2);
        this.panel2.Controls.Add(this.tableLayoutPanel1);
        this.panel2.Dock = DockStyle.Fill;
        this.panel2.Location = new Point(203, 0);
        this.panel2.Name = StringResources.gwx(1031696607);
        this.panel2.Size = new Size(807, 608);
        this.panel2.TabIndex = 43;
        // 
        // dataGridView2
        // 
        this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerCellStyle.BackColor = SystemColors.Control;
        headerCellStyle.Font = new Font(StringResources.gwx(1031706560), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        headerCellStyle.ForeColor = SystemColors.WindowText;
        headerCellStyle.SelectionBackColor = SystemColors.Highlight;
        headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
        headerCellStyle.WrapMode = DataGridViewTriState.True;
        this.dataGridView2.ColumnHeadersDefaultCellStyle = headerCellStyle;
        this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font(StringResources.gwx(1031706560), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.SelectionBackColor = SystemColors.Highlight;
        cellStyle.SelectionForeColor = SystemColors.HighlightText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.dataGridView2.DefaultCellStyle = cellStyle;
        this.dataGridView2.Dock = DockStyle.Fill;
        this.dataGridView2.EnableHeadersVisualStyles = false;
        this.dataGridView2.Location = new Point(0, 75);
        this.dataGridView2.Name = StringResources.gwx(1031696588);
        this.dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        this.dataGridView2.RowTemplate.Height = 23;
        this.dataGridView2.RowTemplate.Resizable = DataGridViewTriState.True;
        this.dataGridView2.Size = new Size(807, 494);
        this.dataGridView2.TabIndex = 43;
        this.toolTip1.SetToolTip(this.dataGridView2, StringResources.gwx(1031696582));
        this.dataGridView2.DataSourceChanged += new EventHandler(this.dataGridView2_DataSourceChanged);
        this.dataGridView2.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseClick);
        this.dataGridView2.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dataGridView2_ColumnHeaderMouseClick);
        this.dataGridView2.DoubleClick += new EventHandler(this.dataGridView2_DoubleClick);
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.07692F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.92308F));
        this.tableLayoutPanel2.Controls.Add(this.dataGridView2HeadText, 1, 0);
        this.tableLayoutPanel2.Controls.Add(this.txtSearchTableName, 0, 0);
        this.tableLayoutPanel2.Dock = DockStyle.Bottom;
        this.tableLayoutPanel2.Location = new Point(0, 569);
        this.tableLayoutPanel2.Name = StringResources.gwx(1031696549);
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.Size = new Size(807, 39);
        this.tableLayoutPanel2.TabIndex = 0;
        // 
        // dataGridView2HeadText
        // 
        this.dataGridView2HeadText.DataSource = null;
        this.dataGridView2HeadText.Dock = DockStyle.Fill;
        this.dataGridView2HeadText.Grid = null;
        this.dataGridView2HeadText.Location = new Point(189, 3);
        this.dataGridView2HeadText.MinimumSize = new Size(480, 36);
        this.dataGridView2HeadText.Name = StringResources.gwx(1031729437);
        this.dataGridView2HeadText.PageSize = 1000;
        this.dataGridView2HeadText.Size = new Size(615, 36);
        this.dataGridView2HeadText.TabIndex = 45;
        // 
        // txtSearchTableName
        // 
        this.txtSearchTableName.Anchor = AnchorStyles.Left;
        this.txtSearchTableName.AutoSize = true;
        this.txtSearchTableName.BackColor = Color.Green;
        this.txtSearchTableName.Font = new Font(StringResources.gwx(1031706560), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.txtSearchTableName.ForeColor = Color.White;
        this.txtSearchTableName.Location = new Point(3, 11);
        this.txtSearchTableName.Name = StringResources.gwx(1031696535);
        this.txtSearchTableName.Size = new Size(40, 16);
        this.txtSearchTableName.TabIndex = 52;
        this.txtSearchTableName.Text = StringResources.gwx(1031700344);
        this.txtSearchTableName.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 9;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 87F));
        this.tableLayoutPanel1.Controls.Add(this.btnImport, 7, 1);
        this.tableLayoutPanel1.Controls.Add(this.cmbSearchType, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnExport, 6, 1);
        this.tableLayoutPanel1.Controls.Add(this.txtSearchField, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnDelete, 5, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnSearch, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnUpdate, 4, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnAdd, 3, 1);
        this.tableLayoutPanel1.Controls.Add(this.menuStrip1, 0, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Top;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = StringResources.gwx(1031700341);
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        this.tableLayoutPanel1.Size = new Size(807, 75);
        this.tableLayoutPanel1.TabIndex = 53;
        // 
        // btnImport
        // 
        this.btnImport.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.btnImport.FlatAppearance.BorderSize = 0;
        this.btnImport.Location = new Point(633, 37);
        this.btnImport.Name = StringResources.gwx(1031675764);
        this.btnImport.Size = new Size(84, 30);
        this.btnImport.TabIndex = 51;
        this.btnImport.Text = StringResources.gwx(1031700327);
        this.btnImport.UseVisualStyleBackColor = true;
        this.btnImport.Click += new EventHandler(this.importExcel);
        // 
        // cmbSearchType
        // 
        this.cmbSearchType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.cmbSearchType.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbSearchType.FormattingEnabled = true;
        this.cmbSearchType.Location = new Point(3, 42);
        this.cmbSearchType.Name = StringResources.gwx(1031700308);
        this.cmbSearchType.Size = new Size(84, 20);
        this.cmbSearchType.TabIndex = 44;
        // 
        // btnExport
        // 
        this.btnExport.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.btnExport.FlatAppearance.BorderSize = 0;
        this.btnExport.Location = new Point(543, 37);
        this.btnExport.Name = StringResources.gwx(1031672288);
        this.btnExport.Size = new Size(84, 30);
        this.btnExport.TabIndex = 50;
        this.btnExport.Text = StringResources.gwx(1031718290);
        this.btnExport.UseVisualStyleBackColor = true;
        this.btnExport.Click += new EventHandler(this.exportExcel);
        // 
        // txtSearchField
        // 
        this.txtSearchField.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.txtSearchField.Location = new Point(93, 42);
        this.txtSearchField.Name = StringResources.gwx(1031700292);
        this.txtSearchField.Size = new Size(84, 21);
        this.txtSearchField.TabIndex = 45;
        this.toolTip1.SetToolTip(this.txtSearchField, StringResources.gwx(1031700274));
        this.txtSearchField.TextChanged += new EventHandler(this.txtSearchField_TextChanged);
        this.txtSearchField.KeyDown += new KeyEventHandler(this.txtSearchField_KeyDown);
        // 
        // btnDelete
        // 
        this.btnDelete.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.btnDelete.FlatAppearance.BorderSize = 0;
        this.btnDelete.Location = new Point(453, 37);
        this.btnDelete.Name = StringResources.gwx(1031700251);
        this.btnDelete.Size = new Size(84, 30);
        this.btnDelete.TabIndex = 49;
        this.btnDelete.Text = StringResources.gwx(1031713475);
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new EventHandler(this.delete);
        // 
        // btnSearch
        // 
        this.btnSearch.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.btnSearch.FlatAppearance.BorderSize = 0;
        this.btnSearch.Location = new Point(183, 37);
        this.btnSearch.Name = StringResources.gwx(1031700234);
        this.btnSearch.Size = new Size(84, 30);
        this.btnSearch.TabIndex = 46;
        this.btnSearch.Text = StringResources.gwx(1031718330);
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
        // 
        // btnUpdate
        // 
        this.btnUpdate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.btnUpdate.FlatAppearance.BorderSize = 0;
        this.btnUpdate.Location = new Point(363, 37);
        this.btnUpdate.Name = StringResources.gwx(1031700477);
        this.btnUpdate.Size = new Size(84, 30);
        this.btnUpdate.TabIndex = 48;
        this.btnUpdate.Text = StringResources.gwx(1031700458);
        this.btnUpdate.UseVisualStyleBackColor = true;
        this.btnUpdate.Click += new EventHandler(this.update);
        // 
        // btnAdd
        // 
        this.btnAdd.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.btnAdd.FlatAppearance.BorderSize = 0;
        this.btnAdd.Location = new Point(273, 37);
        this.btnAdd.Name = StringResources.gwx(1031700455);
        this.btnAdd.Size = new Size(84, 30);
        this.btnAdd.TabIndex = 47;
        this.btnAdd.Text = StringResources.gwx(1031700437);
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new EventHandler(this.add);
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.columntabs });
        this.menuStrip1.Location = new Point(0, 0);
        this.menuStrip1.Name = StringResources.gwx(1031694391);
        this.menuStrip1.Size = new Size(90, 25);
        this.menuStrip1.TabIndex = 52;
        this.menuStrip1.Text = StringResources.gwx(1031694370);
        // 
        // columntabs
        // 
        this.columntabs.DropDownItems.AddRange(new ToolStripItem[] { this.initDataToolStripMenuItem, this.sampleDataToolStripMenuItem });
        this.columntabs.Name = StringResources.gwx(1031700430);
        this.columntabs.Size = new Size(68, 21);
        this.columntabs.Text = StringResources.gwx(1031697666);
        this.columntabs.DropDownOpening += new EventHandler(this.columntabs_DropDownOpening);
        // 
        // initDataToolStripMenuItem
        // 
        this.initDataToolStripMenuItem.Name = StringResources.gwx(1031700413);
        this.initDataToolStripMenuItem.Size = new Size(148, 22);
        this.initDataToolStripMenuItem.Tag = StringResources.gwx(1031700384);
        this.initDataToolStripMenuItem.Text = StringResources.gwx(1031700370);
        this.initDataToolStripMenuItem.Click += new EventHandler(this.initDataToolStripMenuItem_Click);
        // 
        // sampleDataToolStripMenuItem
        // 
        this.sampleDataToolStripMenuItem.Name = StringResources.gwx(1031700355);
        this.sampleDataToolStripMenuItem.Size = new Size(148, 22);
        this.sampleDataToolStripMenuItem.Tag = StringResources.gwx(1031700075);
        this.sampleDataToolStripMenuItem.Text = StringResources.gwx(1031700060);
        this.sampleDataToolStripMenuItem.Click += new EventHandler(this.sampleDataToolStripMenuItem_Click);
        // 
        // contextMenuStrip2
        // 
        this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.列自定义名称ToolStripMenuItem });
        this.contextMenuStrip2.Name = StringResources.gwx(1031700033);
        this.contextMenuStrip2.Size = new Size(137, 26);
        // 
        // 列自定义名称ToolStripMenuItem
        // 
        this.列自定义名称ToolStripMenuItem.Name = StringResources.gwx(1031700021);
        this.列自定义名称ToolStripMenuItem.Size = new Size(136, 22);
        this.列自定义名称ToolStripMenuItem.Text = StringResources.gwx(1031699996);
        this.列自定义名称ToolStripMenuItem.Click += new EventHandler(this.列自定义名称ToolStripMenuItem_Click);
        // 
        // contextMenuStrip3
        // 
        this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] { this.还原语言ToolStripMenuItem });
        this.contextMenuStrip3.Name = StringResources.gwx(1031700033);
        this.contextMenuStrip3.Size = new Size(137, 26);
        // 
        // 还原语言ToolStripMenuItem
        // 
        this.还原语言ToolStripMenuItem.Name = StringResources.gwx(1031699983);
        this.还原语言ToolStripMenuItem.Size = new Size(136, 22);
        this.还原语言ToolStripMenuItem.Text = StringResources.gwx(1031700204);
        this.还原语言ToolStripMenuItem.Click += new EventHandler(this.还原语言ToolStripMenuItem_Click);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.添加到白名单ToolStripMenuItem, this.添加到黑名单ToolStripMenuItem });
        this.contextMenuStrip1.Name = StringResources.gwx(1031700191);
        this.contextMenuStrip1.Size = new Size(149, 48);
        this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
        // 
        // 添加到白名单ToolStripMenuItem
        // 
        this.添加到白名单ToolStripMenuItem.Name = StringResources.gwx(1031700173);
        this.添加到白名单ToolStripMenuItem.Size = new Size(148, 22);
        this.添加到白名单ToolStripMenuItem.Tag = StringResources.gwx(1031732610);
        this.添加到白名单ToolStripMenuItem.Text = StringResources.gwx(1031700136);
        this.添加到白名单ToolStripMenuItem.Click += new EventHandler(this.添加到白名单ToolStripMenuItem_Click);
        // 
        // 添加到黑名单ToolStripMenuItem
        // 
        this.添加到黑名单ToolStripMenuItem.BackColor = SystemColors.ControlDarkDark;
        this.添加到黑名单ToolStripMenuItem.ForeColor = Color.White;
        this.添加到黑名单ToolStripMenuItem.Name = StringResources.gwx(1031700125);
        this.添加到黑名单ToolStripMenuItem.Size = new Size(148, 22);
        this.添加到黑名单ToolStripMenuItem.Tag = StringResources.gwx(1031732610);
        this.添加到黑名单ToolStripMenuItem.Text = StringResources.gwx(1031699832);
        this.添加到黑名单ToolStripMenuItem.Click += new EventHandler(this.添加到黑名单ToolStripMenuItem_Click);
        // 
        // RecordManagerForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Control;
        this.ClientSize = new Size(1010, 608);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.splitter1);
        this.Controls.Add(this.treeView1);
        this.Icon = ((Icon)(resources.GetObject(StringResources.gwx(1031702691))));
        this.KeyPreview = true;
        this.MainMenuStrip = this.menuStrip1;
        this.Name = StringResources.gwx(1031699821);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031699793);
        this.Load += new EventHandler(this.Palletinfoform_Load);
        this.panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.contextMenuStrip2.ResumeLayout(false);
        this.contextMenuStrip3.ResumeLayout(false);
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
