/*
 * Shows customer price quotes in two read-only grids: the upper grid lists current quotes from a
 * query held in StringResources, and the lower grid lists history rows for the customer of
 * whichever upper row is clicked. On load the date pickers default to today, both grids get a
 * shared style, and both are filled with no filter. The refresh button builds a WHERE clause from
 * the date range and customer name and reloads only the upper grid. Invalidate, edit and delete
 * all act on the upper grid's current row, reading the id from column 0, the end time from column
 * 2 and a flag from column 3, and then reload through OnSearchClicked. Export writes a copy of the
 * lower grid's table to an .xls workbook through NPOI.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using Weighing;
using Weighing.BLL;

public sealed partial class GoodsPriceForm : Form
{
    Logger logger = LogManager.GetLogger("PriceSettingFormLog");
    /// <summary>
    /// Resolved once, when this form is constructed, from the open form registered as "MainForm".
    /// The as-cast leaves it null if no such WeighingMainForm is open. RefrushdataGridView reads
    /// its RecordGrid header font, so that form must be open before this one loads.
    /// </summary>
    readonly WeighingMainForm mainForm = Application.OpenForms["MainForm"] as WeighingMainForm;

    public GoodsPriceForm()
    {
        InitializeComponent();
        SkinManager.ApplySkin(this, true);
    }

    void MainForm_Load(object sender, EventArgs e)
    {
        // The strings match the pickers' custom format yyyy-MM-dd HH:mm:ss, giving a default range
        // from today 00:00:00 to today 23:59:59.
        this.dateTimePicker2.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");   //结束日期
        this.dateTimePicker1.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00"); //开始日期

        // Styling runs before any DataSource is bound.
        RefrushdataGridView(new List<DataGridView> { CurrentPriceDgv, HistoricalPriceDgv });

        // An empty filter loads every row each query returns, ordered by ENDTIME descending and
        // then GOODSNUM.
        RefrushCurrentDgv(string.Empty);//刷新当前有效报价
        RefrushhistoryDgv(string.Empty);//刷新报价历史记录

        // The skin is applied a second time, after the grid restyling above, on top of the call in
        // the constructor. Translation is keyed by this.Name, which the designer sets to
        // PriceSettingForm.
        SkinManager.ApplySkin(this, true);
        Weighing.MultiLanguage.Translate(this.Name, this, true);

    }

    /// <summary>
    /// 刷新datagridview控件样式
    /// </summary>
    /// <param name="_list"></param>
    private void RefrushdataGridView(List<DataGridView> _list)
    {
        // The bold header font copies the name and size of the main form's RecordGrid header font.
        // The cell font then reuses that same name and size without bold, so the header line must
        // run first.
        foreach (var item in _list)
        {
            item.AllowUserToAddRows = false;
            item.AllowUserToDeleteRows = false;
            item.ReadOnly = true;
            item.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            item.BorderStyle = System.Windows.Forms.BorderStyle.None;
            item.EnableHeadersVisualStyles = false;
            item.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(mainForm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, mainForm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold);
            item.Font = new System.Drawing.Font(item.ColumnHeadersDefaultCellStyle.Font.Name, item.ColumnHeadersDefaultCellStyle.Font.Size);
            item.ForeColor = this.ForeColor;
            item.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            item.RowHeadersVisible = false;
            item.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            item.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }

    }

    /// <summary>
    /// 刷新当前有效报价
    /// </summary>
    private void RefrushCurrentDgv(string _sql)
    {
        // The filter text is spliced between the stored base query and the ORDER BY. It must
        // therefore be empty or a clause that fits there, such as the WHERE clause built by
        // OnSearchClicked.
        var sqlstr = StringResources.gwx(1031773068) + _sql + "  ORDER BY ENDTIME DESC,GOODSNUM";
        DataTable dt = GoodsPriceBLL.Instance.GetDataTable(sqlstr);
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            // Each column is renamed through MultiLanguage.Translate using a key prefixed with
            // this grid's list name, so the two grids translate their headers independently.
            dt.Columns[i].ColumnName = MultiLanguage.Translate("当前有效报价列表." + dt.Columns[i].ColumnName, string.Empty);
        }
        CurrentPriceDgv.DataSource = dt;
    }

    /// <summary>
    /// 刷新报价历史记录
    /// </summary>
    private void RefrushhistoryDgv(string _sql, params object[] args)
    {
        // Display names are given as Chinese column aliases. Each quality item is a flag column
        // followed by its _K and _B companions. _sql lands before the ORDER BY, so it must be a
        // WHERE clause written against the aliases a, b and c.
        var sqlstr = @" select a.Name 客户名称,a.FullName 客户简称,c.description 货物名称,
        取样方式 = case when TypeFlag =0 then '长工' else '火车' end,
        有效期 = case when HasValidDate =0 then '否' else '是' end + '/'+(CONVERT(nvarchar(100),StartTime,111) + '-' + CONVERT(nvarchar(100),EndTime,111)),
        是否受检扣花 = case when ISJcKh =0 then '否' else '是' end,
        [出矿含水 (%)] = IsCHS_KF,IsCHS_KF_K,IsCHS_KF_B,  
        [入炉含水 (%)] = IsRLS_KF,IsRLS_KF_K,IsRLS_KF_B,
        [出矿灰分 (%)] = IsAshR_KF,IsAshR_KF_K,IsAshR_KF_B,
        [入炉灰分 (%)] = IsAshM_KF,IsAshM_KF_K,IsAshM_KF_B,
        [出矿热值 (kcal/kg)] = IsQnetar_KF,IsQnetar_KF_K,IsQnetar_KF_B,
        [入炉热值 (kcal/kg)] = IsQnetarM_KF,IsQnetarM_KF_K,IsQnetarM_KF_B,
        单价,备注,b.UserName 操作人 from 
         goodsPrice a left join userinfo b on a.fuser = b.id left join base_goods c on a.goodsnum = c.ID " + _sql + "  ORDER BY ENDTIME DESC,GOODSNUM";
        // args travel with the query text; CurrentPriceDgv_CellClick passes the clicked id here to
        // fill its @0 placeholder.
        DataTable dt = GoodsPriceBLL.Instance.GetDataTable(sqlstr, args);
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            dt.Columns[i].ColumnName = MultiLanguage.Translate("历史报价列表." + dt.Columns[i].ColumnName, string.Empty);
        }
        HistoricalPriceDgv.DataSource = dt;
    }

    /// <summary>
    /// 查询按钮
    /// </summary>
    public void OnSearchClicked(object sender, EventArgs e)
    {
        // Picker Text uses the custom format and is parsed back with ConvertHelper.GetDateTime.
        var _strarttime = this.dateTimePicker1.Text;
        var _endtime = this.dateTimePicker2.Text;
        var _custname = textBox1.Text;
        var _whereSql = string.Empty;
        // The customer clause below begins with "and", so it extends the WHERE clause added in
        // this block.
        if (!string.IsNullOrEmpty(_strarttime) || !string.IsNullOrEmpty(_endtime))
        {
            DateTime _starttime = ConvertHelper.GetDateTime(_strarttime);
            DateTime _endTime = ConvertHelper.GetDateTime(_endtime);
            // A reversed range is swapped, both for the query and on screen. For example, start
            // 18:00 and end 08:00 query 08:00 to 18:00. Picker 1 takes picker 2's text, and picker
            // 2 takes the original start text saved in _strarttime.
            if (_starttime > _endTime)
            {
                var _temptime = _endTime;
                _endTime = _starttime;
                _starttime = _temptime;
                this.dateTimePicker1.Text = this.dateTimePicker2.Text;
                this.dateTimePicker2.Text = _strarttime;
            }
            // AND binds tighter than OR, so a quote matches when its start time or its end time
            // falls inside the range. A quote that starts before the range and ends after it is
            // not matched. The dates are inserted with DateTime's default ToString.
            _whereSql += string.Format(@" where (a.starttime >= '{0}' and a.starttime <='{1}'
                      or a.endtime >= '{0}' and a.endtime<='{1}')", _starttime, _endTime);

        }
        if (!string.IsNullOrEmpty(_custname))
        {
            // Single quotes are doubled so the name stays inside the LIKE literal; it matches
            // anywhere in a.Name.
            _whereSql += @" and a.Name like '%" + _custname.Replace("'", "''") + "%'";

        }
        // Only the upper grid is reloaded; the lower grid keeps its contents until an upper row is
        // clicked.
        RefrushCurrentDgv(_whereSql);
    }

    /// <summary>
    /// 使报价失效
    /// </summary>
    private void InvalidPriceBtn_Click(object sender, EventArgs e)
    {
        // The lines below read CurrentCell, so a row must exist and be current.
        if (CurrentPriceDgv.DataSource == null || CurrentPriceDgv.Rows.Count == 0)
        {
            MessageBox.Show("请选则当前有效报价中的一条记录先！");
            return;
        }
        // The column positions come from the stored query, so reordering that query's columns
        // shifts these indexes. Any value other than "是" is rejected.
        var _valid = CurrentPriceDgv.Rows[CurrentPriceDgv.CurrentCell.RowIndex].Cells[3].Value.ToString();
        if (_valid != "是")
        {
            MessageBox.Show("该客户报价记录已过期或者已删除,请重新选择");
            return;
        }
        if (MessageBox.Show("确定删除客户报价记录?", "操作提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            return;
        var PriceId = CurrentPriceDgv.Rows[CurrentPriceDgv.CurrentCell.RowIndex].Cells[0].Value;
        // Execute returning 0 is treated as a database failure.
        var sql = string.Format("update goodsPrice set Isvalid = '否' where id ={0}", PriceId, PriceId);
        if (GoodsPriceBLL.Instance.Execute(sql) == 0)
        {
            MessageBox.Show("数据库异常,请联系系统管理员");
            return;
        }
        MessageBox.Show("操作成功");
        // Null sender and args are passed so the current picker and name filters are reapplied to
        // the upper grid.
        OnSearchClicked(null, null);
    }

    /// <summary>
    /// 编辑按钮点击事件
    /// </summary>
    private void EditPriceBtn_Click(object sender, EventArgs e)
    {
        if (CurrentPriceDgv.DataSource == null || CurrentPriceDgv.Rows.Count == 0)
        {
            MessageBox.Show("请选则当前有效报价中的一条记录先！");
            return;
        }
        // Id, end time and flag are all read from the current row, at columns 0, 2 and 3.
        var PriceId = CurrentPriceDgv.Rows[CurrentPriceDgv.CurrentCell.RowIndex].Cells[0].Value;
        var _valid = CurrentPriceDgv.Rows[CurrentPriceDgv.CurrentCell.RowIndex].Cells[3].Value.ToString();
        var _endtime = CurrentPriceDgv.Rows[CurrentPriceDgv.CurrentCell.RowIndex].Cells[2].Value;
        if (_valid != "是")
        {
            MessageBox.Show("该价格记录已过期或失效,请重新选择报价记录");
            return;
        }
        // A row is rejected when its end time has already passed, even if its flag is "是".
        var _time = ConvertHelper.GetDateTime(_endtime);
        if (_time < DateTime.Now)
        {
            MessageBox.Show("该价格记录已过期,请重新选择报价记录");
            return;
        }
        if (MessageBox.Show("确定修改客户报价记录?", "操作提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            return;
        // The update is assembled from three stored pieces. The middle piece is formatted with the
        // row's end time, the logged-in user and the current time, and the last piece with the id.
        string strsql = StringResources.gwx(1031772327)
            + string.Format(StringResources.gwx(1031776029), _endtime, UserLoginManager.UserName, DateTime.Now)
            + string.Format(StringResources.gwx(1031776151), PriceId);
        if (CustGoodsInfoBLL.Instance.Execute(strsql) == 0)
        {
            MessageBox.Show("数据库异常,请联系管理员");
            return;
        }
        //记录更改报价日志
        strsql = @" INSERT INTO IND_GoodsPriceLog ( CustName,CustFullName,sun_s_l_h,sun_s_l_k,"
           + " TYPEFLAG,GOODSNAME, MATERIALNUM,SUPPLIERNUM ,STARTTIME,  "
           + " ENDTIME,FUSER,FMODIFYDATE,GoodsNum,FlowId,IsCHS_KF,SunCHS_KF,IsRLS_KF,SunRLS_KF, "
           + " Isqnet_ar_KF,Sunqnet_ar_KF,Isqnet_pj_KF,Sunqnet_pj_KF,IsCHS_Rise,sun_s_l_s,IsRLS_Rise,sun_s_r_s, "
           + " price,Remark,IsAshR_KF,IsAshM_KF,sun_a_r,sun_a_m,Isarh,Issatar,Isaram,Issatam,Isqnetargrossrise,Isqnetarnetrise) "
           + " SELECT a.Name ,a.FullName ,sun_s_l_h,sun_s_l_k,a.TYPEFLAG,b.DESCRIPTION ,a.MATERIALNUM ,"
           + " a.SUPPLIERNUM ,a.STARTTIME ,a.ENDTIME,'{0}', '{1}' ,a.GOODSNUM , FLOWID , a.IsCHS_KF ,"
           + " IsChs_KF_B,IsCHS_KF_K,a.IsRLS_KF ,IsRls_KF_B ,IsRLS_KF_K ,Isqnet_ar_KF ,ATM_ISBZ_B ,Isqnet_ar_KF_K ,Isqnet_pj_KF , "
           + " ISBZ_B ,Isqnet_pj_KF_K ,BASE_CHS ,ISBZ_K ,a.IsCHS_Rise , ATM_CHSBZ_B , a.IsRLS_Rise ,ALL_OREBZ_B ,"
           + " a.price,a.Remark,IsAshR_KF,IsAshM_KF,sun_a_r,sun_a_m,Isarh,Issatar,Isaram,Issatam,Isqnetargrossrise,Isqnetarnetrise"
           + " FROM goodsPrice AS a LEFT JOIN dbo.base_goods AS b ON a.goodsnum = b.ID  WHERE YHID <> '-1'  AND YHID <> '-2' AND a.ID = {2}  ";
        // {0} and {1} become FUSER and FMODIFYDATE, and {2} selects the quote id. Quotes with YHID
        // -1 or -2 copy no row, so 0 is returned; the failure message then appears after the
        // update above has already run.
        strsql = string.Format(strsql, UserLoginManager.UserName, DateTime.Now, PriceId);
        if (CustGoodsInfoBLL.Instance.Execute(strsql) == 0)
        {
            MessageBox.Show("插入价格变动日志日志记录失败");
            return;
        }
        MessageBox.Show("操作成功");
        OnSearchClicked(null, null);
    }

    /// <summary>
    /// 删除按钮点击事件
    /// </summary>
    private void DeletePriceBtn_Click(object sender, EventArgs e)
    {
        // Deletion needs the flag in column 3 to differ from "是", and HasValidRecord to find
        // nothing for the id. Two statements then run in order, and each must affect a row.
        if (CurrentPriceDgv.DataSource == null || CurrentPriceDgv.Rows.Count == 0)
        {
            MessageBox.Show(StringResources.gwx(1031775553));
            return;
        }
        var PriceId = CurrentPriceDgv.Rows[CurrentPriceDgv.CurrentCell.RowIndex].Cells[0].Value.ToString();
        if (CurrentPriceDgv.Rows[CurrentPriceDgv.CurrentCell.RowIndex].Cells[3].Value.ToString() == "是")
        {
            MessageBox.Show(StringResources.gwx(1031775532));
            return;
        }
        if (HasValidRecord(PriceId))
        {
            MessageBox.Show(StringResources.gwx(1031775509));
            return;
        }
        if (MessageBox.Show(StringResources.gwx(1031775736), "删除", MessageBoxButtons.OKCancel) != DialogResult.OK)
            return;
        // The first statement is formatted with the id and the current time. The second is built
        // by concatenating the id between two stored pieces.
        var sql = string.Format(StringResources.gwx(1031775718), PriceId, DateTime.Now);
        if (CustGoodsInfoBLL.Instance.Execute(sql) == 0)
        {
            MessageBox.Show(StringResources.gwx(1031775636));
            return;
        }
        sql = StringResources.gwx(1031775621) + PriceId + StringResources.gwx(1031722182);
        if (CustGoodsInfoBLL.Instance.Execute(sql) == 0)
        {
            MessageBox.Show(StringResources.gwx(1031775430));
            return;
        }
        MessageBox.Show(StringResources.gwx(1031775385));
        OnSearchClicked(null, null);
    }

    /// <summary>
    /// 导入报价
    /// </summary>
    private void SelectBtn_Click(object sender, EventArgs e)
    {
        // Opens GoodsPriceImportForm modally, owned by this form, and disposes it after it closes;
        // the grids are not reloaded afterwards.
        using (var importForm = new GoodsPriceImportForm())
        {
            importForm.ShowDialog(this);
        }
    }

    /// <summary>
    /// 导出按钮触发
    /// </summary>
    private void OffFormBtn_Click(object sender, EventArgs e)
    {
        try
        {
            var saveDialog = new SaveFileDialog();
            saveDialog.Filter = StringResources.gwx(1031711666);
            saveDialog.FilterIndex = 0;
            saveDialog.RestoreDirectory = true;
            saveDialog.Title = StringResources.gwx(1031711634);
            saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The default file name is formatted from a timestamp and "导出".
            saveDialog.FileName = string.Format(StringResources.gwx(1031711354), DateTime.Now.ToString(StringResources.gwx(1031711336)), "导出");
            var result = saveDialog.ShowDialog();
            // FileName is checked before the dialog result. A cancelled dialog keeps the prefilled
            // name, passes this check, and then returns on the result test.
            if (string.IsNullOrEmpty(saveDialog.FileName))
            {
                MessageBox.Show(StringResources.gwx(1031775382));
                return;
            }
            if (result != DialogResult.OK)
                return;
            var fileName = saveDialog.FileName;
            // The lower grid's table is copied. If the grid has no table, the cast yields null and
            // Copy throws, and the catch below shows that exception's message.
            DataTable dt = ((DataTable)HistoricalPriceDgv.DataSource).Copy();
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show(StringResources.gwx(1031775095));
                return;
            }
            if (ExportToExcel(dt, fileName))
            {
                MessageBox.Show(StringResources.gwx(1031775066));
                return;
            }
            MessageBox.Show(StringResources.gwx(1031775041));
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// 将数据表导出为Excel文件
    /// </summary>
    private bool ExportToExcel(DataTable dt, string fileName)
    {
        bool result = true;
        try
        {
            // HSSFWorkbook produces the legacy .xls format. Row 0 holds the translated column
            // names and data starts at row 1. Every value is written as text through ToString, so
            // numbers and dates arrive as strings.
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet(StringResources.gwx(1031711458));
            var headerRow = sheet.CreateRow(0);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName.ToString());
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var row = sheet.CreateRow(i + 1);
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    row.CreateCell(j).SetCellValue(dt.Rows[i][j].ToString());
                }
            }
            // File.Create overwrites any existing file at that path.
            using (Stream stream = File.Create(fileName))
            {
                workbook.Write(stream);
            }
        }
        catch (Exception ex)
        {
            // On failure the exception message is shown here, and the caller then shows its own
            // failure message as well.
            MessageBox.Show(ex.Message);
            return false;
        }
        return result;
    }

    /// <summary>
    /// Returns true when the stored query, formatted with the id and the current time, returns at
    /// least one row.
    /// </summary>
    private bool HasValidRecord(string id)
    {
        var sql = string.Format(StringResources.gwx(1031775028), id, DateTime.Now);
        return CustGoodsInfoBLL.Instance.GetDataTable(sql).Rows.Count > 0;
    }

    /// <summary>
    /// 当前有效报价单元格点击触发
    /// </summary>
    private void CurrentPriceDgv_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        // A click on the header row arrives with RowIndex -1 and is ignored.
        if (e.RowIndex == -1) return;
        var _priceId = CurrentPriceDgv.Rows[e.RowIndex].Cells[0].Value.ToString();
        // The clicked quote's customer name is looked up by id through @0 and matched as a
        // substring. Other customers whose names contain it are listed as well.
        string _where = " where a.name like '%' + (select top 1 Name from goodsPrice where id = @0) + '%'";
        RefrushhistoryDgv(_where, _priceId);
    }

    /// <summary>
    /// This fires for keys pressed on any child control because the designer sets KeyPreview to
    /// true.
    /// </summary>
    private void PriceSettingForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (Keys.Escape == e.KeyCode)
        {
            Close();
        }
    }
}
