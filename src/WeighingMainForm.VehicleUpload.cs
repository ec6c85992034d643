/*
 * Handles the main weighing form's record grid, its print and weigh buttons, weight presets, and
 * the upload of a stored weighing record and its pictures to a remote platform. Pressing a mouse
 * button on a grid row stores that row's id in CurrentStatus, and printing then uses that id to
 * read the record again from weight_information before handing it to the report. UploadVehicleData
 * picks one platform from the configured platform text and reads the record. It then either passes
 * the row to that platform's uploader, or builds a VehicleInfo for GovernanceClient and marks the
 * record in the database when the reply's result code matches. UploadVehicleImages sends the
 * record's picture files through the same client and marks the record in the same way. Before any
 * call to GovernanceClient, the code checks the web service with IsWebServiceOnline.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NLog;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Weighing.GovernanceOverload;
using Weighing.Overload;
using Weighing.UpDownLoad;

/// <summary>
/// 主页面
/// </summary>
public sealed partial class WeighingMainForm : Form, Weighing.BLL.Process.IProcessMessage
{
    /// <summary>
    /// Prints the weighing report for the current record. It checks the print privilege, ignores
    /// repeated clicks, saves pending data first, finds the record id, reads the record again and
    /// waits briefly for pictures before printing.
    /// </summary>
    private void OnPrintClick(object sender, EventArgs e)
    {
        #region 打印权限

        // A user without the print privilege gets a message, and nothing is saved or printed.
        if (!UserPrivilegesHelper.CurrentUserPrivileges.Print)
        {
            MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031715825), string.Empty));
            return;
        }
        #endregion

        LogHelper.Trace("打印按钮");

        //打印操作过于频繁，排除
        if (lastDeviceTime.AddSeconds(1) > DateTime.Now)
        {
            LogHelper.Trace("操作过于频繁");
            return;
        }

        // The timestamp is stored only after the throttle check passes. For example, after a click
        // at 10:00:00.0, a click at 10:00:00.6 is ignored because 10:00:01.0 is still later than
        // now, while a click at 10:00:01.2 goes through.
        lastDeviceTime = DateTime.Now;

        //打印前，先刷新数据图片
        if (!IsPoundType6Selected() && ConfirmButton.Enabled)
        {
            // Handled starts as true, so the print goes ahead unless the save handler clears it.
            // The save only runs while ConfirmButton is enabled and pound type 6 is not selected.
            var e1 = new HandledEventArgs(true);
            // The handler clears Handled when the save fails, and printing stops here. The call is
            // synchronous, so the check below sees the outcome of the whole save, and a save that
            // throws stops the print as well.
            ValidateBeforePrintAsync(sender, e1);
            if (!e1.Handled)
            {
                LogHelper.Track("入库失败 不允许打印！");
                return;
            }
        }

        // An id in CurrentStatus, set when a grid row is clicked, takes priority over the grid's
        // current row.
        string recordId;

        //已保存
        if (CurrentStatus.Length > 0)
        {
            recordId = CurrentStatus;
        }
        else
        {
            // An empty grid with nothing in CurrentStatus means there is no record to print.
            if (RecordGrid.Rows.Count < 1)
            {
                return;
            }

            recordId = RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["Col_Dd_Id"].Value?.ToString();
        }

        // Only an id that parses as a long reaches the query. A blank or non-numeric id returns
        // without any message.
        if (!long.TryParse(recordId, out _))
        {
            return;
        }

        // dd_Lane1 pads the lane to two digits, so lane 3 gives '003' and then '03', and lane 12
        // gives '12'. dd_Weight1 keeps the total weight text before the first '.', so '15230.00'
        // becomes '15230公斤'. Rows without a plate number are excluded.
        var SQL = "SELECT *,RIGHT('00'+CAST(dd_Lane AS VARCHAR(2)),2) dd_Lane1,LEFT(dd_TotalWeight,CHARINDEX('.',dd_TotalWeight) - 1)+N'公斤' as dd_Weight1 FROM weight_information  WHERE dd_PlateNum IS NOT NULL and dd_Id=" + recordId + "";

        var dt = weight_informationBLL.Instance.GetDataTable(SQL);

        if (dt.Rows.Count < 1)
        {
            LogHelper.Error("没有找到数据库 SQL:"+SQL);
            return;
        }

        // A record saved with the no-plate marker is refused, and the operator is asked to capture
        // the plate again.
        if (dt.Rows[0]["dd_PlateNum"].ToString() == "无车牌")
        {
            ShowMsg("此数据的车牌为无车牌 进行重新拍摄车牌！");
            return;
        }

        //判断抓取图片有没有完成
        var ss1 = DateTime.TryParse(dt.Rows[0]["dd_DetectTime"].ToString(), out var ddt);

        // If dd_DetectTime does not parse, ddt stays at DateTime.MinValue and no wait happens. A
        // record detected less than two seconds ago waits two seconds on the calling thread, but
        // only when pictures are loaded into the report.
        if (ddt.AddSeconds(2) > DateTime.Now)
        {
            if (sysOptions.LoadPictureInReport)
            {
                //安全起见 等待两秒
                Thread.Sleep(2 * 1000);
            }
        }

        // The report receives a DataSet holding the single queried table, with print mode 1.
        var ds = new DataSet();
        ds.Tables.Add(dt);
        PrintWeighingReport(ds, 1);

        // The print flag is set only after PrintWeighingReport returns. Every early return above
        // leaves it unchanged.
        StatusFlags["IsPrint"] = true;
    }

    /// <summary>
    /// 保存称重数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnWeighClick(object sender, EventArgs e)
    {
        // The button stays disabled while the handler runs and is enabled again on every exit path
        // below, which stops double submissions.
        leftActionButton.Enabled = false;
        var logger = LogManager.GetLogger("ListenerThread");
        logger.Info("保存数据按钮");

        if (!UserPrivilegesHelper.CurrentUserPrivileges.Wighing)
        {
            MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031715825), string.Empty));
            leftActionButton.Enabled = true;
            return;
        }

        // Manual saving is refused while pound type 6 is selected.
        if (IsPoundType6Selected())
        {
            MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031748430), StringResources.Get(1031748407)));
            leftActionButton.Enabled = true;
            return;
        }

        //改变保存时状态
        logger.Info("数据入库");

        // The save itself goes through RequestGateOpen; this handler does not write any data
        // directly.
        RequestGateOpen();

        leftActionButton.Enabled = true;
    }

    /// <summary>
    /// 双击数据更新
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnRecordDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        var dgv = (DataGridView) sender;
        LogHelper.Trace("更新数据");
        // Nothing happens without a selected row, or while ConfirmButton is enabled, so unsaved
        // values in the panel are not overwritten.
        if (dgv.SelectedRows.Count < 1 || ConfirmButton.Enabled) return;

        // Fills the combo boxes in contentPanel2 from the double-clicked record. The record is
        // read again from the database by its dd_Id, which must parse as a long.
        if (sysOptions.DoubleClickShowData)
        {
            //取出ID 查询右侧的值
            var recordId = dgv.Rows[dgv.CurrentRow.Index].Cells["Col_Dd_Id"].Value?.ToString();
            if (!long.TryParse(recordId, out _)) return;

            var strSQL = "SELECT * FROM weight_information  WHERE dd_PlateNum IS NOT NULL and dd_Id=" + recordId + "";
            var dt = weight_informationBLL.Instance.GetDataTable(strSQL);

            if (dt.Rows.Count < 1)
            {
                LogHelper.Error("没有找到数据库 SQL" + strSQL);
                return;
            }

            //赋值给相应的控键
            foreach (Control ctrl in contentPanel2.Controls)
            {
                // Combo boxes whose names contain 'line', 'weigh' or 'site', in any letter case,
                // keep their current text.
                if (ctrl is ComboBox && !ctrl.Name.ToLower().Contains("line") &&
                    !ctrl.Name.ToLower().Contains("weigh") && !ctrl.Name.ToLower().Contains("site"))
                {
                    // When an img_PlateType control exists, a combo box whose name contains it is
                    // cleared instead of filled.
                    if (contentPanel2.Controls.Find("img_PlateType", false).Length != 0 &&
                        ctrl.Name.IndexOf("img_PlateType") > -1)
                    {
                        ctrl.Text = string.Empty;
                        continue;
                    }
                    // Each remaining combo box is matched to a column by removing 'cmb_' from its
                    // name, so cmb_dd_PlateNum reads column dd_PlateNum. A name with no matching
                    // column makes the row index throw.
                    var aa = dt.Rows[0][ctrl.Name.Replace("cmb_", string.Empty)].ToString();
                    // Values with the 公斤 suffix are cut to their whole-number part: '15230公斤'
                    // shows as '15230'. '15.5公斤' fails int.TryParse and is shown unchanged.
                    var index = aa.IndexOf("公斤", StringComparison.Ordinal);
                    if (index > -1 && int.TryParse(aa.Substring(0,index),out var count))
                    {
                        aa = string.Format("{0}", count);
                    }
                    ctrl.Text = aa;
                }
            }
        }

        // Opens the record editor for the current grid row, unless ActivateForm reports that a
        // WeighingRecordForm is already open.
        if (sysOptions.DoubleClickToOpenEditor)
        {
            if (FormHelper.ActivateForm<WeighingRecordForm>())
            {
                return;
            }

            //修改记录权限
            if (!UserPrivilegesHelper.CurrentUserPrivileges.EditRecord)
            {
                MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031715825), string.Empty));
                return;
            }

            // The null-conditional operators turn a missing cell or an empty value into null,
            // which gets a message instead of an editor.
            var id = RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["Col_Dd_Id"]?.Value?.ToString();
            if (id == null)
            {
                MessageBox.Show("您没有选择数据");
                return;
            }
            var frm = new WeighingRecordForm(id);
            // The close hook is attached before Show, so the editor's closing is always observed.
            HookFormClosed(frm);
            frm.Show();
        }
    }

    /// <summary>
    /// 选中记录并弹出右键菜单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnRecordMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Handles a mouse button on any cell: it records the row's id and, for the right button,
        // shows a context menu for the record.
        var grid = (DataGridView) sender;
        // RowIndex is -1 on the column header, which has no record.
        if (e.RowIndex < 0)
        {
            return;
        }

        // Every button press updates CurrentStatus, which OnPrintClick uses as the record to
        // print.
        CurrentStatus = grid.Rows[e.RowIndex].Cells["Col_Dd_Id"].Value.ToString();

        if (e.Button == MouseButtons.Right)
        {
            // A right click on a row that is already selected keeps the existing selection. A
            // click on any other row replaces the selection with that row alone and moves
            // CurrentCell there, so the current-row lookups elsewhere point at it.
            if (!grid.Rows[e.RowIndex].Selected)
            {
                grid.ClearSelection();
                grid.Rows[e.RowIndex].Selected = true;
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells["Col_Dd_Id"];
            }

            var items = new ToolStripItem[]
            {
                CreateMenuItem(StringResources.Get(1031742964), StringResources.Get(1031718184), false),
                CreateMenuItem(StringResources.Get(1031742940), StringResources.Get(1031748489), false),
                CreateMenuItem(StringResources.Get(1031742914), StringResources.Get(1031744432), false),
                CreateMenuItem(StringResources.Get(1031742881), StringResources.Get(1031748216), false),
                CreateMenuItem(StringResources.Get(1031742576), StringResources.Get(1031718231), false),
                CreateMenuItem(StringResources.Get(1031742553), StringResources.Get(1031748207), false),
                CreateMenuItem(StringResources.Get(1031742533), StringResources.Get(1031718530), false),
                CreateMenuItem(StringResources.Get(1031742756), StringResources.Get(1031748180), false)
            };

            // A new menu strip is built on every right click, holding the eight fixed items.
            contextMenu2 = new ContextMenuStrip();
            foreach (var item in items)
            {
                contextMenu2.Items.Add(item);
            }

            // One extra item appears only when the platform setting contains the same resource
            // text that selects UploadPlatform.ValraTra in UploadVehicleData.
            if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031713657)))
            {
                contextMenu2.Items.Add(CreateMenuItem(StringResources.Get(1031742859), StringResources.Get(1031718376), false));
            }

            contextMenu2.Show(new Point(Control.MousePosition.X, Control.MousePosition.Y));
        }
    }

    /// <summary>
    /// 行号显示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
    {
        // Row headers show 1-based numbers, so the row at index 0 is labelled '1'.
        e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
    }

    /// <summary>
    /// 记录右键菜单所属的面板
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnContextMenuOpening(object sender, CancelEventArgs e)
    {
        // The menu must have been opened from a Panel; other source controls make the cast throw.
        weighParams.Pnl_Clicked = (Panel)(sender as ContextMenuStrip).SourceControl;
    }

    /// <summary>
    /// 布局主界面
    /// </summary>
    private void ArrangeLayout()
    {
        // WinForms docks controls from the last one added to the first. The menu strip therefore
        // takes the full top width, the navigation bar fills the left side below it, and the
        // content panel fills what is left. Changing the order of the Add calls changes this
        // layout.
        navigationBar.Dock = DockStyle.Left;
        menuStrip.Dock = DockStyle.Top;
        contentPanel.Dock = DockStyle.Fill;
        Controls.Add(contentPanel);
        Controls.Add(navigationBar);
        Controls.Add(menuStrip);
    }

    /// <summary>
    /// 保存预设重量
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SaveWeightPreset(object sender, EventArgs e)
    {
        // Stores the scale's current weight as the preset for the key typed in a combo box,
        // updating an existing preset or inserting a new one.
        var presetBll = new PresetInfoBLL(PresetType.Weight);
        var weight = weighbridgeOne.ActualWeight.ToDecimal();
        var presetKey = contentPanel2.FindControl<ComboBox>(StringResources.Get(1031676983))?.Text;

        // A zero or negative reading is refused with a message that closes itself after 5000 ms.
        if (weight <= decimal.Zero)
        {
            TimeoutMessageBox.Show(StringResources.Get(1031748167), null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            return;
        }

        if (string.IsNullOrWhiteSpace(presetKey))
        {
            TimeoutMessageBox.Show(StringResources.Get(1031748150), null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            return;
        }

        bool saved;
        // An existing preset for the key is looked up first. The save below passes ID 0 for a new
        // record and the model's own ID for an update, and a positive return counts as saved.
        var model = presetBll.GetModel(StringResources.Get(1031704834), presetKey);
        if (model == null)
        {
            // Field2 holds the preset key and Field9 holds the weight as text.
            model = new PresetInfoEntity { Field2 = presetKey, Field9 = weight.ToString() };
            saved = presetBll.Save(model, StringResources.Get(1031732610), StringResources.Get(1031706084), 0, false) > 0;
        }
        else
        {
            model.Field9 = weight.ToString();
            saved = presetBll.Save(model, StringResources.Get(1031732610), StringResources.Get(1031706084), model.ID, false) > 0;
        }

        TimeoutMessageBox.Show(saved ? StringResources.Get(1031748110) : StringResources.Get(1031748121), null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
    }

    /// <summary>
    /// 检测接口地址是否可用
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public bool IsWebServiceOnline(string url)
    {
        // Creates a COM HTTP request object from a CLSID held in the string resources.
        var client = (WinHttpRequest)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid(StringResources.Get(1031748343))));
        try
        {
            var request = (IWinHttpRequest)client;
            // The false argument makes the request synchronous, so Send blocks until a reply
            // arrives or an error is thrown.
            request.Open(StringResources.Get(1031748288), url, false, null, null);
            request.Send(null);
            var status = request.Status;
            // Only HTTP status 200 counts as online. Any other status is logged and returns false.
            if (status == 200)
            {
                return true;
            }

            LogHelper.Trace(string.Format(StringResources.Get(1031748285), status));
        }
        catch (Exception ex)
        {
            // A failed connection or COM error is logged and treated as offline.
            LogManager.GetLogger(StringResources.Get(1031709473)).Error(StringResources.Get(1031748250) + ex.Message);
        }

        return false;
    }

    /// <summary>
    /// 上传称重数据到平台
    /// </summary>
    /// <param name="recordKey"></param>
    /// <returns></returns>
    [Aop]
    public bool UploadVehicleData(string recordKey)
    {
        // Each call first waits two seconds on the calling thread.
        Thread.Sleep(2000);
        var logger = LogManager.GetLogger(StringResources.Get(1031709473));
        try
        {
            // Returns false without any query when uploading is turned off.
            if (!sysOptions.IsUpLoadData)
            {
                return false;
            }

            UpLoadIxreriaData ixreriaUpload = null;
            UpLoadDgzcData dgzcUpload = null;
            UpLoadGdczData gdczUpload = null;
            UpLoadNorlelixData norlelixUpload = null;
            UpLoadRaltedorData raltedorUpload = null;
            UpLoadJyptData jyptUpload = null;
            UpLoadYsData ysUpload = null;
            UpLoadRalvolinData ralvolinUpload = null;
            UpLoadRalvolinData_SZ ralvolinSzUpload = null;
            UpLoadGdZalbeRoData zalbeRoUpload = null;
            UpLoadDGCTData dgctUpload = null;
            UpLoadCityIoTData cityIoTUpload = null;
            UpLoadZZData zzUpload = null;
            UpLoadHDWzcData hdWzcUpload = null;

            // The starting value is always replaced by one of the branches below. The branches
            // test the platform setting in this order and the first match wins, so a setting that
            // contains two of the tested texts uses the earlier one. Some tests compare
            // lower-cased or upper-cased text, so they ignore letter case.
            var platform = UploadPlatform.Dgzc;
            if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031748225)))
            {
                platform = UploadPlatform.Dgzc;
                dgzcUpload = new UpLoadDgzcData();
            }
            else if (sysOptions.CzUploadPlatform.ToLower().Contains(StringResources.Get(1031747962)))
            {
                platform = UploadPlatform.RalvolinJy;
            }
            else if (sysOptions.CzUploadPlatform.ToLower().Contains(StringResources.Get(1031747941)))
            {
                platform = UploadPlatform.YaZhuYun;
            }
            else if (sysOptions.CzUploadPlatform.ToUpper().Contains(StringResources.Get(1031747916)))
            {
                platform = UploadPlatform.Ralvolin;
                ralvolinUpload = new UpLoadRalvolinData();
            }
            else if (sysOptions.CzUploadPlatform.ToUpper().Contains(StringResources.Get(1031747891)))
            {
                platform = UploadPlatform.RalvolinSz;
                ralvolinSzUpload = new UpLoadRalvolinData_SZ();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031747878)))
            {
                platform = UploadPlatform.Gdcz;
                gdczUpload = new UpLoadGdczData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031747843)))
            {
                platform = UploadPlatform.Norlelix;
                norlelixUpload = new UpLoadNorlelixData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031748092)))
            {
                platform = UploadPlatform.Raltedor;
                raltedorUpload = new UpLoadRaltedorData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031748073)))
            {
                platform = UploadPlatform.Jypt;
                jyptUpload = new UpLoadJyptData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031748070)))
            {
                platform = UploadPlatform.Ys;
                ysUpload = new UpLoadYsData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031748051)))
            {
                platform = UploadPlatform.Ixreria;
                ixreriaUpload = new UpLoadIxreriaData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031748038)))
            {
                platform = UploadPlatform.GdZalbeRo;
                zalbeRoUpload = new UpLoadGdZalbeRoData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031784004)))
            {
                platform = UploadPlatform.Disabled;
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031713657)))
            {
                platform = UploadPlatform.ValraTra;
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031748001)))
            {
                platform = UploadPlatform.Dgct;
                dgctUpload = new UpLoadDGCTData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031747990)))
            {
                platform = UploadPlatform.CityIoT;
                cityIoTUpload = new UpLoadCityIoTData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031747975)))
            {
                platform = UploadPlatform.Zz;
                zzUpload = new UpLoadZZData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031747700)))
            {
                platform = UploadPlatform.HdWzc;
                hdWzcUpload = new UpLoadHDWzcData();
            }
            else if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031777162)))
            {
                platform = UploadPlatform.HikVision;
            }
            else
            {
                // A setting that matches none of the texts uses the Governance path.
                platform = UploadPlatform.Governance;
            }

            // Only the Governance path checks the web service before reading the record.
            if (platform == UploadPlatform.Governance && !IsWebServiceOnline(weighParams.WebServiceURL))
            {
                return false;
            }

            var sql = StringResources.Get(1031747675) + recordKey + StringResources.Get(1031701449);
            var table = weight_informationBLL.Instance.GetDataTable(sql);
            if (table.Rows.Count < 1)
            {
                LogHelper.Error(StringResources.Get(1031747622) + recordKey);
                return false;
            }

            var row = table.Rows[0];
            // A missing or unparsable detection time throws here and ends in the outer catch,
            // which returns false.
            var detectTime = Convert.ToDateTime(row[StringResources.Get(1031714221)].ToString());

            switch (platform)
            {
                // Most platform branches upload only when detection was more than five seconds
                // ago. For example, a record detected four seconds before this check, including
                // the two-second wait, is skipped without an error.
                case UploadPlatform.YaZhuYun:
                    if (detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        UpLoadGdData_YaZhuYun.Instance.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.RalvolinJy:
                    if (detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        UpLoadRalvolinData_JY.Instance.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.CityIoT:
                    if (detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        cityIoTUpload.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.Zz:
                    if (detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        zzUpload.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.HdWzc:
                    if (detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        hdWzcUpload.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.HikVision:
                    if (detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        UpLoadHikVisionzcData.Instance.UpLoadThread(recordKey);
                    }
                    break;
                // Dgzc, Norlelix, Raltedor, Ixreria, Ys and Jypt upload with no time check. Ys
                // starts its uploader without the row. Every case except the Governance default
                // falls through to the final return false, even after an upload.
                case UploadPlatform.Dgzc:
                    dgzcUpload?.UpLoadData(row);
                    break;
                case UploadPlatform.Gdcz:
                    if (gdczUpload != null && detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        gdczUpload.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.Norlelix:
                    norlelixUpload?.NorlelixUpLoadData(row);
                    break;
                case UploadPlatform.Raltedor:
                    raltedorUpload?.RaltedorUpLoadData(row);
                    break;
                case UploadPlatform.Ixreria:
                    ixreriaUpload?.FsUpLoadData(row);
                    break;
                case UploadPlatform.Ys:
                    ysUpload?.Start();
                    break;
                case UploadPlatform.Dgct:
                    if (dgctUpload != null && detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        dgctUpload.AxlesThread(row);
                    }
                    break;
                case UploadPlatform.ValraTra:
                    if (detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        UploadValraTra.Instance.UpLoadDataThread(recordKey);
                    }
                    break;
                case UploadPlatform.GdZalbeRo:
                    if (zalbeRoUpload != null && detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        zalbeRoUpload.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.Ralvolin:
                    if (ralvolinUpload != null && detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        ralvolinUpload.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.RalvolinSz:
                    if (ralvolinSzUpload != null && detectTime.AddSeconds(5) < DateTime.Now)
                    {
                        ralvolinSzUpload.UpLoadDataThread(row);
                    }
                    break;
                case UploadPlatform.Jypt:
                    jyptUpload?.JyptUpLoadData(row);
                    break;
                case UploadPlatform.Disabled:
                    break;
                // UploadPlatform.Governance has no case of its own and is handled here.
                default:
                    string response;
                    try
                    {
                        // dd_Detectionid joins the station id, the lane number, the formatted
                        // detection time and the last four characters of recordKey. A key shorter
                        // than four characters throws into the catch below. Weights are truncated
                        // to whole numbers, so 12.7 becomes 12. The ratio is scaled by 1000, so
                        // 0.125 becomes 125.
                        var vehicle = new Weighing.GovernanceOverload.VehicleInfo
                        {
                            dd_Detectionid = sysOptions.stationid + sysOptions.LaneNum + detectTime.ToString(StringResources.Get(1031747827)) + recordKey.Substring(recordKey.Length - 4, 4),
                            dd_stationId = sysOptions.stationid,
                            dd_siteId = sysOptions.StationSite,
                            dd_DetextionTime = detectTime.ToString(StringResources.Get(1031703269)),
                            dd_PlateNum = row[StringResources.Get(1031706807)].ToString(),
                            dd_Axle = Convert.ToInt32(row[StringResources.Get(1031705073)].ToString().Replace(StringResources.Get(1031793358), string.Empty)),
                            dd_Lane = Convert.ToInt32(sysOptions.LaneNum),
                            dd_TotalWeight = (int)Convert.ToDouble(row[StringResources.Get(1031708800)].ToString()),
                            dd_LimitWeight = (int)Convert.ToDouble(row[StringResources.Get(1031790708)].ToString()),
                            dd_OverWeight = (int)Convert.ToDouble(row[StringResources.Get(1031790688)].ToString()),
                            dd_RatioWeight = (int)(Convert.ToDouble(row[StringResources.Get(1031713654)].ToString()) * 1000d),
                            dd_LaneImage = recordKey + StringResources.Get(1031747812),
                            dd_PlateNameImg = recordKey + StringResources.Get(1031747796),
                            dd_DetectVideo = recordKey + StringResources.Get(1031694623)
                        };

                        // Four plate colour texts map to the codes 0 to 3. Any other value,
                        // including an empty one, becomes 255.
                        var plateColor = row[StringResources.Get(1031747783)].ToString();
                        if (plateColor == StringResources.Get(1031747763))
                        {
                            vehicle.dd_PlateColor = 0;
                        }
                        else if (plateColor == StringResources.Get(1031747754))
                        {
                            vehicle.dd_PlateColor = 1;
                        }
                        else if (plateColor == StringResources.Get(1031747749))
                        {
                            vehicle.dd_PlateColor = 2;
                        }
                        else if (plateColor == StringResources.Get(1031747740))
                        {
                            vehicle.dd_PlateColor = 3;
                        }
                        else
                        {
                            vehicle.dd_PlateColor = 255;
                        }

                        // The recheck fields are filled only when the recheck key column is not
                        // empty. The recheck id takes the four characters that end one before the
                        // key's last character; for example, key 'ABCDEFGHIJ' gives 'FGHI'.
                        var recheckKey = row[StringResources.Get(1031747735)].ToString();
                        if (recheckKey != string.Empty)
                        {
                            var recheckTime = Convert.ToDateTime(row[StringResources.Get(1031747715)].ToString());
                            vehicle.dd_RecheckId = sysOptions.stationid + sysOptions.LaneNum + recheckTime.ToString(StringResources.Get(1031747827)) + recheckKey.Substring(recheckKey.Length - 5, 4);
                            vehicle.dd_Outturn = (int)Convert.ToDouble(row[StringResources.Get(1031790684)].ToString());
                            vehicle.dd_ExhortImage = recheckKey + StringResources.Get(1031751550);
                            vehicle.dd_ExhorPlateImage = recheckKey + StringResources.Get(1031747796);
                            vehicle.dd_ExhorPlateName = row[StringResources.Get(1031706807)].ToString();
                            vehicle.dd_ExhorPlatecolour = Convert.ToByte(vehicle.dd_PlateColor);
                            vehicle.dd_ExhorTime = recheckTime.ToString(StringResources.Get(1031703269));
                        }

                        // A client exception is logged, and the record is not marked.
                        response = GovernanceClient.ReceiveVehicleData(vehicle);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(StringResources.Get(1031751521) + ex.Message);
                        return false;
                    }

                    var resultCode = StringResources.Get(1031705540);
                    // When the reply contains the marker text, the result code is the single
                    // character at index 7, the eighth character. Otherwise the code keeps its
                    // default resource value. A reply shorter than eight characters throws into
                    // the outer catch.
                    if (response.IndexOf(StringResources.Get(1031751492)) > -1)
                    {
                        resultCode = response.Substring(7, 1);
                    }

                    // On a matching code, the record is updated in the database. The method
                    // returns true only when that update changes at least one row, and this is the
                    // only path in the method that returns true.
                    if (resultCode == StringResources.Get(1031705532))
                    {
                        sql = StringResources.Get(1031751474) + recordKey + StringResources.Get(1031701449);
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            LogHelper.Track(StringResources.Get(1031751661) + recordKey + StringResources.Get(1031751618) + sysOptions.stationid + sysOptions.LaneNum + detectTime.ToString(StringResources.Get(1031747827)) + recordKey.Substring(recordKey.Length - 4, 4));
                            return true;
                        }

                        LogHelper.Error(StringResources.Get(1031751607) + recordKey);
                        return false;
                    }

                    // A reply with any other code is logged together with the full response text,
                    // and the method then returns false.
                    LogHelper.Error(StringResources.Get(1031751294) + recordKey + StringResources.Get(1031751255) + response);
                    break;
            }
        }
        catch (Exception ex)
        {
            // Any exception from the query, the conversions or the reply handling is logged with
            // recordKey, and the method returns false.
            LogHelper.Error(StringResources.Get(1031751224), recordKey, ex);
        }

        return false;
    }

    /// <summary>
    /// 上传车辆图片到平台
    /// </summary>
    /// <param name="recordKey"></param>
    /// <returns></returns>
    public bool UploadVehicleImages(string recordKey)
    {
        // Sends the record's picture files to the Governance service and marks the record on
        // success. Unlike UploadVehicleData, it checks the web service for every call, whatever
        // platform is configured.
        if (!IsWebServiceOnline(weighParams.WebServiceURL))
        {
            return false;
        }

        var sql = StringResources.Get(1031747675) + recordKey + StringResources.Get(1031701449);
        var table = weight_informationBLL.Instance.GetDataTable(sql);
        if (table.Rows.Count < 1)
        {
            LogHelper.Error(StringResources.Get(1031751169) + recordKey);
            return false;
        }

        // The detection time is read outside the try block, so a bad value here throws to the
        // caller instead of returning false.
        var detectTime = Convert.ToDateTime(table.Rows[0][StringResources.Get(1031714221)].ToString());
        try
        {
            var image = new VehicleImage
            {
                dd_siteId = sysOptions.StationSite,
                dd_DetextionTime = detectTime.ToString(StringResources.Get(1031703269))
            };

            // Pictures are stored in three nested folders named from the first 4, 6 and 8
            // characters of the key. For example, key 'ABCDEFGH1234' gives PicturePath + 'ABCD' +
            // sep + 'ABCDEF' + sep + 'ABCDEFGH' + sep.
            var folder = sysOptions.PicturePath + recordKey.Substring(0, 4) + StringResources.Get(1031712368) + recordKey.Substring(0, 6) + StringResources.Get(1031712368) + recordKey.Substring(0, 8) + StringResources.Get(1031712368);
            if (!Directory.Exists(folder))
            {
                // A missing folder is created. It is then empty, so the file check below logs an
                // error and returns false.
                Directory.CreateDirectory(folder);
            }

            var files = FileHelper.GetFiles(folder, recordKey + StringResources.Get(1031749371), SearchOption.TopDirectoryOnly);
            if (files.Length == 0)
            {
                LogHelper.Error(StringResources.Get(1031751123) + recordKey);
                return false;
            }

            foreach (var file in files)
            {
                // A file whose path contains the marker text becomes the plate image; every other
                // match becomes the lane image. When several files fall into the same group, the
                // last one in the list overwrites the earlier ones.
                if (file.IndexOf(StringResources.Get(1031766789)) > -1)
                {
                    image.PlateNameImg = StaticClass.KDToString(file);
                    image.dd_PlateNameImg = recordKey + StringResources.Get(1031747796);
                }
                else
                {
                    image.LaneImage = StaticClass.KDToString(file);
                    image.dd_LaneImage = recordKey + StringResources.Get(1031747812);
                }
            }

            var response = GovernanceClient.ReceiveImage(image);
            var resultCode = StringResources.Get(1031705540);
            // The result code is read the same way as in UploadVehicleData: the eighth character
            // of the reply, but only when the marker is present.
            if (response.IndexOf(StringResources.Get(1031751492)) > -1)
            {
                resultCode = response.Substring(7, 1);
            }

            // A matching code runs the update on the record, and success is reported only when at
            // least one row changes.
            if (resultCode == StringResources.Get(1031705532))
            {
                sql = StringResources.Get(1031751386) + recordKey + StringResources.Get(1031701449);
                if (weight_informationBLL.Instance.Execute(sql) > 0)
                {
                    LogHelper.Track(StringResources.Get(1031751316) + recordKey + StringResources.Get(1031751021) + image.dd_PlateNameImg + StringResources.Get(1031750998) + image.dd_LaneImage);
                    return true;
                }

                LogHelper.Error(StringResources.Get(1031750963) + recordKey);
                return false;
            }

            LogHelper.Error(StringResources.Get(1031751162) + recordKey + StringResources.Get(1031751255) + response);
            return false;
        }
        catch (Exception ex)
        {
            // Any exception from reading files or calling the client is logged and reported as a
            // failed upload.
            LogHelper.Error(StringResources.Get(1031751064) + ex.Message);
            return false;
        }
    }
}
