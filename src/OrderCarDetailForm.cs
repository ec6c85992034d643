/*
 * Shows, filters, adds, edits, deletes, exports and imports the vehicle rows in OrderCarDetail
 * that belong to one serial number, which is held in typeName. On load the form styles the grid,
 * runs Search, hides the Id column and fills the transport-unit combo box from preset data. Search
 * builds a SQL string from the serial number and the two filter boxes, then binds the translated
 * result table to the grid. Export copies the bound table, drops its Id column and writes it to an
 * .xls sheet through NPOI. Import reads the first sheet of a workbook on a worker thread, saves
 * one entity per row and reruns Search. Add and edit open OrderCarDetailForm2 as a modal dialog
 * owned by this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// 指令车辆信息
/// </summary>
public sealed class OrderCarDetailForm : Form
{
    /// <summary>
    /// Serial number that scopes every query. GetOrderId feeds it to Search, to the add dialog and
    /// to the read-only box at load; import instead reads that box's text.
    /// </summary>
    string typeName;
    /// <summary>
    /// Looked up by the name "frm_Main" among open forms; the as cast yields null if no such form
    /// exists. Load reads this form's grid header font, so the main form must already be open under
    /// that name.
    /// </summary>
    readonly WeighingMainForm MainFrm = Application.OpenForms["frm_Main"] as WeighingMainForm;
    string fieldName = "PresetType";
    /// <summary>
    /// Select-list columns placed after Id. Their order sets the grid column order and, once Id is
    /// removed, the export column order.
    /// </summary>
    string[] aliasName = new string[] { "序号", "车号", "收发货单位", "备注", "创建时间" };
    string alias = string.Empty;
    /// <summary>
    /// Supplies the PT_OrderUnit preset entries that Load binds to the transport-unit combo box.
    /// </summary>
    PresetInfoBLL presetImpl = new PresetInfoBLL(PresetType.PT_OrderUnit);

    private IContainer components;
    private Panel panelTop;
    private Panel panelSearch;
    private DataGridView dgvOrderCarDetail;
    private Button btnSearch;
    private Button btnAdd;
    private Label lblOrderUnitNo;
    private Button btnExport;
    private Label lblCarNumber;
    private TextBox txtSearchCarNumber;
    private TextBox txtOrderUnitNo;
    private ContextMenuStrip contextMenuGrid;
    private ToolStripMenuItem menuDelete;
    private ToolStripMenuItem menuUpdate;
    private Button btnImport;
    private ComboBox cbxSeachOrderCarrUnit;
    private Label lblTransportUnit;

    /// <summary>
    /// Leaves typeName null, so Search compares SerialNumber with an empty string. Unlike the other
    /// constructor, this one also calls EscapeToQuit.
    /// </summary>
    public OrderCarDetailForm()
    {
        InitializeComponent();
        this.EscapeToQuit();
        SkinManager.ApplySkin(this, true);
        alias = string.Join(",", aliasName);
    }

    /// <summary>
    /// Stores the serial before Load fires. alias is built in the constructor, so it is ready
    /// before Load calls Search.
    /// </summary>
    public OrderCarDetailForm(string typeName)
    {
        InitializeComponent();
        SkinManager.ApplySkin(this, true);
        this.SetOrderId(typeName);
        alias = string.Join(",", aliasName);
    }

    public string GetOrderId()
    {
        return typeName;
    }

    public void SetOrderId(string value)
    {
        typeName = value;
    }

    /// <summary>
    /// Every filter is embedded as a quoted literal with each single quote doubled. For example,
    /// serial A'1 becomes 'A''1', and car text " 京A " becomes CarNumber like '%京A%'. The unit
    /// filter uses the combo box's display text, not its selected value, so typed text also matches
    /// by substring. Empty boxes add no condition.
    /// </summary>
    public void Search(object sender, EventArgs e)
    {
        // Id comes back as a string in column 0. Delete and edit rely on that position and convert
        // it back with Convert.ToInt32.
        string cmdText = @"Select Convert(nvarchar(36),Id)Id," + alias + @" From OrderCarDetail Where SerialNumber = '" + (GetOrderId() ?? string.Empty).Replace("'", "''") + "' ";
        if (!String.IsNullOrEmpty(txtSearchCarNumber.Text))
        {
            cmdText += @" and CarNumber like '%" + txtSearchCarNumber.Text.Trim().Replace("'", "''") + "%'"; ;
        }
        if (!string.IsNullOrEmpty(cbxSeachOrderCarrUnit.Text))
        {
            cmdText += @" and TransportUnit like '%" + cbxSeachOrderCarrUnit.Text.Trim().Replace("'", "''") + "%'"; ;
        }
        // Newest rows come first.
        cmdText += @" Order By CreateTime DESC";
        var ds = OrderCarDetailBLL.Instance.GetDataTable(cmdText);
        for (int i = 0; i < ds.Columns.Count; i++)
        {
            // Headers, the Id column included, are renamed through MultiLanguage, so the grid and
            // the export show translated names.
            ds.Columns[i].ColumnName = MultiLanguage.Translate(ds.Columns[i].ToString());
        }
        dgvOrderCarDetail.DataSource = ds;
    }

    //导出
    private void OutToServer(object sender, EventArgs e)
    {
        try
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Files(*.xls)|*.xls";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "导出Excel文件到";
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Produces a name of the form yyyyMMdd_指令车辆信息. Only the first format argument is used.
            saveFileDialog1.FileName = string.Format("{0}_指令车辆信息", DateTime.Now.ToString("yyyyMMdd"), "导出");
            DialogResult dr = saveFileDialog1.ShowDialog();
            // This name check runs before the dialog result is tested.
            if (saveFileDialog1.FileName == string.Empty || saveFileDialog1.FileName == null)
            {
                MessageBox.Show(MultiLanguage.Translate("文件路径不能为空"));
                return;
            }
            if (dr != DialogResult.OK)
            {
                return;
            }
            string strName = saveFileDialog1.FileName;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // Working on a copy lets the Id column be removed without touching the grid. If the
            // grid source is not a DataTable, the cast throws and the catch below shows the
            // message.
            dt = ((DataTable)dgvOrderCarDetail.DataSource).Copy();
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show(MultiLanguage.Translate("没有可导出的数据"));
                return;
            }
            // Search always puts Id first, so index 0 is the Id column.
            dt.Columns.RemoveAt(0);
            if (OutToExcel(dt, strName))
            {
                MessageBox.Show(MultiLanguage.Translate("导出文件成功"));
            }
            else
            {
                MessageBox.Show(MultiLanguage.Translate("未成功导出文件"));
            }

        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Writes the headers to row 0 and data row n to sheet row n+1. Every value is stored as text
    /// via ToString, so numbers and dates become string cells. The .xls format allows at most
    /// 65,536 rows per sheet, which leaves room for 65,535 data rows. Any exception shows its
    /// message and returns false.
    /// </summary>
    private bool OutToExcel(DataTable dt, string strName)
    {
        bool Result = true;

        int spaceI = 0, rowI = 0, colI = 0;


        try
        {
            HSSFWorkbook excelWorkbook = new HSSFWorkbook();
            ISheet excelSheet = excelWorkbook.CreateSheet("Sheet1");

            //表头
            IRow headerRow = excelSheet.CreateRow(spaceI);
            for (colI = 0; colI < dt.Columns.Count; colI++)
            {
                headerRow.CreateCell(colI).SetCellValue(dt.Columns[colI].ColumnName.ToString());
            }
            for (rowI = 0; rowI < dt.Rows.Count; rowI++)
            {
                IRow dateRow = excelSheet.CreateRow(rowI + 1);
                for (colI = 0; colI < dt.Columns.Count; colI++)
                {
                    dateRow.CreateCell(colI).SetCellValue((dt.Rows[rowI][colI]).ToString());
                }
            }

            // File.Create overwrites an existing file of the same name.
            using (Stream sw = File.Create(strName))
            {
                excelWorkbook.Write(sw);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            Result = false;
        }
        return Result;
    }

    /// <summary>
    /// Order matters here. Grid columns exist only after Search binds data, so hiding column 0 and
    /// setting widths must follow it. The combo box is bound only after that first Search, so the
    /// first query has no unit filter.
    /// </summary>
    private void ManagerOrderCarDetail_Load(object sender, EventArgs e)
    {
        dgvOrderCarDetail.AllowUserToAddRows = false;
        dgvOrderCarDetail.AllowUserToDeleteRows = false;
        dgvOrderCarDetail.ReadOnly = true; ;
        dgvOrderCarDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvOrderCarDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dgvOrderCarDetail.EnableHeadersVisualStyles = false;//设置列头的背景色、背景图等视觉效果，否则将不起任何作用。
        // Copies the main record grid's header font family and size, in bold.
        dgvOrderCarDetail.ColumnHeadersDefaultCellStyle.Font = new Font(MainFrm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, MainFrm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        dgvOrderCarDetail.Font = new Font(dgvOrderCarDetail.ColumnHeadersDefaultCellStyle.Font.Name, dgvOrderCarDetail.ColumnHeadersDefaultCellStyle.Font.Size);
        dgvOrderCarDetail.ForeColor = Color.White;//表格中的字体色
        dgvOrderCarDetail.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dgvOrderCarDetail.RowHeadersVisible = false;
        dgvOrderCarDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        dgvOrderCarDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        dgvOrderCarDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        Search(null, null);
        dgvOrderCarDetail.Columns[0].Visible = false;//隐藏Id列
        for (int i = 1; i < dgvOrderCarDetail.Columns.Count; i++)
        {
            // Column 0 is skipped because it is the hidden Id column.
            dgvOrderCarDetail.Columns[i].Width = 200;
        }
        txtOrderUnitNo.Text = GetOrderId();
        var UnitInfos = presetImpl.GetList();
        cbxSeachOrderCarrUnit.DataSource = UnitInfos;
        cbxSeachOrderCarrUnit.DisplayMember = "Alias";
        cbxSeachOrderCarrUnit.ValueMember = "PresetValue";
        // Binding auto-selects the first item, so the text is cleared to leave the unit filter
        // empty until the user picks one.
        cbxSeachOrderCarrUnit.Text = string.Empty;
        // Passes the form's Name, which InitializeComponent sets to "PresetType".
        MultiLanguage.Translate(Name, this, true);
    }

    /// <summary>
    /// Opens the dialog in mode 0 with the current serial number. The grid is not searched again
    /// here after the dialog closes.
    /// </summary>
    private void AddOrderCarInfo(object sender, EventArgs e)
    {
        var CarProgress = new OrderCarDetailForm2();
        try
        {
            CarProgress.InitialSerial(GetOrderId());//添加指令单位序列号
            CarProgress.Mode(0);//添加操作动作，0为录入车辆
            CarProgress.Text = "添加指令车辆";
            CarProgress.StartPosition = FormStartPosition.CenterScreen;
            CarProgress.Location = new Point(500, 500);
            CarProgress.Owner = this;
            CarProgress.ShowDialog();
        }
        finally
        {
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly.
            CarProgress.Dispose();
        }
    }

    //删除
    private void DeleteOrderCarInfo(object sender, EventArgs e)
    {
        // The checks run in order: delete privilege, then selection, then confirmation.
        if (!UserPrivilegesHelper.CurrentUserPrivileges.DeleteData)
        {
            MessageBox.Show(MultiLanguage.Translate("您无权进行此操作，请联系管理员"));
            return;
        }
        if (dgvOrderCarDetail.SelectedRows.Count < 1)
        {
            MessageBox.Show(MultiLanguage.Translate("请选择需要删除的数据"));
            return;
        }
        if (MessageBox.Show(MultiLanguage.Translate("您确定要删除选中的车辆吗？"), "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            // The row comes from the current cell, not from SelectedRows. With full-row selection
            // these normally match.
            int currRowIndex = this.dgvOrderCarDetail.CurrentCell.RowIndex;
            var Id = dgvOrderCarDetail.Rows[currRowIndex].Cells[0].Value;
            if (!Id.IsEmpty())
            {
                // Refreshes the grid only when Delete reports more than zero rows; otherwise
                // nothing is shown.
                if (OrderCarDetailBLL.Instance.Delete(m => m.Id == Convert.ToInt32(Id)) > 0)
                {
                    MessageBox.Show(MultiLanguage.Translate("删除成功"));
                    Search(null, null);
                }
            }
        }
    }

    //修改
    private void UpdateOrderCarInfo(object sender, EventArgs e )
    {
        // Takes the Id from the current row before the ActivateForm check. When that check returns
        // true, no new dialog is opened.
        if (dgvOrderCarDetail.CurrentRow == null) return;
        int Id = Convert.ToInt32(dgvOrderCarDetail.Rows[dgvOrderCarDetail.CurrentRow.Index].Cells[0].Value);
        if (FormHelper.ActivateForm<OrderCarDetailForm2>()) return;
        using (var carProgress = new OrderCarDetailForm2())
        {
            // Mode 1 makes the dialog load and edit the record with this Id.
            carProgress.RecordId(Id);//添加需要修改的记录Id
            carProgress.Mode(1);//添加操作动作为修改
            carProgress.Text = "修改指令车辆";
            carProgress.StartPosition = FormStartPosition.CenterScreen;
            carProgress.Location = new Point(500, 500);
            carProgress.Owner = this;
            carProgress.ShowDialog();
        }
    }

    private void dgvOrderCarDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // Ignores the clicked cell and edits whichever row is current.
        UpdateOrderCarInfo(null,null);
    }

    /// <summary>
    /// Picks the XSSF reader for .xlsx and the HSSF reader for anything else, and reads only the
    /// first sheet. Returns null only if an exception happens before the table is created, for
    /// example when the file cannot be opened; ImportAsync treats null as failure.
    /// </summary>
    private DataTable ExcelToDataTable(string file, bool isFirstColumnName)
    {
        DataTable data = null;
        ISheet sheet = null;
        IWorkbook xssfworkbook = null;
        sheet = null;
        try
        {
            using (FileStream fileStream = File.OpenRead(file))
            {
                if (Path.GetExtension(file).ToLower().Equals(".xlsx"))
                    xssfworkbook = new NPOI.XSSF.UserModel.XSSFWorkbook(fileStream);
                else
                    xssfworkbook = new HSSFWorkbook(fileStream);

                if (xssfworkbook != null)
                {
                    //目前代码只采用第一个sheet数据。
                    sheet = xssfworkbook.GetSheetAt(0);
                    data = new DataTable();
                    if (sheet == null)
                    {
                        return data;
                    }

                    // LastRowNum is the zero-based index of the last row. A sheet with only row 0
                    // therefore gives an empty table with no columns.
                    int rowCount = sheet.LastRowNum;

                    if (rowCount > 0)
                    {
                        IRow headerRow = sheet.GetRow(0);
                        // LastCellNum is one past the last cell. For header cells in columns A and
                        // B, firstCell is 0 and lastCell is 2, so two columns are made and j runs
                        // over 0 and 1.
                        int firstCell = headerRow.FirstCellNum;
                        int lastCell = headerRow.LastCellNum;
                        int firstRow = 0;

                        DataColumn[] columns;

                        if (isFirstColumnName)//列数依据表头确定
                        {
                            firstRow = 1;
                            columns = headerRow.Cells.Where(c => c.ColumnIndex >= firstCell && c.ColumnIndex < lastCell).Select(cell => new DataColumn(cell.ToString())).ToArray();
                        }
                        else
                        {
                            // With no header row, the columns are created unnamed and data starts
                            // at row 0.
                            columns = Enumerable.Range(1, lastCell - firstCell + 1).Select(i => new DataColumn("")).ToArray();
                        }
                        data.Columns.AddRange(columns);
                        for (int i = firstRow; i <= rowCount; i++)
                        {
                            IRow row = sheet.GetRow(i);
                            DataRow dataRow = data.NewRow();

                            if (row != null)
                            {
                                for (int j = firstCell; j < lastCell; j++)
                                {
                                    var obj = row.GetCell(j);//获取对象
                                    // Missing cells become empty strings.
                                    if (obj == null)
                                    {
                                        dataRow[j] = "";
                                        continue;
                                    }
                                    CellType type = obj.CellType;
                                    // Formula cells are read by the type of their cached result.
                                    if (type == CellType.Formula)
                                        type = obj.CachedFormulaResultType;

                                    switch (type)
                                    {
                                        case CellType.Blank: dataRow[j] = ""; break;
                                        // 缺失的同样识别为空字符串, 导入到SQL数据库时如果表结构没有定义默认值, 则会出现错误.
                                        case CellType.Numeric:
                                            // A numeric cell whose style format index is one of
                                            // these four is read as a DateTime; any other numeric
                                            // cell is read as a double.
                                            if (obj.CellStyle.DataFormat == 14 || obj.CellStyle.DataFormat == 31
                                                || obj.CellStyle.DataFormat == 57 || obj.CellStyle.DataFormat == 58)
                                            {
                                                dataRow[j] = obj.DateCellValue;
                                            }
                                            else
                                            {
                                                dataRow[j] = obj.NumericCellValue;
                                            }
                                            break;
                                        case CellType.String: dataRow[j] = obj.StringCellValue; break;
                                        case CellType.Boolean: dataRow[j] = obj.BooleanCellValue; break;

                                        // Any other type, such as an error cell, is read through
                                        // StringCellValue.
                                        default: dataRow[j] = obj.StringCellValue; break;
                                    }
                                }
                                // Rows whose joined values are blank or whitespace are dropped, as
                                // are rows the sheet does not contain.
                                if (!string.IsNullOrWhiteSpace(string.Join("", dataRow.ItemArray.Select(o => o.ToString()))))
                                {
                                    data.Rows.Add(dataRow);
                                }
                            }
                        }
                    }
                }
                return data;
            }

        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        return data;
    }

    /// <summary>
    /// 查询导出的Excel表格中的车牌号。
    /// </summary>
    /// <param name="file">Excel表格地址</param>
    /// <param name="isFirstColumnName">首行是否作为列名：true作为。</param>
    /// <returns>查询后的另外的DataTable</returns>
    private async Task<DataTable> ExcelToDataTableAsync(string file, bool isFirstColumnName)
    {
        // Runs the parse on the thread pool. The await resumes on the caller's context, so
        // ImportAsync continues on the UI thread.
        return await Task.Run(() => ExcelToDataTable(file, isFirstColumnName));
    }

    private async Task<int> AddOrderCarDetailInfo(DataTable dataTable)
    {
        return await Task.Run(() => AddOrderCarDetailInfo1(dataTable));
    }

    /// <summary>
    /// Reads the car number from column 0 and the transport unit from column 1 of each row. Every
    /// entity gets the serial from txtOrderUnitNo, Active false and a date-only CreateTime. Only
    /// positive Save counts are added to the total.
    /// </summary>
    private int AddOrderCarDetailInfo1(DataTable dataTable)
    {
        int result = 0;
        foreach (DataRow row in dataTable.Rows)
        {
            var orderCarInfo = new OrderCarDetailEntity();
            orderCarInfo.Create();
            orderCarInfo.SerialNumber = txtOrderUnitNo.Text;
            orderCarInfo.CarNumber = row[0].ToString();
            orderCarInfo.TransportUnit = row[1].ToString();
            orderCarInfo.Active = false;
            // Stored as a yyyy-MM-dd string with no time part.
            orderCarInfo.CreateTime = DateTime.Now.ToString("yyyy-MM-dd");
            orderCarInfo.CreateUser = UserLoginManager.UserName;
            OrderCarDetailBLL.Instance.Execute(string.Format(@"Update Car Set IsOrderCar = 0 Where CarNumber = @CarNumber; Update OrderCarDetail Set Active = @Active,CreateUser = @CreateUser,CreateTime = @CreateTime Where CarNumber = @CarNumber", fieldName, true, UserLoginManager.UserName, DateTime.Now.ToString("yyyy-MM-dd"), orderCarInfo.CarNumber));
            int count = OrderCarDetailBLL.Instance.Save(orderCarInfo);

            if (count > 0)
            {
                result += count;
            }
        }
        return result;
    }


    /// <summary>
    /// An async void event handler, so all failures are caught here. The flow is: pick a file,
    /// parse it off the UI thread, save the rows, report the count, then refresh.
    /// </summary>
    private async void ImportAsync(object sender, EventArgs e)
    {
        try
        {
            using (var openFileDialog = new OpenFileDialog() { Filter = "Excel Files(*.xls;*.xlsx)|*.xls;*xlsx" })
            {
                string path = string.Empty;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    path = openFileDialog.FileName;
                    if (string.IsNullOrEmpty(path))
                    {
                        MessageBox.Show(MultiLanguage.Translate("请选择要导入的excel表格!"));
                        return;
                    }
                    DataTable carNumberInfo = await ExcelToDataTableAsync(path, true);
                    if (carNumberInfo == null)
                    {
                        MessageBox.Show(MultiLanguage.Translate("获取车牌号失败请检查导入表格内容！"));
                        return;
                    }
                    int resultValue = await AddOrderCarDetailInfo(carNumberInfo);
                    // The count is reported even when it is zero; the grid is refreshed only when
                    // it is positive.
                    MessageBox.Show(string.Format("{0} {1}条", MultiLanguage.Translate("成功导入数据"), resultValue));
                    if (resultValue > 0)
                    {
                        Search(null, null);//刷新页面
                    }
                }
            }

        }
        catch (Exception ex)
        {
            // Uses the translated system-error caption, or an empty string when the translation is
            // null.
            MessageBox.Show(ex.Message,MultiLanguage.Translate("地磅系统错误")??string.Empty );
        }
    }

    /// <summary>
    /// Disposes the container that owns the context menu, then the form itself.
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
    /// Creates and lays out the controls and wires the events: Search, Add, Import and Export
    /// buttons, the grid's Delete and Update context-menu items, edit on double-click, and the Load
    /// handler.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panelTop = new Panel();
        this.panelSearch = new Panel();
        this.btnImport = new Button();
        this.txtSearchCarNumber = new TextBox();
        this.txtOrderUnitNo = new TextBox();
        this.btnExport = new Button();
        this.btnAdd = new Button();
        this.lblCarNumber = new Label();
        this.lblOrderUnitNo = new Label();
        this.btnSearch = new Button();
        this.dgvOrderCarDetail = new DataGridView();
        this.contextMenuGrid = new ContextMenuStrip(this.components);
        this.menuDelete = new ToolStripMenuItem();
        this.menuUpdate = new ToolStripMenuItem();
        this.lblTransportUnit = new Label();
        this.cbxSeachOrderCarrUnit = new ComboBox();
        this.panelTop.SuspendLayout();
        this.panelSearch.SuspendLayout();
        ((ISupportInitialize)this.dgvOrderCarDetail).BeginInit();
        this.contextMenuGrid.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelTop
        // 
        this.panelTop.Controls.Add(this.panelSearch);
        this.panelTop.Dock = DockStyle.Top;
        this.panelTop.Location = new Point(0, 0);
        this.panelTop.Name = "panelTop";
        this.panelTop.Size = new Size(812, 100);
        this.panelTop.TabIndex = 0;
        // 
        // panelSearch
        // 
        this.panelSearch.Controls.Add(this.cbxSeachOrderCarrUnit);
        this.panelSearch.Controls.Add(this.lblTransportUnit);
        this.panelSearch.Controls.Add(this.btnImport);
        this.panelSearch.Controls.Add(this.txtSearchCarNumber);
        this.panelSearch.Controls.Add(this.txtOrderUnitNo);
        this.panelSearch.Controls.Add(this.btnExport);
        this.panelSearch.Controls.Add(this.btnAdd);
        this.panelSearch.Controls.Add(this.lblCarNumber);
        this.panelSearch.Controls.Add(this.lblOrderUnitNo);
        this.panelSearch.Controls.Add(this.btnSearch);
        this.panelSearch.Dock = DockStyle.Top;
        this.panelSearch.Location = new Point(0, 0);
        this.panelSearch.Name = "panelSearch";
        this.panelSearch.Size = new Size(812, 100);
        this.panelSearch.TabIndex = 2;
        // 
        // btnImport
        // 
        this.btnImport.Location = new Point(520, 35);
        this.btnImport.Name = "btnImport";
        this.btnImport.Size = new Size(75, 23);
        this.btnImport.TabIndex = 24;
        this.btnImport.Text = "导入";
        this.btnImport.UseVisualStyleBackColor = true;
        this.btnImport.Click += new EventHandler(this.ImportAsync);
        // 
        // txtSearchCarNumber
        // 
        this.txtSearchCarNumber.Location = new Point(98, 43);
        this.txtSearchCarNumber.Name = "txtSearchCarNumber";
        this.txtSearchCarNumber.Size = new Size(186, 21);
        this.txtSearchCarNumber.TabIndex = 22;
        // 
        // txtOrderUnitNo
        // 
        this.txtOrderUnitNo.Location = new Point(98, 13);
        this.txtOrderUnitNo.Name = "txtOrderUnitNo";
        this.txtOrderUnitNo.ReadOnly = true;
        this.txtOrderUnitNo.Size = new Size(186, 21);
        this.txtOrderUnitNo.TabIndex = 21;
        // 
        // btnExport
        // 
        this.btnExport.Location = new Point(618, 35);
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new Size(75, 23);
        this.btnExport.TabIndex = 20;
        this.btnExport.Text = "导出";
        this.btnExport.UseVisualStyleBackColor = true;
        this.btnExport.Click += new EventHandler(this.OutToServer);
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new Point(428, 35);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new Size(75, 23);
        this.btnAdd.TabIndex = 19;
        this.btnAdd.Text = "添加";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new EventHandler(this.AddOrderCarInfo);
        // 
        // lblCarNumber
        // 
        this.lblCarNumber.AutoSize = true;
        this.lblCarNumber.BackColor = Color.Transparent;
        this.lblCarNumber.ForeColor = Color.White;
        this.lblCarNumber.Location = new Point(28, 46);
        this.lblCarNumber.Name = "lblCarNumber";
        this.lblCarNumber.Size = new Size(47, 12);
        this.lblCarNumber.TabIndex = 18;
        this.lblCarNumber.Text = "车牌号码";
        // 
        // lblOrderUnitNo
        // 
        this.lblOrderUnitNo.AutoSize = true;
        this.lblOrderUnitNo.BackColor = Color.Transparent;
        this.lblOrderUnitNo.ForeColor = Color.White;
        this.lblOrderUnitNo.Location = new Point(28, 16);
        this.lblOrderUnitNo.Name = "lblOrderUnitNo";
        this.lblOrderUnitNo.Size = new Size(47, 12);
        this.lblOrderUnitNo.TabIndex = 16;
        this.lblOrderUnitNo.Text = "指令序号";
        // 
        // btnSearch
        // 
        this.btnSearch.Location = new Point(330, 35);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new Size(75, 23);
        this.btnSearch.TabIndex = 0;
        this.btnSearch.Text = "查询";
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new EventHandler(this.Search);
        // 
        // dgvOrderCarDetail
        // 
        this.dgvOrderCarDetail.BackgroundColor = Color.FromArgb(0, 9, 40);
        this.dgvOrderCarDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvOrderCarDetail.ContextMenuStrip = this.contextMenuGrid;
        this.dgvOrderCarDetail.Dock = DockStyle.Fill;
        this.dgvOrderCarDetail.GridColor = Color.FromArgb(0, 9, 40);
        this.dgvOrderCarDetail.Location = new Point(0, 100);
        this.dgvOrderCarDetail.Name = "dgvOrderCarDetail";
        this.dgvOrderCarDetail.ReadOnly = true;
        this.dgvOrderCarDetail.RowTemplate.Height = 23;
        this.dgvOrderCarDetail.Size = new Size(812, 425);
        this.dgvOrderCarDetail.TabIndex = 0;
        this.dgvOrderCarDetail.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvOrderCarDetail_CellDoubleClick);
        // 
        // contextMenuGrid
        // 
        this.contextMenuGrid.Items.AddRange(new ToolStripItem[] { this.menuDelete, this.menuUpdate });
        this.contextMenuGrid.Name = "contextMenuGrid";
        this.contextMenuGrid.Size = new Size(125, 48);
        this.contextMenuGrid.Text = "删除";
        // 
        // menuDelete
        // 
        this.menuDelete.Name = "menuDelete";
        this.menuDelete.Size = new Size(124, 22);
        this.menuDelete.Text = "删除";
        this.menuDelete.Click += new EventHandler(this.DeleteOrderCarInfo);
        // 
        // menuUpdate
        // 
        this.menuUpdate.Name = "menuUpdate";
        this.menuUpdate.Size = new Size(124, 22);
        this.menuUpdate.Text = "修改";
        this.menuUpdate.Click += new EventHandler(this.UpdateOrderCarInfo);
        // 
        // lblTransportUnit
        // 
        this.lblTransportUnit.AutoSize = true;
        this.lblTransportUnit.BackColor = Color.Transparent;
        this.lblTransportUnit.ForeColor = Color.White;
        this.lblTransportUnit.Location = new Point(28, 75);
        this.lblTransportUnit.Name = "lblTransportUnit";
        this.lblTransportUnit.Size = new Size(59, 12);
        this.lblTransportUnit.TabIndex = 25;
        this.lblTransportUnit.Text = "收发货单位";
        // 
        // cbxSeachOrderCarrUnit
        // 
        this.cbxSeachOrderCarrUnit.FormattingEnabled = true;
        this.cbxSeachOrderCarrUnit.Location = new Point(98, 74);
        this.cbxSeachOrderCarrUnit.Name = "cbxSeachOrderCarrUnit";
        this.cbxSeachOrderCarrUnit.Size = new Size(186, 20);
        this.cbxSeachOrderCarrUnit.TabIndex = 26;
        // 
        // OrderCarDetailForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        this.ClientSize = new Size(812, 525);
        this.Controls.Add(this.dgvOrderCarDetail);
        this.Controls.Add(this.panelTop);
        this.KeyPreview = true;
        this.Name = "PresetType";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "指令车辆信息";
        this.Load += new EventHandler(this.ManagerOrderCarDetail_Load);
        this.panelTop.ResumeLayout(false);
        this.panelSearch.ResumeLayout(false);
        this.panelSearch.PerformLayout();
        ((ISupportInitialize)this.dgvOrderCarDetail).EndInit();
        this.contextMenuGrid.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
