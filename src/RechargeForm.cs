/*
 * Window that lists customer amounts taken from GrossWeight rows whose preset is registered with
 * registerWay 1. It can narrow that list by preset name, open a text dialog for the selected row,
 * and export the grid to an .xls file through NPOI. On load, the form first normalizes and seeds
 * the recharge tables through showAllRecord, then binds the grid and fills the preset combo box.
 * Grid fonts are copied from the main window's RecordGrid, so that window, found by the name
 * "main", must be open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;

public sealed partial class RechargeForm : Form
{
    // 定义主窗体(用于日志)
    private readonly WeighingMainForm _parent = Application.OpenForms["main"] as WeighingMainForm;
    //预置实例化
    PresetInfoBLL blPreinfo = new PresetInfoBLL(PresetType.熟料出厂);
    /// <summary>
    /// The skin is applied after InitializeComponent because it works on controls that must already
    /// exist.
    /// </summary>
    public RechargeForm()
    {
        InitializeComponent();
        SkinManager.ApplySkin(this, true);
    }

    private void addComCustomer_Load(object sender, EventArgs e)
    {
        //DGV样式
        DGV.AllowUserToAddRows = false;
        DGV.AllowUserToDeleteRows = false;
        DGV.ReadOnly = true;
        DGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        DGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
        DGV.EnableHeadersVisualStyles = false;
        //列标头字体
        DGV.ColumnHeadersDefaultCellStyle.Font = new Font(_parent.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, _parent.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        //数据区字体
        DGV.Font = new Font(DGV.ColumnHeadersDefaultCellStyle.Font.Name, DGV.ColumnHeadersDefaultCellStyle.Font.Size);
        // The header font set just above is read from _parent.RecordGrid, so Load throws if no
        // open form named "main" is a WeighingMainForm.
        DGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        DGV.RowHeadersVisible = false;
        DGV.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

        // Runs before the grid query so that null amounts and customer numbers in GrossWeight are
        // already replaced with 0 and empty strings when the query reads them.
        showAllRecord();
        string sql = @"select CustNumber,CustName,amount from GrossWeight where PresetCode in (select distinct RegisterCode from registerGoods where registerWay=1) group by CustNumber,CustName,amount";
        DataTable dt = RechangeInfoBLL.Instance .GetDataTable(sql);
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            // Each column is renamed to the translation of "<column>_alertComCustomer". Later code
            // therefore addresses columns by position, not by name.
            dt.Columns[i].ColumnName = MultiLanguage.Translate(dt.Columns[i].ToString() + "_alertComCustomer", string.Empty);
        }
        DGV.DataSource = dt;

        // The query returns three columns (CustNumber, CustName, amount), so Columns[3] only
        // exists if something else adds a column to the grid, so its width is set only then.
        DGV.Columns[0].Width = 210;
        DGV.Columns[1].Width = 210;
        DGV.Columns[2].Width = 210;
        if (DGV.Columns.Count > 3) DGV.Columns[3].Width = 210;

        findAll();
        MultiLanguage.Translate(this.Name, this, true);

    }

    private void findAll()
    {
        List<PresetInfoEntity> pme = blPreinfo.GetList();
        cmbPreset.DataSource = pme;
        cmbPreset.DisplayMember = "PresetName";
        cmbPreset.ValueMember = "PresetName";
        // Clearing the text after binding leaves no preset shown, and btnSearch_Click treats a
        // blank box as no filter.
        cmbPreset.Text = "";
    }

    /// <summary>
    /// 显示所有客户资金信息
    /// </summary>
    private void showAllRecord()
    {
        // Each row's CurrentAmount comes from the most recent GrossWeight row, by BeginTime, for
        // the same customer number.
        string sqltext = "select distinct SerialNumber,CustNumber,CustName,batchCode,(select top 1 amount from GrossWeight where CustNumber=RechangeInfo.CustNumber order by BeginTime desc) as CurrentAmount,PresetCode from RechangeInfo";
        //查询顶层customer
        clear_CustMoneyInfo();
        int i;
        DataTable dt = RechangeInfoBLL.Instance.GetDataTable(sqltext);

        List<RechangeInfoEntity> cmie = new List<RechangeInfoEntity>();
        for (i = 0; i < dt.Rows.Count; i++)
        {
            RechangeInfoEntity cme = new RechangeInfoEntity();
            cme.CustNumber = dt.Rows[i][0].ToString();
            cme.CustName = dt.Rows[i][1].ToString();
            // Only the first two columns of each row are read, and every new entity starts with a
            // CurrentAmount of 0 before the list is inserted in one call.
            cme.CurrentAmount = 0;
            cmie.Add(cme);
        }
        RechangeInfoBLL.Instance.InsertByList(cmie); //增加从custoomer的总表台账信息
    }

    /// <summary>
    /// 清空表中所有信息
    /// </summary>
    private void clear_CustMoneyInfo()
    {
        // Deletes zero-amount recharge rows that lack a name or number, then fills null Amount and
        // CustNumber values. The empty catch lets the form load even if any of these statements
        // fails.
        try
        {
            RechangeInfoBLL.Instance.Delete(p1 => p1.CurrentAmount == 0 && (p1.CustName == "" || p1.CustNumber == ""));
            string sqltext = "update GrossWeight set amount=0000.00 where Amount is null";
            RechangeInfoBLL.Instance.Execute(sqltext);
            sqltext = "update GrossWeight set CustNumber='' where CustNumber is null";
            RechangeInfoBLL.Instance.Execute(sqltext);
        }
        catch
        {
        }
    }

    /// <summary>
    /// 查询按钮，按预置名称查询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
  
    private void btnSearch_Click(object sender, EventArgs e)
    {
        // This is the Load query without its GROUP BY, so repeated customer and amount rows appear
        // as separate lines.
        string sqltext = @"select CustNumber,CustName,amount from GrossWeight where PresetCode in (select distinct RegisterCode from registerGoods where registerWay=1) ";
        if (!string.IsNullOrWhiteSpace(cmbPreset.Text))
        {
            // Single quotes are doubled before the text is pasted into the LIKE pattern, so a'b
            // becomes a''b inside '%…%'.
            string presetName = cmbPreset.Text.Replace("'", "''");
            sqltext += @"and PresetName like '%" + presetName + @"%' ";
        }

        DataTable dt = RechangeInfoBLL.Instance.GetDataTable(sqltext);
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            dt.Columns[i].ColumnName = MultiLanguage.Translate(dt.Columns[i].ToString() + "_alertComCustomer", string.Empty);
        }
        //绑定
        DGV.DataSource = dt;
        DGV.Columns[0].Width = 210;
        DGV.Columns[1].Width = 210;
        DGV.Columns[2].Width = 210;
        if (DGV.Columns.Count > 3) DGV.Columns[3].Width = 210;

    }


    /// <summary>
    /// 编辑按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnEdit_Click(object sender, EventArgs e)
    {
       
        //判断选中
        if (DGV.CurrentRow == null)
        {
            MessageBox.Show(MultiLanguage.Translate("请选中一条记录！", string.Empty));
            return;
        }
        string strSelTag, strSelCode;
        // Column 1 becomes the dialog's current value and column 0 its caption, and an empty
        // column 1 is rejected like having no selection.
        strSelCode = DGV.Rows[DGV.CurrentRow.Index].Cells[1].Value.ToString();//编号
        strSelTag = DGV.Rows[DGV.CurrentRow.Index].Cells[0].Value.ToString();//名称
        if (string.IsNullOrEmpty(strSelCode))
        {
            MessageBox.Show(MultiLanguage.Translate("请选中一条记录！", string.Empty));
            return;
        }
      
        TextInputDialog cust = new TextInputDialog() { CurrentValue = strSelCode, Caption = strSelTag };
        cust.SetTarget(_parent);
        cust.StartPosition = FormStartPosition.CenterScreen;
        cust.Location = new Point(500, 500);
        cust.ShowDialog();

        // Only an OK result re-runs the search so the grid shows the changed data. ShowDialog does
        // not dispose the dialog, so it is disposed explicitly.
        if (cust.DialogResult == DialogResult.OK)
        {
            //查询一行进行替换
            btnSearch_Click(sender, new EventArgs());
        }
        cust.Dispose();
    }

    /// <summary>
    /// 导出按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnExport_Click(object sender, EventArgs e)
    {
        try
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel表格(*.xls)|*.xls|所有文件(*.*)|*.*";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "要导出excel的文件路径";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog.FileName = string.Format("充值信息_{0}_{1}", System.DateTime.Now.ToString("yyyyMMddHHmmss"), "导出"); ;
            DialogResult dr =  saveFileDialog.ShowDialog();

            // FileName is preset above, so it is normally non-empty even when the user cancels,
            // and a cancel returns at the DialogResult check.
            if (saveFileDialog.FileName == string.Empty || saveFileDialog.FileName == null)
            {
                MessageBox.Show(MultiLanguage.Translate("路径无效！", string.Empty));
                return;
            }
            if (dr != DialogResult.OK)
            {
                return;
            }

            string filePath = saveFileDialog.FileName;
            DataSet dataSet = new DataSet();
            System.Data.DataTable dtResult = new System.Data.DataTable();

            // The cast assumes the grid is bound to a DataTable, which both Load and the search
            // handler provide. Copying it detaches the export from later rebinding.
            dtResult = ((System.Data.DataTable)DGV.DataSource).Copy();
            if (dtResult == null || dtResult.Rows.Count == 0)
            {
                MessageBox.Show(MultiLanguage.Translate("当前数据为空！", string.Empty));
                return;
            }
            //写入Excel
            if (writeToExcelFormat(dtResult, filePath) == true)
            {
                MessageBox.Show(MultiLanguage.Translate("导出成功！", string.Empty));
            }
            else
            {
                MessageBox.Show(MultiLanguage.Translate("路径无效！", string.Empty));
            }

        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }

    }

    /// <summary>
    /// 导出为Excel使用的方法
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="file"></param>
    /// <returns></returns>
    private bool writeToExcelFormat(System.Data.DataTable dt, string file)
    {
        bool flag = true;
        try
        {
            HSSFWorkbook hssfworkbook = new HSSFWorkbook();
            ISheet sheet1 = hssfworkbook.CreateSheet("客户台账明细");
            // Row 0 holds the translated column headers and data row j goes to sheet row j + 1.
            // Every value is written as a string, so numbers become text cells.
            IRow dataRowe = sheet1.CreateRow(0);
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                dataRowe.CreateCell(j).SetCellValue(dt.Columns[j].ColumnName.ToString());
            }
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                IRow dataRow = sheet1.CreateRow(j + 1);
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    dataRow.CreateCell(k).SetCellValue(dt.Rows[j][k].ToString());
                }
            }
            using (FileStream stream = File.OpenWrite(file))
            {
                hssfworkbook.Write(stream);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
        return flag;
    }

   
    #region 快捷键
    /// <summary>
    /// KeyPreview is enabled on the form, so Escape closes it even while a child control has focus.
    /// </summary>
    private void addComCustomer_KeyDown(object sender, KeyEventArgs e)
    {
        if (Keys.Escape == e.KeyCode)
        {
            Close();
        }
       
    }
    #endregion
}
