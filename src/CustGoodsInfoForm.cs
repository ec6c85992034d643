/*
 * Lists rows of the CustGoodsInfo table in a read-only grid, lets the user filter them by two
 * preset-filled combo boxes, export the grid to an .xls file, delete a row by its ID, and open
 * GoodsEntryForm to add or view a record. Load styles the grid, fills both combos from preset
 * lists, translates the UI, then runs the search once, and that search's table replaces the one
 * Load bound. Every query renames the columns the same way, so all later code reads grid cells by
 * position rather than by name. After a delete, the search runs again so the grid reflects the
 * change.
 */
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
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;

public sealed partial class CustGoodsInfoForm : Form
{
    /// <summary>
    /// Each preset list is loaded in FillData; the PresetType passed here decides which list a
    /// combo shows.
    /// </summary>
    PresetInfoBLL bllPresetCarLine = new PresetInfoBLL(PresetType.PresetCarLine);
    PresetInfoBLL bllPresetUnit = new PresetInfoBLL(PresetType.PresetProLine);
    PresetInfoBLL bllPresetWorkShop = new PresetInfoBLL(PresetType.PresetWorkShop);
    /// <summary>
    /// Looked up by form name once, when this form is built; Load reads its RecordGrid header font,
    /// so the main form must already be open under the name "frmMain".
    /// </summary>
    readonly WeighingMainForm _frmMain = System.Windows.Forms.Application.OpenForms["frmMain"] as WeighingMainForm;

    public CustGoodsInfoForm()
    {
        InitializeComponent();
        // Runs after InitializeComponent because the skin can only be applied once the controls
        // exist.
        SkinManager.ApplySkin(this, true);
    }

    /// <summary>
    /// 窗体加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmReferenceObjectInfo_Load(object sender, EventArgs e)
    {
        dgvGridData.AllowUserToAddRows = false;
        dgvGridData.AllowUserToDeleteRows = false;
        dgvGridData.ReadOnly = true;
        dgvGridData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvGridData.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dgvGridData.EnableHeadersVisualStyles = false;
        // Header font copies the main form's record grid typeface and size in bold; the body font
        // then reuses the same face and size unbolded.
        dgvGridData.ColumnHeadersDefaultCellStyle.Font = new Font(_frmMain.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, _frmMain.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        dgvGridData.Font = new Font(dgvGridData.ColumnHeadersDefaultCellStyle.Font.Name, dgvGridData.ColumnHeadersDefaultCellStyle.Font.Size);
        dgvGridData.RowHeadersVisible = false;
        dgvGridData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        dgvGridData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        string sql = @"SELECT [ID], [CarNo], [AssUnitName], [CarLineName], 
                        [QuantityUnit], [ProductCode], [ProductName], [ProductCenter] 
                        FROM[dbo].[CustGoodsInfo]";
        DataTable dt = CustGoodsInfoBLL.Instance.GetDataTable(sql);
        // Column 0 keeps its translated field name, while columns 1 to 7 become the translations
        // of "车辆信息1" to "车辆信息7". A DataTable needs unique column names, so those translations must
        // differ from each other.
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            if (i == 0)
            {
                var data_old = MultiLanguage.Translate(dt.Columns[i].ColumnName);

                // An empty translation keeps the database column name.
                if (data_old != string.Empty)
                {
                    dt.Columns[i].ColumnName = data_old;
                }
                else
                {
                    dt.Columns[i].ColumnName = dt.Columns[i].ColumnName;
                }
            }
            else
            {
                dt.Columns[i].ColumnName = MultiLanguage.Translate("车辆信息" + i);
            }
        }
        dgvGridData.DataSource = dt;
        FillData();
        MultiLanguage.Translate(Name, this);
        // The search rebinds the grid from scratch; because FillData cleared both combo texts,
        // this first search has no filter.
        btnSearch_Click(null, null);
    }
    /// <summary>
    /// 绑定预设下拉
    /// </summary>
    private void FillData()
    {
        List<PresetInfoEntity> presetcarlines = bllPresetUnit.GetList();
        // Both combos show and hold the preset Code, and the search filters on their Text, so a
        // Code must equal the stored CarLineName or AssUnitName to match.
        cboCarLine.DataSource = presetcarlines;
        cboCarLine.DisplayMember = "Code";
        cboCarLine.ValueMember = "Code";
        cboCarLine.Text = string.Empty;
        List<PresetInfoEntity> presetunits = bllPresetWorkShop.GetList();
        cboAssUnit.DataSource = presetunits;
        cboAssUnit.DisplayMember = "Code";
        cboAssUnit.ValueMember = "Code";
        cboAssUnit.Text = string.Empty;
    }
    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSearch_Click(object sender, EventArgs e)
    {
        // "WHERE 1 = 1" lets each optional filter be appended with a plain "and", whichever of
        // them are present.
        string sql = @"SELECT [ID], [CarNo], [AssUnitName], [CarLineName], 
                        [QuantityUnit], [ProductCode], [ProductName], [ProductCenter] 
                        FROM[dbo].[CustGoodsInfo] WHERE 1 = 1 ";
        if (!string.IsNullOrEmpty(cboCarLine.Text))
        {
            // Single quotes are doubled before the text goes into the literal, e.g. A'B becomes
            // 'A''B'.
            sql += " and [CarLineName] = '" + cboCarLine.Text.Replace("'", "''") + "'";
        }
        if (!string.IsNullOrEmpty(cboAssUnit.Text))
        {
            sql += " and [AssUnitName]  = '" + cboAssUnit.Text.Replace("'", "''") + "'";
        }
        DataTable dt = CustGoodsInfoBLL.Instance.GetDataTable(sql);
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            if (i == 0)
            {
                // Unlike Load, there is no fallback here: column 0 takes whatever Translate
                // returns.
                dt.Columns[i].ColumnName = MultiLanguage.Translate(dt.Columns[i].ColumnName);
            }
            else
            {
                dt.Columns[i].ColumnName = MultiLanguage.Translate("车辆信息" + i);
            }
        }
        dgvGridData.DataSource = dt;

    }
    /// <summary>
    /// 新增
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRead_Click(object sender, EventArgs e)
    {
        // Another form already open under the name "frmCarAddEdit" is brought forward instead of
        // opening a new entry window.
        Form[] childForms = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
        foreach (Form childForm in childForms)
        {
            if (childForm.Name == "frmCarAddEdit")
            {
                childForm.Activate();//激活弹窗-显示当前弹窗
                return;
            }
        }

        using (GoodsEntryForm frm = new GoodsEntryForm())
        {
            // Mode 0 opens the entry form empty for a new record; tsmiView_Click uses mode 1 with
            // a record's values.
            frm.OperationMode = 0;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Location = new Point(500, 500);
            frm.ShowDialog();
        }
    }
    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnExport_Click(object sender, EventArgs e)
    {
        try
        {
            // The "读取数据" button is wired to this handler in the designer, so that button runs the
            // export.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件(*.xls)|*.xls";//设置文件类型   
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;//保存对话框是否记忆上次打开的目录   
            sfd.Title = "数据导出路径";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);//初始化对话框的初始目录   
            // Default name is today's date as yyyyMMdd, a dash, then "读取数据"; the filter adds the
            // .xls extension.
            sfd.FileName = String.Format("{0}-{1}", DateTime.Now.ToString("yyyyMMdd"), "读取数据");
            DialogResult ChoiceCharge = sfd.ShowDialog();
            if (sfd.FileName == string.Empty || sfd.FileName == null)
            {
                MessageBox.Show(MultiLanguage.Translate("读取失败！"));
                return;
            }
            if (ChoiceCharge != DialogResult.OK)
            {
                return;
            }
            else
            {
                string filesSaveName1 = sfd.FileName;
                DataTable listcarlinedata = new DataTable();
                // A copy is exported, so the table bound to the grid is left untouched.
                listcarlinedata = ((DataTable)dgvGridData.DataSource).Copy();
                if (listcarlinedata == null || listcarlinedata.Rows.Count == 0)
                {
                    MessageBox.Show(MultiLanguage.Translate("数据为空！"));
                    return;
                }
                else if (!DoExcelT(listcarlinedata, filesSaveName1))
                {
                    // DoExcelT shows its own error first, so a failed write produces two message
                    // boxes.
                    MessageBox.Show(MultiLanguage.Translate("读取失败！"));
                    return;
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate("数据已经导出！"));
                }
            }


        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// excel
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    private bool DoExcelT(DataTable dt, String fileName)
    {
        // Writes a sheet named "生产线路": row 0 holds the column names, and each DataTable row j goes
        // to sheet row j + 1.
        bool result = true;
        try
        {
            int i;
            Stream fs;
            //1.打开Excel文档
            HSSFWorkbook workBook = new HSSFWorkbook();
            //2:在workbook中添加一个sheet。这时Excel中就可以看到一个对应的sheet
            ISheet sheet1 = workBook.CreateSheet("生产线路");
            //3:在sheet里添加行
            IRow headerRow = sheet1.CreateRow(0);

            //4:在行里添加单元格（即表格中的列，因为行中已经有各个行元素，所以无需另外添加）
            for (i = 0; i < dt.Columns.Count; i++)
                headerRow.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName.ToString());
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                IRow dataRow = sheet1.CreateRow(j + 1);//DT的第一行写在excel中的第二行

                for (int x = 0; x < dt.Columns.Count; x++)
                    dataRow.CreateCell(x).SetCellValue(dt.Rows[j][x].ToString());
            }

            // The workbook is only built in memory until this point; File.Create overwrites an
            // existing file. Any exception here or in the loops above is shown and turned into
            // false.
            using (fs = File.Create(fileName))
            {
                workBook.Write(fs);//向打开的这个xls文件中写入数据
            }
        }
        catch (Exception ex)
        {

            MessageBox.Show(ex.Message);
            return false;
        }
        return result;
    }
    /// <summary>
    /// 删除菜单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsmiDelete_Click(object sender, EventArgs e)
    {
        // Deleting requires the current user's DeleteData privilege.
        if (!UserPrivilegesHelper.CurrentUserPrivileges.DeleteData)
        {
            MessageBox.Show(MultiLanguage.Translate("没有权限，不能执行！"));
            return;
        }
        if (dgvGridData.SelectedRows.Count < 1)
        {
            MessageBox.Show(MultiLanguage.Translate("请选择需要删除的车辆信息！"));
            return;
        }
        if (MessageBox.Show(MultiLanguage.Translate("确定删除此车辆信息？"), "确定", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            // The row under the current cell is used, not necessarily the selected row; cell 0
            // holds the ID, the first column of the query.
            string unitname = dgvGridData.CurrentCell.RowIndex.ToString();
            var aa = dgvGridData.Rows[Convert.ToInt32(unitname)].Cells[0].Value.ToString();
            if (!aa.IsEmpty())
            {
                var result = CustGoodsInfoBLL.Instance.Delete(w => w.ID == aa.ToInt32());
                // A zero result shows nothing; on success the search reruns with the current combo
                // filters.
                if (result > 0)
                {
                    MessageBox.Show(MultiLanguage.Translate("删除成功！"));
                    btnSearch_Click(null, null);
                }
            }
        }
    }
    /// <summary>
    /// 双击菜单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvGridData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // Double-clicking any cell opens the same view as the context menu's 下线界面 item.
        tsmiView_Click(null, null);
    }
    /// <summary>
    /// ESC
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frmReferenceObjectInfo_KeyDown(object sender, KeyEventArgs e)
    {
        // The designer sets KeyPreview, so the form sees Escape even while the grid has focus.
        if (Keys.Escape == e.KeyCode)
        {
            this.Close();
        }
    }

    private void tsmiView_Click(object sender, EventArgs e)
    {
        if (dgvGridData.CurrentRow == null)
        {
            return;
        }
        var index = dgvGridData.CurrentRow.Index;
        // Cells are read by position in the query's column order: 0 is ID, 2 is AssUnitName, 4 is
        // QuantityUnit. They go to RecordId, reservedCode and reservedName.
        var carno = dgvGridData.Rows[index].Cells[0].Value.ToString();
        var carlinename = dgvGridData.Rows[index].Cells[2].Value.ToString();
        var assunitname = dgvGridData.Rows[index].Cells[4].Value.ToString();

        Form[] childForms = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
        foreach (Form childForm in childForms)
        {
            if (childForm.Name == "frmCarAddEdit")
            {
                childForm.Activate();//激活弹窗-显示当前弹窗
                return;
            }
        }

        using (GoodsEntryForm frm = new GoodsEntryForm())
        {
            // Mode 1 with a record's values, as opposed to the empty mode 0 used by btnRead_Click.
            frm.OperationMode = 1;
            frm.Text = MultiLanguage.Translate("生产线路下线界面");
            frm.RecordId = carno;
            frm.reservedCode = carlinename;
            frm.reservedName = assunitname;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Location = new Point(500, 500);
            frm.ShowDialog();
        }
    }
}
