/*
 * Runs the weighing form's side work around a weighing: camera snapshots on worker threads through
 * BackgroundContext, the live weight display, formula fields, new combo box values written to the
 * database, task fields, and archiving of video and photo files. Form fields are found by name in
 * contentPanel2, with data fields named "edit_" plus their field name. The archive methods build a
 * three-level target folder from the first 4, 6 and 8 characters of the carId. Before touching
 * files they poll a per-channel busy flag every 500 ms. MoveCapturedFiles and
 * ProcessCapturedImages set isBusy3 and delayCanceled under syncLock on every way out.
 */
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Takes the camera snapshots of the vehicle on the bridge on a worker thread, as
    /// StartBackgroundWork does for the current plate.
    /// </summary>
    private void ExecuteSnapshotAsync(ActivityTracker tracker, bool toAltDirectory)
    {
        // DefaultPlate is passed as the source, so whether the tracker gets marked active depends
        // on how it compares with the excluded source string in StartBackgroundWork.
        StartBackgroundWork(tracker, DefaultPlate, toAltDirectory);
    }

    /// <summary>
    /// Starts the background snapshot capture only when the tracker is not already busy. With no
    /// tracker the work always starts.
    /// </summary>
    private void StartBackgroundWork(ActivityTracker tracker, string source, bool toAltDirectory)
    {
        // The context carries everything the worker thread needs. All of its fields are set before
        // Thread.Start, so the new thread sees their values.
        BackgroundContext xcontext = new BackgroundContext();
        xcontext.Owner = this;
        // Flag is used twice: it is handed to the capture as the folder choice, and it stops the
        // tracker from being marked active below.
        xcontext.Flag = toAltDirectory;
        // A null tracker counts as not busy, so the capture still runs.
        bool xbusy = false;
        if (tracker != null)
        {
            xbusy = tracker.IsActive();
        }
        // The camera table is read on the caller's thread before the busy check, so this query
        // runs even when no capture starts.
        string xsql = StringResources.gwx(1031793016);
        xcontext.Table = NetPortBLL.Instance.GetDataTable(xsql);
        // The worker names its snapshots after FieldName, a text made from the current local time
        // plus a fixed suffix. Calls that land in the same time unit therefore get the same name.
        xcontext.FieldName = DateTime.Now.ToString(StringResources.gwx(1031698004)) + StringResources.gwx(1031578727);
        if (!xbusy)
        {
            // The capture runs on its own thread so the form's UI thread is not blocked by the
            // camera work.
            Thread xworker = new Thread(new ThreadStart(xcontext.CaptureSnapshots));
            xworker.Start();
            // The tracker is only flagged when a capture was actually started, the source is not
            // the excluded one, and the context flag is off.
            if (tracker != null && source != StringResources.gwx(1031786894) && !xcontext.Flag)
            {
                // Marking the tracker active makes later calls read it as busy and skip starting
                // another capture until something resets it.
                tracker.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same as StartBackgroundWork, but the caller supplies the field name and nothing checks
    /// whether a capture is already running.
    /// </summary>
    private void LaunchNetPortTask(string fieldName)
    {
        BackgroundContext xcontext = new BackgroundContext() { Owner = this };
        string xsql = StringResources.gwx(1031793016);
        xcontext.Table = NetPortBLL.Instance.GetDataTable(xsql);
        // The suffix is the same one StartBackgroundWork appends, so both kinds of call build the
        // name the same way.
        xcontext.FieldName = fieldName + StringResources.gwx(1031578727);
        // A new thread is started on every call, so repeated calls can run captures at the same
        // time.
        Thread xworker = new Thread(new ThreadStart(xcontext.CaptureSnapshots));
        xworker.Start();
    }

    #region 计算
    /// <summary>
    /// _weight is the raw scale reading as text, and _maxWeight is the largest weight shown so far.
    /// The method updates the ShowWeight and MaxWeight labels, and when AutoSelectPoundType is on
    /// it also sets one of the two mode radio buttons.
    /// </summary>
    public void ShowWeightValues(string _weight, float _maxWeight)
    {
        // With kg as the unit, the decimals are cut off rather than rounded: "12.80" becomes "12".
        // If the part before the dot is not an integer, the text stays as it was.
        if (weighParams.WeightUnit1.ToLower() == "kg")
        {
            int xindex = _weight.IndexOf("."); int xvalue;
            if (xindex > -1 && int.TryParse(_weight.Substring(0, xindex), out xvalue)) _weight = xvalue.ToString();
        }

        float cur_weight = 0f;
        // A reading that fails to parse leaves cur_weight at 0, so it never counts as a new
        // maximum.
        float.TryParse(_weight, out cur_weight);
        // A new maximum is only taken when the MaxWeight label exists. Without that label, even a
        // larger weight goes through the else branch. Example: max 30000 and reading "30500.5" in
        // kg gives "30500", so 30500 is shown as the new maximum.
        if (cur_weight > _maxWeight && contentPanel2.Controls.Find("MaxWeight", false).Length > 0)
        {

            //更新一次界面显示
            SetControlProperty(contentPanel2.Controls.Find("MaxWeight", false)[0], "Text", cur_weight.ToString());
            //更新一次界面显示 Tare ShowWeight
            if (contentPanel2.Controls.Find("ShowWeight", false).Length > 0)
            { SetControlProperty(contentPanel2.Controls.Find("ShowWeight", false)[0], "Text", _weight); }
            else
            { LogHelper.Error("控件绑定失败，or控件没找到：" + MultiLanguage.Translate("ui_WeighValue", string.Empty) + "。请检查界面或配置文件或编码是否正确"); }

            if (sysOptions.AutoSelectPoundType)
            {
                // The early return leaves the radio buttons unchanged when pound type 1 is already
                // selected. Otherwise firstModeRadio is unchecked and the method returns before
                // the else branch.
                if (IsPoundType1Selected())
                    return;
                SetControlProperty(firstModeRadio, "Checked", "False");
                LogHelper.Trace("自动过磅中...");
                return;
            }


        }
        else
        {
            //界面重量显示
            if (contentPanel2.Controls.Find("ShowWeight", false).Length > 0)
            { SetControlProperty(contentPanel2.Controls.Find("ShowWeight", false)[0], "Text", _weight); }
            else
            { LogHelper.Error("控件绑定失败，or控件没找到：" + MultiLanguage.Translate("ui_WeighValue", string.Empty) + "。请检查界面或配置文件或编码是否正确"); }

            //更新一次界面显示
            if (contentPanel2.Controls.Find("MaxWeight", false).Length > 0)
            {
                // Here the maximum passed in is shown again unchanged, because the current reading
                // did not exceed it or could not be shown as one.
                SetControlProperty(contentPanel2.Controls.Find("MaxWeight", false)[0], "Text", _maxWeight.ToString());
            }
            else
            { LogHelper.Error("控件绑定失败，or控件没找到：" + MultiLanguage.Translate("ui_maxweight", string.Empty) + "。请检查界面或配置文件或编码是否正确"); }
            if (sysOptions.AutoSelectPoundType)
            {
                // This works like the first branch but for pound type 2 and modeTwoRadio, with no
                // early return needed because this is the end of the method.
                if (IsPoundType2Selected())
                    return;
                SetControlProperty(modeTwoRadio, "Checked", "False");
                LogHelper.Trace("自动过磅中...");

            }

        }
    }
    #endregion

    /// <summary>
    /// _categoryname's incoming value is never read. The parameter is only scratch space for each
    /// computed result. _bcalculate selects which formulas apply: true for the full-load ones,
    /// false for the empty-load ones.
    /// </summary>
    public void ApplyFormulaFields(string _categoryname, bool _bcalculate)
    {

        // The field definitions come from the pound type named in poundTypeName, so the formulas
        // depend on which weighing mode is active.
        PoundTypes xenumtype = EnumHelper.GetEnumModel<PoundTypes>(poundTypeName);
        List<FieldDefinitionEntity> xfield_list = FieldDefinitionBLL.Instance.GetList(xenumtype);
        if (xfield_list.Count == 0)
        {
            LogHelper.Error("分类扩展字段，没有录入任何内容！");
            return;
        }

        bool xflag = false;
        string xformula = string.Empty;
        string xdigits, xmintmp, xmaxtmp;
        bool xt;
        double xtmp;
        long xindex = 0, xnum = 0;
        string xneedstr;
        foreach (var xitem in xfield_list)
        {
            if (!xitem.is_UsingFormula)
            {
                continue;
            }
            string xtmpformulaLimit = xitem.FormulaLimit;
            bool xa = true;
            // An empty FormulaLimit always applies. "满载" applies only when _bcalculate is true,
            // "空载" only when it is false, and "所有" always. Any other value skips the field.
            if (!xtmpformulaLimit.IsEmpty())
            {
                if ((xtmpformulaLimit == "满载") && _bcalculate)
                {
                    xa = true;
                }
                else if ((xtmpformulaLimit == "空载") && !_bcalculate)
                {
                    xa = true;
                }
                else if (xtmpformulaLimit == "所有")
                {
                    xa = true;
                }
                else
                {
                    xa = false;
                }
            }
            if (xa)
            {
                xformula = xitem.Formula;
                xnum = 0;
                // Each '[' marks a placeholder, and the count decides how many replacement passes
                // run below.
                for (int i = 0; i < xformula.Length; i++)
                {
                    if (xformula[i] == '[')
                    {
                        xnum++;
                    }
                }
                for (int i = 0; i < xnum; i++)
                {
                    // Each pass handles the first placeholder still left in the text, because the
                    // ones before it have already been replaced by numbers.
                    xindex = xformula.IndexOf("[");
                    //這裏要注意：因為已經從第一個開始算，所以下面要+1
                    xneedstr = xformula.Substring((int)(xindex + 1), (int)(xformula.IndexOf("]") - xindex - 1));
                    foreach (Control xctlItem in contentPanel2.Controls)
                    {
                        if (GetControlProperty(xctlItem, "Name") == "edit_" + xneedstr)//edit_Capacity                            
                        {
                            if (GetControlProperty(xctlItem, "Text") != string.Empty)
                            {
                                // Removing 2 + the name length drops the name together with its
                                // brackets. Example: "[Gross]-[Tare]" with edit_Gross showing
                                // "500" and an empty edit_Tare becomes "500-[Tare]" and then
                                // "500-0".
                                xformula = xformula.Remove((int)xindex, 2 + xneedstr.Length).Insert((int)xindex, GetControlProperty(xctlItem, "Text"));
                            }
                            else
                            {
                                xformula = xformula.Remove((int)xindex, 2 + xneedstr.Length).Insert((int)xindex, "0");
                            }
                        }
                    }
                }
                xmintmp = xitem.MinValue;
                xmaxtmp = xitem.MaxValue;

                if (contentPanel2.Controls.Find("edit_" + xitem.FieldName, false).Length > 0)
                {
                    // The substituted expression is evaluated together with the field's MinValue
                    // and MaxValue strings. The result overwrites the scratch text.
                    _categoryname = EvaluateNumericExpression(xformula, xmintmp, xmaxtmp).ToString();

                    if (xitem.FieldName == "Schedule")
                    {
                        // For Schedule the decimals are cut off, not rounded: "12.7" becomes "12".
                        int xdotIndex = _categoryname.IndexOf('.');
                        if (xdotIndex > -1 && _categoryname.Contains("."))
                        {
                            _categoryname = _categoryname.Remove(xdotIndex);
                        }
                    }

                    // A result that prints as infinity, or as the not-a-number text shown here, is
                    // written as 0 instead.
                    if (_categoryname.IndexOf("∞") > -1 || _categoryname == "不是一个数字") { _categoryname = "0"; } //散料不能称皮的问题

                    xdigits = xitem.Digits;
                    if (!string.IsNullOrEmpty(xdigits))
                    {
                        xflag = int.TryParse(xdigits, out int xdigitCount);
                        xt = double.TryParse(_categoryname, out xtmp);
                        if (xflag && xt)
                        {
                            try
                            {
                                // A non-negative Digits value rounds to that many decimals.
                                // Math.Round rounds halves to the even neighbour, so 2.5 becomes
                                // 2.
                                if (xdigitCount >= 0)
                                {
                                    xtmp = Math.Round(xtmp, xdigitCount);
                                }
                                else
                                {
                                    // A negative Digits value rounds to tens, hundreds and so on.
                                    // With -2, 1234.5 divided by 100 is 12.345, which rounds to
                                    // 12, giving 1200.
                                    double xfactor = Math.Pow(10, Math.Abs(xdigitCount));
                                    xtmp = Math.Round(xtmp / xfactor, 0) * xfactor;
                                }
                                if (xitem.DivisionValue > 0)
                                {
                                    // A positive DivisionValue then rounds up to the next
                                    // multiple. 1234 with a division of 5 gives ceiling(246.8) =
                                    // 247, so the result is 1235.
                                    xtmp = Math.Ceiling(xtmp / xitem.DivisionValue) * xitem.DivisionValue;
                                }
                                // If any rounding step throws, the empty catch leaves the
                                // unrounded text in place.
                                _categoryname = xtmp.ToString();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // The result goes into the same "edit_" control whose existence was checked
                    // before evaluating.
                    SetControlProperty(contentPanel2.Controls.Find("edit_" + xitem.FieldName, false)[0], "Text", _categoryname);
                }
                else
                {
                    // The formula is still evaluated for substitution, but with no target control
                    // the result is dropped and only logged.
                    LogHelper.Error("控件绑定失败，or控件没找到：" + xitem.FieldName + "," + MultiLanguage.Translate(xitem.FieldName, string.Empty) + "。请检查界面或配置文件或编码是否正确");

                }
            }
        }

    }


    /// <summary>
    /// For each supplier or receiver dictionary category, this records the value typed in its combo
    /// box into weight_information when no row has it yet. After a successful insert, the value is
    /// also added to the combo box items so it can be picked next time.
    /// </summary>
    public void LoadComboItems()
    {
        string xsql = "select * from Sys_DictionaryCategory where DicType='FaHuoDanWei' or DicType='ShouHuoDanWei' ";
        DataTable xDataTable = FieldDefinitionBLL.Instance.GetDataTable(xsql);
        if (xDataTable.Rows.Count > 0)
        {
            for (int i = 0; i < xDataTable.Rows.Count; i++)
            {
                string xFieldName = xDataTable.Rows[i]["FieldName"].ToString();
                string xtmpFormula = xDataTable.Rows[i]["Formula"].ToString();
                if (xtmpFormula == string.Empty)
                    continue;

                // Formula holds two column names joined by a '-', split at the first '-'. "A-B"
                // gives A as the first column and B as the value column.
                int xtmpIndex = xtmpFormula.IndexOf("-");

                string xsupplier = xtmpFormula.Substring(0, xtmpIndex);
                string xmaterial = xtmpFormula.Substring(xtmpIndex + 1, xtmpFormula.Length - xtmpIndex - 1);

                string xth = xDataTable.Rows[i]["FH_TH"].ToString();
                if (contentPanel2.Controls.Find("edit_" + xFieldName, false).Length > 0)
                {
                    // An empty FH_TH means the category stands alone: only its own value is
                    // checked and inserted.
                    if (string.IsNullOrEmpty(xth))
                    {
                        Control mycontrol = contentPanel2.Controls.Find("edit_" + xFieldName, false)[0];
                        string xParent = GetControlProperty(mycontrol, "Text");
                        if (!string.IsNullOrEmpty(xParent))
                        {
                            string xcmdStr = "select * from weight_information where " + xsupplier + StringResources.gwx(1031676406) + xmaterial + "='" + xParent.Replace("'", "''") + "'";
                            DataTable xdataTableFaHuo = weight_informationBLL.Instance.GetDataTable(xcmdStr);
                            // The insert only happens when no row matches yet, so a value that is
                            // already stored adds no row or item.
                            if (xdataTableFaHuo.Rows.Count == 0)
                            {
                                string xcmdStr2 = "insert into weight_information (" + xsupplier + ", " + xmaterial + StringResources.gwx(1031578547) + xParent.Replace("'", "''") + "')";
                                // The combo box item is added only when the insert reports at
                                // least one affected row.
                                if (weight_informationBLL.Instance.Execute(xcmdStr2) > 0)
                                {
                                    (contentPanel2.Controls.Find("edit_" + xFieldName, false)[0] as ComboBox).Items.Add(xParent);
                                    LogHelper.Trace("Sys_DictionaryCategory数据表找到，" + xsupplier + "关联" + xmaterial + "700001添加成功：" + xParent);
                                }
                            }
                        }

                    }
                    else
                    {
                        Control mycontrol2 = contentPanel2.Controls.Find("edit_" + xFieldName, false)[0];
                        string xParent = GetControlProperty(mycontrol2, "Text");
                        // FH_TH names a linked category. Its own formula gives the second pair of
                        // columns, so the two controls' values are stored together in one row.
                        string mySqlStr = "select * from Sys_DictionaryCategory where FieldName='" + xth + "'";
                        DataTable mydataTable = FieldDefinitionBLL.Instance.GetDataTable(mySqlStr);
                        string xtmpFormula2 = string.Empty;
                        string xsupplier2 = string.Empty;
                        string xmaterial2 = string.Empty;
                        if (mydataTable.Rows.Count > 0)
                        {
                            xtmpFormula2 = mydataTable.Rows[0]["Formula"].ToString();
                            // A linked category with an empty formula throws. Nothing in this
                            // method catches it, so the exception reaches the caller.
                            if (xtmpFormula2.IsEmpty())
                                throw new Exception("发现回去相关控件，但是没有填写上层控件的公式。FieldDefinitionBLL.Instance.GetDataTable();");
                            int xtmpIndex2 = xtmpFormula2.IndexOf("-");
                            xsupplier2 = xtmpFormula2.Substring(0, xtmpIndex2);
                            xmaterial2 = xtmpFormula2.Substring(xtmpIndex2 + 1, xtmpFormula2.Length - xtmpIndex2 - 1);
                        }
                        // The paired handling only runs when both formulas start with the same
                        // first column. If the linked category was not found, that column stays
                        // empty and nothing is written.
                        if (xsupplier == xsupplier2)
                        {
                            // The linked control edit_ plus FH_TH is taken without a length check,
                            // so it has to exist on the form when this branch runs.
                            Control mycontrol3 = contentPanel2.Controls.Find("edit_" + xth, false)[0];
                            string xParent2 = GetControlProperty(mycontrol3, "Text");
                            if (!string.IsNullOrEmpty(xParent) && !string.IsNullOrEmpty(xParent2))
                            {
                                string xcmdStr = "select * from weight_information where " + xsupplier + StringResources.gwx(1031676406) + xmaterial2 + "='" + xParent2.Replace("'", "''") + "'";
                                DataTable xdataTableFaHuo = weight_informationBLL.Instance.GetDataTable(xcmdStr);
                                // When no row holds the linked value, a row with both values is
                                // inserted, and each value is added to its own combo box.
                                if (xdataTableFaHuo.Rows.Count == 0)
                                {
                                    string xcmdStr2 = "insert into weight_information (" + xsupplier + ", " + xmaterial + StringResources.gwx(1031703283) + xmaterial2 + StringResources.gwx(1031578547) + xParent.Replace("'", "''") + StringResources.gwx(1031696799) + xParent2.Replace("'", "''") + "')";
                                    if (weight_informationBLL.Instance.Execute(xcmdStr2) > 0)
                                    {
                                        (contentPanel2.Controls.Find("edit_" + xFieldName, false)[0] as ComboBox).Items.Add(xParent);
                                        (contentPanel2.Controls.Find("edit_" + xth, false)[0] as ComboBox).Items.Add(xParent2);
                                        LogHelper.Trace("Sys_DictionaryCategory数据表找到，" + xsupplier + "关联" + xmaterial + "700001添加成功：" + xParent + StringResources.gwx(1031578149) + xmaterial2 + "700001添加成功：" + xParent2);
                                    }
                                }
                                else
                                {
                                    // When a row with the linked value already exists, a different
                                    // statement built from both column pairs and both values is
                                    // executed instead. Only the first control gets the new item.
                                    string xcmdStr2 = StringResources.gwx(1031578132) + xsupplier + StringResources.gwx(1031578114) + xmaterial + "='" + xParent.Replace("'", "''") + StringResources.gwx(1031578366) + xmaterial2 + "='" + xParent2.Replace("'", "''") + "'";
                                    if (weight_informationBLL.Instance.Execute(xcmdStr2) > 0)
                                    {
                                        (contentPanel2.Controls.Find("edit_" + xFieldName, false)[0] as ComboBox).Items.Add(xParent);
                                        LogHelper.Trace(StringResources.gwx(1031578351) + xsupplier + "关联" + xmaterial + "700001添加成功：" + xParent + StringResources.gwx(1031578149) + xmaterial2 + "700001添加成功：" + xParent2);
                                    }
                                }

                            }

                        }

                    }

                }
            }
        }
    }



    /// <summary>
    /// 将指定磅单号的录像转存到录像归档目录中
    /// </summary>
    /// <param name="carId">carID</param>
    public void ExportVideoFiles(string carId)
    {
        // Any failure, including a carId shorter than 8 characters, ends in the outer catch and is
        // only logged.
        try
        {

            for (int i = 0; i < weighParams.CaptureCamera.Select("Weighbridge_No = " + weighParams.Weighbridge_Clicked.ToString() + " AND Enable = true").Length; i++)
            {

                // The channel index comes from the camera row's Brand text with "通道" removed,
                // minus one: "通道2" gives index 1.
                int xindex = Convert.ToInt32(weighParams.CaptureCamera.Select("Weighbridge_No = " + weighParams.Weighbridge_Clicked.ToString() + " AND Enable = true")[i]["Brand"].ToString().Replace("通道", string.Empty)) - 1;

                // This blocks the calling thread in 500 ms steps until that channel's camera is no
                // longer saving, so files are not taken mid-write.
                while (CameraController.GetInstance().IsSaving[xindex])
                {
                    System.Threading.Thread.Sleep(500);
                }
            }

            // Example: carId "ABCDEFGH123" gives VideoPath + "ABCD\ABCDEF\ABCDEFGH\".
            var xcte = sysOptions.VideoPath + carId.Substring(0, 4) + "\\" + carId.Substring(0, 6) + "\\" + carId.Substring(0, 8) + "\\";
            FileHelper.CreateDirectory(xcte);

            // A folder that still does not exist after the create call ends the export. Only a
            // trace is logged.
            if (!System.IO.Directory.Exists(xcte))
            {
                LogHelper.Trace("新建的video照片文件夹：" + xcte + "]");
                return;
            }
            var xid = FileHelper.GetFiles(@"D:\Weigh\Backup\Images", carId + @"_*.avi", System.IO.SearchOption.AllDirectories);

            // Even when no recording is found, the method goes on and still writes the "录像已生成"
            // warning row at the end.
            if (xid.Length < 1)
            {
                LogHelper.Trace("没有找到磅单号为：" + carId + "的录像");
            }

            for (int i = 0; i < xid.Length; i++)
            {
                if (File.Exists(xid[i]))
                {
                    try
                    {
                        // Targets are numbered from 1 in the order the search returned them:
                        // carId_1.avi, carId_2.avi and so on.
                        string xmangsPath = string.Format(@"{0}{1}_{2}.avi", xcte, carId, i + 1);
                        TranscodeVideoFile(xid[i], xmangsPath, carId);

                    }
                    catch (System.Exception ex)
                    {
                        // A failure on one file is logged, and the remaining files are still
                        // processed.
                        LogHelper.Error("形成录像格目录时报错：", ex);
                    }
                }
            }
            //成功后记录警报数据中
            WaringBll.Instance.Execute("insert into weight_information_waring (CarID,WaringTime,WaringTypes,WaringValue,WaringInfo,ConvertData) select CarID,WeightTime,'60000','','录像已生成','' from weight_information where CarID=?", carId);
        }
        catch (System.Exception ex)
        {
            LogHelper.Error("录像文件生成异常：", ex);
        }
    }



    public void ArchiveVideos(string searchKey, string _carID, bool backBool, bool isPoundStatement, int _type)
    {
        try
        {
            // The working directory is set first, and the fixed 2-second pause comes before the
            // channel flags are checked.
            IoSignalHandler.SetWorkingDirectory();
            System.Threading.Thread.Sleep(2000);
            for (int i = 0; i < weighParams.CaptureCamera.Select("Weighbridge_No = " + weighParams.Weighbridge_Clicked.ToString() + " AND Enable = true").Length; i++)
            {
                int xindex = Convert.ToInt32(weighParams.CaptureCamera.Select("Weighbridge_No = " + weighParams.Weighbridge_Clicked.ToString() + " AND Enable = true")[i]["Brand"].ToString().Replace("通道", string.Empty)) - 1;
                // Unlike ExportVideoFiles, this waits on the form's own channelEnabled flags,
                // again polling every 500 ms.
                while (channelEnabled[xindex])
                {
                    System.Threading.Thread.Sleep(500);

                }
            }

            var xcrw = sysOptions.VideoPath + _carID.Substring(0, 4) + "\\" + _carID.Substring(0, 6) + "\\" + _carID.Substring(0, 8) + "\\";
            FileHelper.CreateDirectory(xcrw);

            if (!System.IO.Directory.Exists(xcrw))
            {
                LogHelper.Trace("新建的video照片文件夹：" + xcrw + "]");
                return;
            }
            // Source files come from two searches of the same folder, both kept in the list
            // without removing duplicates.
            var xgtf = FileHelper.GetFiles(@"D:\weigh\mngvideo", @"*" + searchKey + @"*", System.IO.SearchOption.AllDirectories);
            var xhyi = FileHelper.GetFiles(@"D:\weigh\mngvideo", @"_2.avi", System.IO.SearchOption.AllDirectories);
            var xuyt = new List<string>();

            foreach (var item in xgtf)
            {
                xuyt.Add(item);

            }
            foreach (var item in xhyi)
            {
                xuyt.Add(item);
            }

            var xprwe = xuyt.ToArray();
            // The count of files already archived for this carId offsets the numbering. With 2
            // already present, the first new file gets number 3.
            var xauy = FileHelper.GetFiles(xcrw, "*" + _carID + "*", System.IO.SearchOption.AllDirectories);

            if (xprwe.Length < 1)
            {
                LogHelper.Trace("没有找到磅单号为：" + _carID + "的录像");
            }
            for (int i = 0; i < xprwe.Length; i++)
            {
                if (File.Exists(xprwe[i]))
                {
                    try
                    {
                        string capturepath = string.Empty;
                        // With backBool set, the files already archived for this carId are moved
                        // on every loop pass, to the same path with one fixed folder prefix
                        // swapped for the other.
                        if (backBool)//创建了一份录像，用作留底
                        {
                            capturepath = @"D:\weigh\mngvideo\";
                            var xasd = FileHelper.GetFiles(xcrw, "*" + _carID + "*", System.IO.SearchOption.TopDirectoryOnly);
                            foreach (var item in xasd)
                            {
                                System.IO.FileInfo xfileInfo = new System.IO.FileInfo(item);
                                xfileInfo.MoveTo(item.Replace(@"D:\weigh\mngvideo\", @"D:\weigh\Backup\Images"));
                            }
                        }
                        else
                        {
                            capturepath = @"D:\weigh\Backup\Images";
                        }

                        if (isPoundStatement)
                        {
                            // The last folder name chosen here becomes part of the target name:
                            // PoundStatement, WeighingForm_ plus _type, or ForecastForm.
                            capturepath += @"\PoundStatement";
                        }
                        else if (_type > 0)
                        {
                            capturepath += string.Format(@"\WeighingForm_{0}", _type);
                        }
                        else
                        {
                            capturepath += @"\ForecastForm";
                        }

                        // Example: carId X, a pound statement, 1 existing file and i = 0 give xcrw
                        // + "XPoundStatement_2.avi".
                        string xpath = string.Format("{0}{1}{2}_{3}.avi", xcrw, _carID, Path.GetFileName(capturepath), xauy.Length + i + 1);
                        TranscodeVideoFile(xprwe[i], xpath, _carID);

                    }
                    catch (System.Exception ex)
                    {
                        // Per-file failures go to the named "WriteFileLog" logger rather than
                        // LogHelper, and the loop continues.
                        NLog.LogManager.GetLogger("WriteFileLog").Error("写入视频文件到文件夹（归档用）时报错！" + ex.Message.ToString());
                    }
                }
            }
            // The upload takes the whole target folder. It runs after every file has been handled,
            // including those that failed.
            if (sysOptions.DordadorUpLoadVideo)
            {
                // 如果配置文件启用录像上传，则上传至KdYun
                Weighing.BLL.DorsaNexUpload.Instance.DordadorUpLoadVideo(_carID, xcrw);
            }
        }
        catch (System.Exception ex)
        {
            LogHelper.Error("录像处理失败" + ex.ToString());
        }

    }


    /// <summary>
    /// 将指定磅分成车照抓拍下来的照片转移到归档目录中
    /// </summary>
    /// <param name="carId">磅单号</param>
    public void MoveCapturedFiles(string carId)
    {
        try
        {
            //获取当前磅启用的抓拍相机
            DataRow[] dataRowList = weighParams.CaptureCamera.Select("Weighbridge_No = " + weighParams.Weighbridge_Clicked.ToString() + " AND Enable = true");

            //生成目标目录
            string destFileDirectory = sysOptions.PicturePath + carId.Substring(0, 4) + "\\" + carId.Substring(0, 6) + "\\" + carId.Substring(0, 8) + "\\";
            FileHelper.CreateDirectory(destFileDirectory);
            // Returning here still passes through finally, so isBusy3 is set on this way out too.
            if (!Directory.Exists(destFileDirectory))
            {
                return;
            }

            for (int i = 0; i < dataRowList.Length; i++)
            {
                int xindex = Convert.ToInt32(dataRowList[i]["Brand"].ToString().Replace("通道", string.Empty)) - 1;
                // Moving waits until every enabled channel of this bridge has stopped capturing,
                // polling every 500 ms.
                while (CameraController.GetInstance().IsCapturing[xindex])
                {
                    System.Threading.Thread.Sleep(500);
                }
            }

            //将该磅单号的抓拍照片移动到目标目录
            string[] arrayFile = FileHelper.GetFiles(Path.GetFullPath(@".\Save\Image"), carId + @"_*.jpg", System.IO.SearchOption.AllDirectories);
            foreach (var file in arrayFile)
            {
                try
                {
                    if (!File.Exists(file))
                        continue;

                    // The file keeps its own name in the target folder. If the target already
                    // exists, File.Move throws, and the catch logs it and leaves the source where
                    // it was.
                    FileInfo xfile = new FileInfo(file);
                    string destFile = destFileDirectory + xfile.Name;
                    System.IO.File.Move(file, destFile);
                }
                catch (Exception ex)
                { LogHelper.Error("原地址：{0}移动文件动作报错：{1}", file, ex); }
            }
            var m_lock = syncLock;
            lock (m_lock)
            {
                // isBusy3 is set under syncLock. The finally block repeats this when an exception
                // or the early return skipped this line, so every exit leaves it true.
                isBusy3 = true;
            }
        }
        catch (System.Exception ex)
        {
            LogHelper.Error("图片文件归档异常：", ex);
        }
        finally
        {
            if (!isBusy3)
            {
                var m_lock = syncLock;
                lock (m_lock)
                {
                    isBusy3 = true;
                }
            }
        }
    }


    /// <summary>
    /// 将抓拍照片加上磅单号后保存到归档目录中
    /// </summary>
    /// <param name="carId">磅单号carId</param>
    public void ProcessCapturedImages(string zidh, string carId, bool backBool, bool isPoundStatement, string zidh1, bool no_Calibration, int _type)
    {
        try
        {
            //获取当前磅启用的抓拍相机
            DataRow[] dataRowList = weighParams.CaptureCamera.Select("Weighbridge_No = " + weighParams.Weighbridge_Clicked.ToString() + " AND Enable = true");


            //生成目标目录
            string destFileDirectory = sysOptions.PicturePath + carId.Substring(0, 4) + "\\" + carId.Substring(0, 6) + "\\" + carId.Substring(0, 8) + "\\";
            FileHelper.CreateDirectory(destFileDirectory);
            if (!Directory.Exists(destFileDirectory))
            {
                return;
            }

            for (int i = 0; i < dataRowList.Length; i++)
            {
                int xindex = Convert.ToInt32(dataRowList[i]["Brand"].ToString().Replace("通道", string.Empty)) - 1;
                // Processing waits on the form's CaptureBusy flags for each enabled channel of
                // this bridge.
                while (CaptureBusy[xindex])
                {
                    System.Threading.Thread.Sleep(500);
                }
            }

            //有标定操作和无标定操作的遍历的开始和结束
            int xnumber = 1;
            // Normally only the RecCarPhoto pass runs. With IsTaoyiEnabled a second pass over
            // RecNoCarPhoto follows.
            if (sysOptions.IsTaoyiEnabled)
            { xnumber = 2; }
            bool useNoCalibration = false;
            for (int i = 0; i < xnumber; i++)
            {
                // The first pass always saves. The second saves only when no_Calibration is true;
                // otherwise its files are just deleted.
                useNoCalibration = true;
                string type = @"RecCarPhoto";

                if (i == 1)
                {
                    type = @"RecNoCarPhoto";
                    useNoCalibration = no_Calibration;
                }
                string currentpath = Path.GetFullPath(@".\Save\" + type);

                string[] arrayFile = FileHelper.GetFiles(currentpath, "*" + zidh + "*", System.IO.SearchOption.AllDirectories);
                var zidharray = FileHelper.GetFiles(currentpath, "*" + zidh1 + "*", System.IO.SearchOption.AllDirectories);
                // Files matching either key are merged. Union drops paths found by both searches,
                // and the list is sorted by name, descending.
                arrayFile = arrayFile.Union(zidharray).ToArray();

                Array.Sort(arrayFile, new SortFile(SortOption.Name, OrderOption.Descending));


                for (int j = 0; j < arrayFile.Length; j++)
                {
                    try
                    {
                        string xcte = arrayFile[j];

                        if (Path.GetExtension(xcte) == @".jpg")
                        {
                            // The image is loaded from the file path. A null result skips the file
                            // without deleting it, and the inner finally still runs.
                            System.Drawing.Image xzhp = StaticClass.Base64ToImage(xcte);
                            try
                            {
                                if (xzhp == null)
                                { continue; }

                                if (useNoCalibration)
                                {
                                    // Paths containing "tmp" are saved without the carId text
                                    // drawn on them.
                                    if (xcte.Contains("tmp") == false)
                                        KDImage.DrawOverlayText(xzhp, carId);

                                    // The target name comes from FileNaming.BuildTargetName using
                                    // the source path, carId, both keys, the statement flag and
                                    // _type, placed in the dated picture folder.
                                    StaticClass.ImageToBase64(destFileDirectory + FileNaming.BuildTargetName(xcte, carId, isPoundStatement, zidh, zidh1, _type), xzhp);
                                }
                                // The source is deleted whether or not it was saved, and before
                                // disposal. If the save throws, the delete is skipped and the file
                                // is kept.
                                File.Delete(xcte);
                            }
                            finally
                            { if (xzhp != null) xzhp.Dispose(); }

                        }
                    }
                    catch (System.Exception ex)
                    {
                        LogHelper.Error("原地址：{0}移动文件动作报错：{1}", arrayFile[j], ex);

                    }
                }
            }


            var m_lock = syncLock;
            lock (m_lock)
            {
                // delayCanceled is set under syncLock after both passes. The finally block makes
                // sure it is also set after an exception or the early return.
                delayCanceled = true;
            }


            // With no_Calibration, the top-level "_*.jpg" files in the calibration folder are
            // deleted after processing.
            if (no_Calibration)
            {
                string filepath = @".\Clean\SavedDirectory\CalibrationDate";
                var deletefiles = FileHelper.GetFiles(filepath, "_*.jpg", System.IO.SearchOption.TopDirectoryOnly);
                foreach (var item in deletefiles)
                {
                    System.IO.File.Delete(item);
                }


            }
            // The upload needs both options on and sends the whole dated picture folder for this
            // carId.
            if (sysOptions.DordadorEnable && sysOptions.DordadorUpLoadPicture)
            {
                // 如果配置文件启用抓拍图片上传，则上传至KdYun
                Weighing.BLL.DorsaNexUpload.Instance.DordadorUploadImage(carId, destFileDirectory);
            }
        }
        catch (System.Exception ex)
        {
            LogHelper.Error("ui_sw_WhOnCarPhoto", ex);
        }
        finally
        {
            if (!delayCanceled)
            {
                var m_lock = syncLock;
                lock (m_lock)
                {
                    delayCanceled = true;
                }
            }
        }
    }

    //添加供应商、材料名称、材料规格选项卡功能
    private void OnComboSelectionChanged(String xcontrolname, object xcomboBoxTmp)
    {
        // The sender is cast straight to ComboBox, and an empty selection does nothing.
        string xtmptext = ((ComboBox)xcomboBoxTmp).Text;
        if (xtmptext.IsEmpty())
        {
            return;
        }
        if (xcontrolname == "ui_ord")
        {
            FillFromInTask(xtmptext);//选择任务单号后更新内容
        }
        else if (xcontrolname == "ui_out")
        {
            FillFromOutTask(xtmptext);//选择出库任务单号后更新内容
        }
    }
    /// <summary>
    /// 根据任务单里选择的内容更新任务单信息
    /// </summary>
    /// <param name="xtmptext"></param>
    private void FillFromInTask(string xtmptext)
    {
        string xvalue;
        // The inbound task is looked up by ordercode. No match leaves the form unchanged.
        InTaskEntity xInTaskEntity = InTaskBLL.Instance.Get(m => m.ordercode == xtmptext);
        if (xInTaskEntity != null)
        {
            foreach (Control xctlItem in contentPanel2.Controls)
            {
                if (xctlItem is ComboBox)
                {
                    xvalue = string.Empty;
                    // Names are matched with Contains. The "ui_matspeciDropDown" test comes before
                    // "ui_mat" because that name also contains "ui_mat" and would otherwise get
                    // the material name.
                    if (xctlItem.Name.Contains("ui_sup"))//供应商
                    {
                        xvalue = xInTaskEntity.suppliername;
                    }
                    else if (xctlItem.Name.Contains("ui_os"))//发货单位
                    {
                        // "ui_os" combo boxes are skipped, so this lookup never changes the
                        // shipping unit.
                        continue;
                    }
                    else if (xctlItem.Name.Contains("ui_matspeciDropDown")) //材料规格
                    {
                        xvalue = xInTaskEntity.materialspec;
                    }
                    else if (xctlItem.Name.Contains("ui_mat"))//材料明细
                    {
                        xvalue = xInTaskEntity.matername;
                    }
                    // Empty task values never overwrite what a combo box already shows.
                    if (!string.IsNullOrEmpty(xvalue))
                    {
                        SetControlProperty(xctlItem, "Text", xvalue);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 根据选择的出库任务单，更新相关信息
    /// </summary>
    /// <param name="xtmptext"></param>
    private void FillFromOutTask(string xtmptext)
    {
        string xvalue;
        // Outbound tasks are looked up by taskcode and fill only the material spec and material
        // name boxes, with the same order of name tests.
        OutTaskEntity xInTaskEntity = OutTaskBLL.Instance.Get(m => m.taskcode == xtmptext);
        if (xInTaskEntity != null)
        {
            foreach (Control xctlItem in contentPanel2.Controls)
            {
                if (xctlItem is ComboBox)
                {
                    xvalue = string.Empty;
                    if (xctlItem.Name.Contains("ui_matspeciDropDown")) //材料规格
                    {
                        xvalue = xInTaskEntity.materialspec;
                    }
                    else if (xctlItem.Name.Contains("ui_mat"))//材料明细
                    {
                        xvalue = xInTaskEntity.matername;
                    }
                    if (!string.IsNullOrEmpty(xvalue))
                    {
                        SetControlProperty(xctlItem, "Text", xvalue);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 根据点击的按钮触发当前磅对应通道的抓拍
    /// </summary>
    private void OnWeighbridgeButtonClick(object sender, EventArgs e)
    {
        System.Windows.Forms.Button xbutton = (System.Windows.Forms.Button)sender;
        bool xshowImage = true;
        // A button whose name contains "Image", or whose text contains "条码", picks the second
        // channel of its bridge's pair.
        if (xbutton.Name.Contains("Image") || xbutton.Text.Contains("条码"))
        {
            xshowImage = false;
        }

        int xchannel = 1;
        // Bridge n maps to channel 2(n−1) for the first kind of button and 2(n−1)+1 for the
        // second: bridge 3 with an "Image" button gives 5. A bridge number outside 1–4 keeps
        // channel 1.
        switch (weighParams.Weighbridge_Clicked)
        {

            case 1:
                xchannel = xshowImage ? 0 : 1;
                break;
            case 2:
                xchannel = xshowImage ? 2 : 3;
                break;
            case 3:
                xchannel = xshowImage ? 4 : 5;
                break;
            case 4:
                xchannel = xshowImage ? 6 : 7;
                break;
        }
        TriggerNetPortCapture(xchannel);
    }

    /// <summary>
    /// Takes the snapshots of the cameras in Table on a worker thread, named after FieldName; Flag
    /// picks the alternate snapshot folder.
    /// </summary>
    private sealed class BackgroundContext
    {
        /// <summary>
        /// The form that does the actual capture. Its method runs on the worker thread, not the UI
        /// thread.
        /// </summary>
        public WeighingMainForm Owner;

        public bool Flag;

        /// <summary>
        /// The camera rows read by the starting method before the thread starts.
        /// </summary>
        public DataTable Table;

        public string FieldName;

        /// <summary>
        /// This is the thread's entry point. It passes the context's data to the form's capture
        /// method, with Flag as the folder choice.
        /// </summary>
        internal void CaptureSnapshots()
        {
            // Quality 0 is the camera SDK's best JPEG quality.
            Owner.ProcessCaptureRecords(Table, FieldName, 0, Flag);
        }
    }
}
