/*
 * Drives the weighing form's data display: it pushes recognised vehicle details into named field
 * controls on contentPanel2, loads a page of weighing records from the database view into
 * RecordGrid, and fills the statistics panels. Code that may run off the UI thread reaches
 * controls through Invoke, either inline or via GetControlProperty, SetControlProperty and
 * GetComboIndex, which call themselves back on the control's thread through the three private
 * delegates. LoadMainGridAsync starts LoadMainGrid on a background thread. LoadMainGrid builds the
 * query from the filter and date combo boxes and the paging index. Its result reaches
 * BindGridData, which appends or replaces according to the shared pageIndex field under dataLock.
 * Two evaluators run formula strings: a JScript engine for true/false conditions and
 * DataTable.Compute for arithmetic clamped between a lower and an upper limit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    #region 数据显示
    /// <summary>
    /// 计算当前grid可显示的行数
    /// </summary>
    /// <returns></returns>
    private int GetVisibleRowCount()
    {
        // Divides the grid height by the height of the first displayed scrolling row, using
        // integer division, so a 300-pixel grid with 22-pixel rows gives 13; an empty grid gives
        // 0.
        if (RecordGrid.Rows.Count > 0)
        {
            var rowHeight = RecordGrid.Rows[RecordGrid.FirstDisplayedScrollingRowIndex].Height;
            rowHeight = RecordGrid.Height / rowHeight;
            return rowHeight;
        }

        return 0;
    }

    public void SetControlsEnabled(bool bEnabled)
    {
        // Disabling these three containers also blocks input to every control inside them.
        this.contentPanel.Enabled = bEnabled;
        this.navigationBar.Enabled = bEnabled;
        this.menuStrip.Enabled = bEnabled;
    }

    /// <summary>
    /// Order matters here: the plate is written first, then the weight, car-file and order lookups
    /// run for that number, and only afterwards is IsNewPlate cleared. Plate colour, dimensions,
    /// body colour and type are filled only when IsWeighingModeTwoSelected is true, while the face
    /// VIN field depends only on FaceRecognizer being set. Each control is found by name on
    /// contentPanel2 and written through Invoke when called off its thread, so a missing control
    /// just skips its step.
    /// </summary>
    private void ShowCarInfo(CarInfo CarInfo)
    {
        LogHelper.Trace("获取车牌：" + CarInfo?.CarNumber);

        //1.车牌
        if (contentPanel2.Controls.Find("txtPlateNumber", false).Length != 0 && CarInfo != null)
        {
            var plateNumber = contentPanel2.Controls.Find("txtPlateNumber", false)[0];
            if (plateNumber.InvokeRequired)
            {
                Action<string> actionDelegate = delegate (string txt)
                {
                    plateNumber.Text = txt;
                };
                plateNumber.Invoke(actionDelegate, CarInfo.CarNumber);
            }
            else
            {
                plateNumber.Text = CarInfo.CarNumber;
            }


            // These three calls run only when the plate control exists and CarInfo is non-null, on
            // the calling thread.
            LoadWeightByCarNumber(CarInfo.CarNumber);
            ApplyCarFileData(CarInfo.CarNumber);
            RunOrderOverloadAsync(CarInfo.CarNumber);
        }

        if (CarInfo != null)
        {
            // Cleared even when no plate control exists, so a CarInfo created by SetCarNumber or
            // CreateNewCar with IsNewPlate true comes back from this method as false.
            CarInfo.IsNewPlate = false;
        }


        //2.车牌颜色
        if (IsWeighingModeTwoSelected() && contentPanel2.Controls.Find("cbxPlateColor", false).Length != 0)
        {
            var cbPlateColor = contentPanel2.Controls.Find("cbxPlateColor", false)[0];
            if (CarInfo != null && CarInfo != null)
            {
                var plateColor = CarInfo.PlateColor;

                if (cbPlateColor.InvokeRequired)
                {
                    Action<string> actionBusqeqDelegate = delegate (string txt)
                    {
                        cbPlateColor.Text = txt;
                    };
                    cbPlateColor.Invoke(actionBusqeqDelegate, plateColor);
                }
                else
                {
                    cbPlateColor.Text = plateColor;
                }
            }
        }

        //3.人脸信息-VIN码
        if (FaceRecognizer != null && contentPanel2.Controls.Find("txtFaceVinCode", false).Length != 0)
        {
            var txtCarLength = contentPanel2.Controls.Find("txtFaceVinCode", false)[0];
            if (CarInfo != null)
            {
                var faceRecognitionPin = CarInfo.FaceFaceRecognitionPin;
                if (txtCarLength.InvokeRequired)
                {
                    Action<string> actionDelegate = delegate (string txt)
                    {
                        txtCarLength.Text = txt;
                    };
                    txtCarLength.Invoke(actionDelegate, faceRecognitionPin);
                }
                else
                {
                    txtCarLength.Text = faceRecognitionPin;
                }
            }
        }

        //4.车长
        if (IsWeighingModeTwoSelected() && CarInfo != null && CarInfo.CarLength != 0 && contentPanel2.Controls.Find("txtCarLength", false).Length != 0)
        {
            var txtCarLength = contentPanel2.Controls.Find("txtCarLength", false)[0];
            if (CarInfo != null)
            {
                var carLength = CarInfo.CarLength;

                var strCarLength = carLength.ToString();

                if (txtCarLength.InvokeRequired)
                {
                    Action<string> actionBusDelegate = delegate (string txt)
                    {
                        txtCarLength.Text = txt;
                    };
                    txtCarLength.Invoke(actionBusDelegate, strCarLength);
                }
                else
                {
                    txtCarLength.Text = strCarLength;
                }
            }
        }

        //5.车宽
        if (IsWeighingModeTwoSelected() && CarInfo != null && CarInfo.CarWidth != 0 && contentPanel2.Controls.Find("txtCarWidth", false).Length != 0)
        {
            var txtCarWidth = contentPanel2.Controls.Find("txtCarWidth", false)[0];
            if (CarInfo != null)
            {
                var carWidth = CarInfo.CarWidth;

                var strCarWidth = carWidth.ToString();

                if (txtCarWidth.InvokeRequired)
                {
                    Action<string> actionBusqDelegate = delegate (string txt)
                    {
                        txtCarWidth.Text = txt;
                    };
                    txtCarWidth.Invoke(actionBusqDelegate, strCarWidth);
                }
                else
                {
                    txtCarWidth.Text = strCarWidth;
                }
            }
        }

        //6.车高
        if (IsWeighingModeTwoSelected() && CarInfo != null && CarInfo.CarHeight != 0 && contentPanel2.Controls.Find("txtCarHeight", false).Length != 0)
        {
            var txtCarHeight = contentPanel2.Controls.Find("txtCarHeight", false)[0];
            if (CarInfo != null)
            {
                var carHeight = CarInfo.CarHeight;

                var strCarHeight = carHeight.ToString();

                if (txtCarHeight.InvokeRequired)
                {
                    Action<string> actionBlockDelegate = delegate (string txt)
                    {
                        txtCarHeight.Text = txt;
                    };
                    txtCarHeight.Invoke(actionBlockDelegate, strCarHeight);
                }
                else
                {
                    txtCarHeight.Text = strCarHeight;
                }
            }
        }

        //7.车身颜色
        if (IsWeighingModeTwoSelected() && CarInfo != null && !string.IsNullOrEmpty(CarInfo.VehicleColor) && contentPanel2.Controls.Find("cbxVehicleColor", false).Length != 0)
        {
            var cbVehicleColor = contentPanel2.Controls.Find("cbxVehicleColor", false)[0];
            if (CarInfo != null)
            {
                var vehicleColor = CarInfo.VehicleColor;
                if (cbVehicleColor.InvokeRequired && CarInfo != null)
                {
                    Action<string> actionTagDelegate = delegate (string txt)
                    {
                        cbVehicleColor.Text = txt;
                    };
                    cbVehicleColor.Invoke(actionTagDelegate, vehicleColor);
                }
                else
                {
                    cbVehicleColor.Text = vehicleColor;
                }
            }
        }

        //8.车辆类型
        if (IsWeighingModeTwoSelected() && CarInfo != null && !string.IsNullOrEmpty(CarInfo.CarType) && contentPanel2.Controls.Find("cbxVehicleType", false).Length != 0)
        {
            var cbVehicleType = contentPanel2.Controls.Find("cbxVehicleType", false)[0];
            if (CarInfo != null)
            {
                var carType = CarInfo.CarType;

                // The recognised type is looked up among the preset vehicle types; when the preset
                // has a non-empty Field3, its Field2 is shown instead, otherwise the raw CarType
                // text is written.
                var presetInfo6Entity = new PresetInfoBLL().GetVehicleType(CarInfo.CarType);
                if (null != presetInfo6Entity && !string.IsNullOrEmpty(presetInfo6Entity.Field3))
                {
                    carType = presetInfo6Entity.Field2;
                }

                if (cbVehicleType.InvokeRequired && CarInfo != null)
                {
                    Action<string> actionIlqDelegate = delegate (string txt)
                    {
                        cbVehicleType.Text = txt;
                    };
                    cbVehicleType.Invoke(actionIlqDelegate, carType);
                }
                else
                {
                    cbVehicleType.Text = carType;
                }
            }
        }
    }
    /// <summary>
    /// Creates a placeholder car only when the plate text box is empty, so a plate already typed or
    /// recognised is kept. The emptiness check runs inside the Invoke delegate, so the Text read
    /// happens on the control's thread.
    /// </summary>
    private void FillEmptyCarNumber(WeighingSession weighingSession)
    {

        if (contentPanel2.Controls.Find("txtPlateNumber", false).Length != 0)
        {
            var plateNumber = contentPanel2.Controls.Find("txtPlateNumber", false)[0];
            if (plateNumber.InvokeRequired)
            {
                Action<WeighingSession> actionDelegate = delegate (WeighingSession model)
                {
                    if (string.IsNullOrEmpty(plateNumber.Text))
                    {
                        CreateNewCar(model);
                    }
                };
                plateNumber.Invoke(actionDelegate, weighingSession);
            }
            else
            {
                if (string.IsNullOrEmpty(plateNumber.Text))
                {
                    CreateNewCar(weighingSession);
                }
            }
        }
    }

    /// <summary>
    /// Reuses the session's CarInfo when present and changes only its number, so colour, dimensions
    /// and other recognised values survive; otherwise a fresh CarInfo with IsNewPlate true is
    /// created before ShowCarInfo displays it.
    /// </summary>
    private void SetCarNumber(WeighingSession session, string carNumber)
    {
        if (session.CarInfo == null)
        {
            session.CarInfo = new CarInfo
            {
                CarNumber = carNumber,
                Ip = string.Empty,
                PlateColor = string.Empty,
                CreateDate = DateTime.Now,
                IsNewPlate = true
            };
        }
        else
        {
            session.CarInfo.CarNumber = carNumber;
        }

        ShowCarInfo(session.CarInfo);
    }

    private void CreateNewCar(WeighingSession session)
    {
        // A null session is replaced by a new local one, so the caller's variable is not updated;
        // only the display receives the placeholder car.
        if (session == null)
        {
            session = new WeighingSession();
        }

        LogHelper.Trace(StringResources.GetString(1031747286));
        // Any existing CarInfo on the session is replaced outright; the placeholder plate number
        // comes from the string resources.
        session.CarInfo = new CarInfo
        {
            CarNumber = StringResources.GetString(1031786894),
            Ip = string.Empty,
            PlateColor = string.Empty,
            CreateDate = DateTime.Now,
            IsNewPlate = true
        };
        ShowCarInfo(session.CarInfo);
    }
    #endregion

    #region 窗口参数相关

    /// <summary>
    /// Walks every descendant of c recursively, but not c itself, so a mouse press or move anywhere
    /// inside reaches the idle handlers. Each call adds another subscription, so hooking the same
    /// tree twice makes each event fire its handlers twice.
    /// </summary>
    private void HookMouseEvents(Control c)
    {
        foreach (Control control in c.Controls)
        {
            control.MouseDown += ResetIdleTimer;
            control.MouseMove += OnMouseMoveActivity;
            HookMouseEvents(control);
        }
    }

    /// <summary>
    /// 读取INI文件获取颜色
    /// </summary>
    /// <param name="strKey"></param>
    /// <param name="strDefault"></param>
    /// <returns></returns>
    public Color ReadColorFromIni(string strKey, string strDefault)
    {
        // The colour is read from the SetUpAlarmValue section of the INI file as four
        // comma-separated integers.
        var ini = RWini.ReadIniData("SetUpAlarmValue", strKey, "0,0,0,0", strDefault);
        var iniList = ini.Split(',');

        // A part that fails to parse becomes 0.
        int.TryParse(iniList[0], out var r);
        int.TryParse(iniList[1], out var g);
        int.TryParse(iniList[2], out var b);
        int.TryParse(iniList[3], out var a);

        // Color.FromArgb takes alpha, red, green and blue in that order, so the first INI number
        // is the alpha: "255,0,128,0" yields alpha 255, red 0, green 128, blue 0.
        return Color.FromArgb(r, g, b, a);
    }
    #endregion

    #region 表格方法
    /// <summary>
    /// 获取最新数据
    /// </summary>
    public void LoadMainGridAsync(string pageIndex)
    {
        // Returns before starting a thread when the grid does not exist yet.
        if (RecordGrid == null)
        {
            return;
        }

        // The query runs on a background thread so the database call does not block the UI;
        // IsBackground lets the process exit without waiting for it.
        new Thread(() => LoadMainGrid(pageIndex))
        { IsBackground = true }.Start();
    }

    private void LoadMainGrid(string pageIndex)
    {
        // When the main grid is switched off in the options, no query runs and the grid keeps its
        // last contents.
        if (sysOptions.ShowMainGrid == false)
        {
            return;
        }

        lastRefreshTime2 = DateTime.Now;
        string sqlSelect;
        string column = null;
        int sel = GetComboIndex(filterCombo);
        var pageSize = sysOptions.MainGridPageSize;
        // Columns come from the configured view for this pound type. Without the price privilege,
        // three names from the string resources are removed. wei_id is forced to the front so
        // every row keeps its identifier.
        var fields = ShowFieldsViewBLL.Instance.GetShowFields(poundTypeName).ToList();
        if (!UserPrivilegesHelper.CurrentUserPrivileges.IsPrice)
        {
            fields = fields.Except(new[] { StringResources.GetString(1031677561), StringResources.GetString(1031747213), StringResources.GetString(1031727537) }).ToList();
        }
        if (!fields.Contains("wei_id"))
        {
            fields.Insert(0, "wei_id");
        }
        var fieldStr = string.Join(",", fields.ToArray());


        sqlSelect = string.Empty;
        // The filter combo selects the WHERE condition. Index 4, and any index outside 1 to 5,
        // give the always-true 1 = 1; this includes -1 for no selection and 0 from a missing
        // combo.
        switch (sel)
        {
            case 1:
                sqlSelect += StringResources.GetString(1031746936);
                break;

            case 2:
                sqlSelect += StringResources.GetString(1031746910);
                break;

            case 3:
                sqlSelect += StringResources.GetString(1031746867);
                break;

            case 4:
                sqlSelect += " 1 = 1 ";
                break;

            case 5:
                sqlSelect += StringResources.GetString(1031747050);
                break;
            default:
                sqlSelect += " 1 = 1 ";
                break;
        }

        // The second combo narrows by time. On MySQL, index 0 starts one day back and index 1 at
        // the current time formatted by a resource pattern. Index 2 matches the first seven
        // characters of create_time_view against the current yyyy-MM, and index 3 matches the
        // first four against the year. Other indexes add no date limit.
        var sel2 = GetComboIndex(customerComboBox);
        if (DatabaseHelper.DbType == DatabaseType.MySql)
        {
            switch (sel2)
            {
                case 0:
                    sqlSelect += " and  create_time_view >='" +
                                 DateTime.Now.AddDays(-1).ToString(StringResources.GetString(1031703218)) +
                                 "' ";
                    break;
                case 1:
                    sqlSelect += " and  create_time_view >= '" +
                                 DateTime.Now.ToString(StringResources.GetString(1031703218)) +
                                 "' ";
                    break;
                case 2:
                    sqlSelect += " and  LEFT(create_time_view,7)='" +
                                 DateTime.Now.ToString("yyyy-MM") +
                                 "' ";
                    break;
                case 3:
                    sqlSelect += " and  left(create_time_view,4)='" +
                                 DateTime.Now.ToString("yyyy") +
                                 "' ";
                    break;
            }

            // int.TryParse writes 0 into the pageIndex field when the text is not a number, so bad
            // input loads the first page and BindGridData then replaces the grid rather than
            // appending to it.
            int.TryParse(pageIndex, out this.pageIndex);
            // MySQL takes LIMIT offset,count. Page 2 with page size 50 gives "limit 100,50": the
            // offset is pageIndex*pageSize and the count is pageSize.
            column = string.Format(@"{0} FROM v_weight_information WHERE split_flag=0 AND  {1} IS NOT NULL   AND (del_flag is null or del_flag=0) " +
                                   "  AND  {2} GROUP BY {1} ORDER BY create_time DESC limit {3},{4}",
                fieldStr, sysOptions.MainGridSortField, sqlSelect, this.pageIndex * pageSize,

                pageSize);
        }
        else if (DatabaseHelper.DbType == DatabaseType.Oracle)
        {
            // Oracle and SQL Server go back two days for index 0 and have no year option; index 2
            // uses a month-prefix condition taken from the string resources.
            switch (sel2)
            {
                case 0:
                    sqlSelect += " and  create_time_view >='" +
                                 DateTime.Now.AddDays(-2).ToString(StringResources.GetString(1031703218)) +
                                 "' ";
                    break;
                case 1:
                    sqlSelect += " and  create_time_view >= '" +
                                 DateTime.Now.ToString(StringResources.GetString(1031703218)) +
                                 "' ";
                    break;
                case 2:
                    sqlSelect += StringResources.GetString(1031714893) +
                                 DateTime.Now.ToString("yyyy-MM") +
                                 "' ";
                    break;
            }

            int.TryParse(pageIndex, out this.pageIndex);
            // The shared query template from the resources receives fields, condition, sort field,
            // page size and offset as arguments 0 to 4, with the page size before the offset,
            // unlike the MySQL order.
            column = string.Format(StringResources.GetString(1031746479),
                fieldStr, sqlSelect, sysOptions.MainGridSortField, pageSize, this.pageIndex * pageSize);
        }
        else if (DatabaseHelper.DbType == DatabaseType.SqlServer)
        {
            switch (sel2)
            {
                case 0:
                    sqlSelect += " and  create_time_view >='" +
                                 DateTime.Now.AddDays(-2).ToString(StringResources.GetString(1031703218)) +
                                 "' ";
                    break;
                case 1:
                    sqlSelect += " and  create_time_view >= '" +
                                 DateTime.Now.ToString(StringResources.GetString(1031703218)) +
                                 "' ";
                    break;
                case 2:
                    sqlSelect += StringResources.GetString(1031714893) +
                                 DateTime.Now.ToString("yyyy-MM") +
                                 "' ";
                    break;
            }

            int.TryParse(pageIndex, out this.pageIndex);
            column = string.Format(StringResources.GetString(1031746479),
                fieldStr, sqlSelect, sysOptions.MainGridSortField, pageSize, this.pageIndex * pageSize);
        }

        DataTable dataTable = weight_informationBLL.Instance.GetDataTable(column);
        // A null result is logged and leaves the grid and ReportCmdstr as they were.
        if (dataTable == null)
        {
            LogHelper.Error("获取最新数据 数据为空");
            return;
        }

        // Set only after a successful query, so it always holds the condition of the last loaded
        // page, without the paging clause.
        weighParams.ReportCmdstr = sqlSelect;
        //数据转成多语言
        var tempColumn = String.Empty;
        //加载网格数据
        for (int columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
        {
            tempColumn = dataTable.Columns[columnIndex].ColumnName;
            if (tempColumn == "data_source")
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    dataTable.Rows[i]["data_source"] =
                        MultiLanguage.Translate(dataTable.Rows[i]["data_source"].ToString());
                }
            }

            if (tempColumn == "enterprise_id")
            {
                for (int itemCount = 0; itemCount < dataTable.Rows.Count; itemCount++)
                {
                    dataTable.Rows[itemCount]["enterprise_id"] =
                        MultiLanguage.Translate(dataTable.Rows[itemCount]["enterprise_id"].ToString());
                }
            }

            dataTable.Columns[columnIndex].ReadOnly = true;
        }

        // Called from the background thread, this branch is taken and the table goes to
        // ShowDataTable on the grid's thread; only a call already on the UI thread binds directly
        // through BindGridData.
        if (RecordGrid.InvokeRequired)
        {
            Action<DataTable> chlbDelegate = delegate (DataTable q)
            {
                ShowDataTable(q);
            };

            RecordGrid.Invoke(chlbDelegate, dataTable);
        }
        else
        {
            BindGridData(dataTable);
        }
    }

    /// <summary>
    /// Runs under dataLock. A pageIndex above 0 means a later page, so its rows are merged through
    /// AddDataTable with the table already bound; page 0 clears the data source and binds the new
    /// table alone.
    /// </summary>
    private void BindGridData(DataTable data)
    {
        lock (dataLock)
        {
            DataTable dtSource;
            if (pageIndex > 0)
            {
                dtSource = (DataTable)RecordGrid.DataSource;
                dtSource = dtSource.AddDataTable(data);
            }
            else
            {
                RecordGrid.DataSource = null;
                dtSource = data;
            }

            RecordGrid.DataSource = dtSource;

            //Grid 转成多语言
            for (int i = 0; i < RecordGrid.Columns.Count; i++)
            {
                // Column headers are translated from the column names, which are the field names
                // from the query.
                RecordGrid.Columns[i].HeaderText = MultiLanguage.Translate(RecordGrid.Columns[i].Name);
            }

            //统计行数据
            if (data.Rows.Count > 0)
            {
                this.currentRow = ShowFieldsViewBLL.Instance.CreateStatisticsRow(dtSource);
            }

            // titleLabel is invalidated so it repaints after the data change.
            this.titleLabel.Invalidate();

            #region 修改不同地磅小数点位数

            MultiLanguage.Translate("wei_id");
            //当前称重地磅
            var currentBridge = weighParams.Weighbridge_Clicked switch
            {
                1 => weighbridgeOne,
                2 => weighbridgeTwo,
                3 => weighbridgeThree,
                4 => weighbridgeFour,
                _ => weighbridgeOne,
            };
            // The default format is N1: one decimal place with group separators. A bridge whose
            // second InstrumentSignal entry is modbus, in any letter case, starts with "0" for
            // whole numbers. If a serial device with model 63 and comm model 30 gives a positive
            // digit count in DataParam[3], it gets a resource prefix followed by that many zeros;
            // for example, 3 digits appends 000.
            string decimalFormat = "N" + 1;
            if (currentBridge.InstrumentSignal[1].ToLower().Equals("modbus"))
            {
                decimalFormat = "0";
                var serialDeviceInfo =
                    weighParams.SerialDeviceInfoList.FirstOrDefault(p => p.WeighbridgeModel == "63"
                        && p.CommModel == "30");
                if (serialDeviceInfo != null && serialDeviceInfo.DataParam != null &&
                    int.TryParse(serialDeviceInfo.DataParam[3], out var digits) &&
                    digits > 0)
                {
                    decimalFormat = StringResources.GetString(1031746065) + string.Empty.PadLeft(digits, '0');
                }
            }

            // Only these four weight columns get the format, and only when the current field list
            // includes them.
            var weightColumns = new[]
            {
                  "net_weight", "shrink_weight", "waste_weight", "combined_weight"
            };
            foreach (var columnName in weightColumns)
            {
                if (RecordGrid.Columns.Contains(columnName))
                {
                    RecordGrid.Columns[columnName].DefaultCellStyle.Format = decimalFormat;
                }
            }

            // With totals shown, every column gets a fixed width of 120 pixels.
            if (sysOptions.ShowTotalInMainGrid)
            {
                foreach (DataGridViewColumn gridColumn in RecordGrid.Columns)
                {
                    gridColumn.Width = 120;
                }
            } 
            #endregion
        }
    }
    #endregion

    #region 公式
    /// <summary>
    /// 逻辑判断
    /// </summary>
    /// <param name="strValue">需要判断的公式</param>
    /// <param name="data"></param>
    /// <returns></returns>
    public bool EvaluateBoolExpression(string strValue, string data)
    {
        // Only strings containing at least one of >, ==, <, &, <> or != are evaluated; anything
        // else, such as a bare number, returns false without running the engine.
        if (Regex.IsMatch(strValue, @"[\s\S]*(>|==|<|&|<>|!=)[\s\S]*"))
        {
            //判断strValue中是否含有>、<、=、<>、==、!=、and  、or  
            Microsoft.JScript.Vsa.VsaEngine ve = Microsoft.JScript.Vsa.VsaEngine.CreateEngine();
            //创建JScript编译器实例ve  
            bool conditionMet = false;
            try
            {
                // The string is run as JScript in a fresh engine and the result is converted with
                // Convert.ToBoolean; a script or conversion error is logged, and the method
                // returns false.
                conditionMet = Convert.ToBoolean(Microsoft.JScript.Eval.JScriptEvaluate(strValue, false, ve));
            }
            catch (Exception ex)
            {
                LogHelper.Error("逻辑判断错误：" + ex.Message.ToString());
            }
            return conditionMet;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 动态计算公式
    /// </summary>
    /// <param name="strValue">需要计算的公式</param>
    /// <param name="defaultValue">默认值（下限）</param>
    /// <param name="maxValue">上限</param>
    /// <returns></returns>
    public float EvaluateNumericExpression(string strValue, string defaultValue, string maxValue)
    {
        // The pattern needs digits, an operator, more digits and a second operator at the start.
        // So 10*2-3 counts as a formula, but 10+5 and a plain number go to the default-value
        // branch. The | inside the brackets is also accepted as an operator character.
        if (Regex.IsMatch(strValue, @"^[0-9]*[-|*|/|+][0-9]*[-|*|/|+]"))//判断是否为公式  "^[0-9]*[-|*|/|+][0-9]*[-|*|/|+]"
        {
            try
            {
                // A trailing minus returns 0 before Compute runs.
                if (strValue.EndsWith("-"))
                {
                    return 0;
                }

                var dt = new DataTable();
                // DataTable.Compute evaluates the arithmetic, so 10*2-3 gives 17.
                var strValue1 = dt.Compute(strValue, "")?.ToString() ?? string.Empty;
                dt.Dispose();

                var retun = float.Parse(strValue1);

                // The result is clamped: with defaultValue 20 and maxValue 50, 17 returns 20 and
                // 60 returns 50. This holds only when each limit is non-empty and matches the
                // pattern from the string resources; a limit that fails the pattern is ignored.
                if (!Weighing.Comm.Extensions.IsEmpty(defaultValue) && Regex.IsMatch(defaultValue, StringResources.GetString(1031746229)))
                {
                    if (retun < float.Parse(defaultValue))
                    {
                        return float.Parse(defaultValue);
                    }
                }

                if (!Weighing.Comm.Extensions.IsEmpty(maxValue) && Regex.IsMatch(maxValue, StringResources.GetString(1031746229)))
                {
                    if (retun > float.Parse(maxValue))
                    {
                        return float.Parse(maxValue);
                    }
                }

                return retun;
            }
            catch (Exception ex)
            {
                LogHelper.Error("计算公式转换错误", ex);
                if (Weighing.Comm.Extensions.IsEmpty(defaultValue))
                {
                    return 0;
                }
                return float.Parse(defaultValue ?? string.Empty);
            }
        }
        else
        {
            // Not a formula: an empty default gives 0, otherwise the parsed default is returned,
            // so the input text itself is never returned.
            if (defaultValue == "")
            {
                return 0;
            }
            else
            {
                return float.Parse(defaultValue ?? string.Empty);
            }
        }
    }
    #endregion

    #region 控件处理
    /// <summary>
    /// 刷新看板
    /// </summary>
    /// <param name="panel"></param>
    public void RefreshStatistics(Panel panel)
    {
        // The panel name with KanBan removed picks one of the three configured statistics, 1 to 3.
        var panelModel = panel.Name.Replace("KanBan", String.Empty);
        var cbbValue = String.Empty;

        switch (panelModel)
        {
            case "1":
                cbbValue = sysOptions.Statistics1;
                break;

            case "2":
                cbbValue = sysOptions.Statistics2;
                break;

            case "3":
                cbbValue = sysOptions.Statistics3;
                break;
        }

        string fieldName;
        long total;

        // The option holds a field name and a period flag split at the first dash, so
        // net_weight-累计 gives field net_weight and flag 累计; both halves are translated to form the
        // title.
        var nlSubstring = cbbValue.IndexOf("-", StringComparison.Ordinal);
        fieldName = cbbValue.Substring(0, nlSubstring);
        var dateFlg = cbbValue.Substring(nlSubstring + 1);

        #region 显示标题
        var title = MultiLanguage.Translate(fieldName) + MultiLanguage.Translate(dateFlg);
        #endregion
        #region 经营数据总到送量
        total = weight_informationBLL.Instance.GetCount(fieldName, dateFlg);

        // The cumulative period paints the panel red; every other period takes its colour from the
        // skin's colour map.
        if (dateFlg == "累计")
        {
            panel.BackColor = Color.Red;
        }
        else
        {
            panel.BackColor = SkinManager.GetColorMap()[StringResources.GetString(1031745229)];
        }

        var value = total.ToString();

        // Above 100000 the count is shown in units of 10000 with 万吨, so 250000 becomes 25万吨. This
        // text is used only by the first two period branches below.
        if (total > 100000)
        {
            value = Math.Round(total / 10000f, 2) + "万吨";
        }
        #endregion

        var valueKey = StringResources.GetString(1031787117);

        // A control whose name contains valueKey after its first character gets the number, and
        // one whose name contains Text after its first character gets the title; a name starting
        // with either key matches neither.
        void ApplyTexts(Control control, string text)
        {
            if (control.Name.IndexOf(valueKey) > 0)
            {
                control.Text = text;
            }

            if (control.Name.IndexOf("Text") > 0)
            {
                control.Text = title;
            }
        }

        // In this branch, controls that need marshaling are skipped rather than invoked, so texts
        // change only when the method is called on the UI thread.
        if (dateFlg == "累计" || dateFlg == StringResources.GetString(1031741705))
        {
            foreach (Control control in panel.Controls)
            {
                if (!control.InvokeRequired)
                {
                    ApplyTexts(control, value);
                }
            }
        }
        else if (dateFlg == StringResources.GetString(1031741747))
        {
            foreach (Control control in panel.Controls)
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(new Action(() => ApplyTexts(control, value)));
                }
                else
                {
                    ApplyTexts(control, value);
                }
            }
        }
        else
        {
            float @float = total;
            var weightText = total.ToString();
            // 50000 shows as "50吨" and 20000000 as "2万吨". Values up to 10000 stay raw.
            if (@float > 10000 && @float <= 10000000)
            {
                weightText = Math.Round(@float / 1000, 2) + "吨";
            }
            else if (@float > 10000000)
            {
                weightText = Math.Round(@float / 10000 / 1000, 2) + "万吨";
            }

            foreach (Control control in panel.Controls)
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(new Action(() => ApplyTexts(control, weightText)));
                }
                else
                {
                    ApplyTexts(control, weightText);
                }
            }
        }

        // Changing Width and restoring it raises a resize, making the panel lay out its children
        // again with the new texts.
        if (panel.InvokeRequired)
        {
            Action chlbDelegate = delegate
            {
                panel.Width += 1;
                panel.Width -= 1;
            };
            panel.Invoke(chlbDelegate);
        }
        else
        {
            panel.Width += 1;
            panel.Width -= 1;
        }
    }


    /// <summary>
    /// Reads SelectedIndex on the combo's own thread. From another thread, it re-enters itself
    /// through BeginInvoke and blocks in EndInvoke until the UI thread returns the index. A null
    /// combo gives 0, and a combo with no selection gives -1.
    /// </summary>
    public int GetComboIndex(ComboBox control)
    {
        if (control == null)
        {
            return 0;
        }

        if (control.InvokeRequired)
        {
            ComboBoxIndexHandler d = new ComboBoxIndexHandler(GetComboIndex);
            var iar = control.BeginInvoke(d, control);
            return (int)control.EndInvoke(iar);
        }

        return control.SelectedIndex;
    }

    /// <summary>
    /// Writes value into the Text of the named control on contentPanel2 through SetControlProperty;
    /// an unknown name does nothing.
    /// </summary>
    private void OnControlMouseMove(string name, string value)
    {
        if (contentPanel2.Controls.Find(name, false).Length != 0)
        {
            SetControlProperty(contentPanel2.Controls.Find(name, false)[0], "Text", value);
        }
    }

    /// <summary>
    /// 清空ComboBoxr
    /// </summary>
    [Aop]
    private void ClearAutoClearCombos()
    {
        // A combo box is matched to a field definition when its name without the cbx prefix equals
        // the definition ID. Only matches whose is_autoclear is false are emptied, and unmatched
        // combos keep their text.
        foreach (Control item in contentPanel2.Controls)
        {
            if (item is System.Windows.Forms.ComboBox)
            {
                var query = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(p => p.ID.ToString() == item.Name.Replace("cbx", string.Empty));
                if (query != null && (query.is_autoclear == false))
                {
                    SetControlProperty(item, "Text", string.Empty);
                }
            }
        }

        LogHelper.Trace("[清除控件数据]");
    }
    /// <summary>
    /// 验证数据信息：如果必填项目未填写则返回false
    /// </summary>
    /// <returns></returns>
    private bool ValidateRequiredFields()
    {
        // Checks combo boxes in panel order and stops at the first required one whose text is
        // empty, so one call reports at most one field.
        foreach (Control item in contentPanel2.Controls)
        {
            if (item is ComboBox)
            {
                var temp = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(p => p.ID.ToString() == item.Name.Replace("cbx", String.Empty));
                if (temp != null && temp.is_required)
                {
                    //如果为空
                    if (string.IsNullOrEmpty(GetControlProperty(item, "Text")))
                    {
                        // The message is shown at most once every five seconds through lastAlarm,
                        // and never while IsPoundType6Selected is true; the result is false either
                        // way.
                        if (lastAlarm.AddSeconds(5) < DateTime.Now && !IsPoundType6Selected())
                        {
                            lastAlarm = DateTime.Now;
                            ShowMsg(string.Format("{0} 为必填项，请填写后重新操作", MultiLanguage.Translate(temp.FieldName)));
                        }
                        
                        return false;
                    }
                }
            }
        }

        return true;
    }
    /// <summary>
    /// The text of the field control of that name on the weighing panel; empty when the panel has
    /// no such control.
    /// </summary>
    public string GetFieldText(string name)
    {
        Control[] found = contentPanel2.Controls.Find(name, false);
        return found.Length == 0 ? string.Empty : GetControlProperty(found[0], "Text");
    }
    /// <summary>
    /// 获得或设置控件的值
    /// </summary>
    public string GetControlProperty(Control c, string attr)
    {
        try
        {
            // Off the control's thread, the call re-enters itself through Invoke and converts the
            // returned object to a string.
            if (c.InvokeRequired)
            {
                return c.Invoke(new ControlPropertyGetter(GetControlProperty), c, attr).ToString();
            }
            else
            {
                switch (attr)
                {
                    case "Text":
                        return c.Text;
                    case "Name":
                        return c.Name;
                    case "rdo":
                        // rdo casts to RadioButton and answers 1 or 0. A cast failure, like any
                        // other error here, is logged and yields an empty string. Unknown
                        // attribute names fall back to Text.
                        return ((RadioButton)c).Checked ? "1" : "0";
                    case "enabled":
                        return c.Enabled.ToString();
                    case "visible":
                        return c.Visible.ToString();
                    default:
                        return c.Text;
                }
            }
        }
        catch (Exception e)
        {
            LogHelper.Error("获得或设置控件的值出错", e);
            return string.Empty;
        }
    }
    /// <summary>
    /// 获得或设置控件的值
    /// </summary>
    public void SetControlProperty(Control c, string attr, string data)
    {
        try
        {
            // Re-enters itself on the control's thread through Invoke, which waits for the UI
            // thread to finish the assignment.
            if (c.InvokeRequired)
            {
                c.Invoke(new ControlPropertySetter(SetControlProperty), new object[] { c, attr, data });
            }
            else
            {
                // Conversions follow Convert: enabled, rdo and chk need true or false text, and
                // SelectedIndex needs an integer. SelectedValue sets SelectedItem to the string
                // itself, so it selects only an item equal to that string. Unknown attribute names
                // change nothing, and conversion or cast errors are logged and swallowed.
                switch (attr)
                {
                    case "Text":
                        c.Text = data;
                        break;
                    case "Name":
                        c.Name = data;
                        break;
                    case "enabled":
                        c.Enabled = Convert.ToBoolean(data);
                        break;
                    case "SelectedIndex":
                        ((ComboBox)c).SelectedIndex = Convert.ToInt32(data);
                        break;
                    case "SelectedValue":
                        ((ComboBox)c).SelectedItem = data;
                        break;
                    case "rdo":
                        ((RadioButton)c).Checked = Convert.ToBoolean(data);
                        break;
                    case "chk":
                        ((CheckBox)c).Checked = Convert.ToBoolean(data);
                        break;
                }
            }
        }
        catch (Exception e)
        {
            LogHelper.Error("获得或设置控件的值出错", e);
        }
    }
    #endregion

    /// <summary>
    /// These delegate types match GetComboIndex, SetControlProperty and GetControlProperty, so
    /// those methods can pass themselves to Invoke or BeginInvoke and run again on a control's
    /// thread.
    /// </summary>
    private delegate int ComboBoxIndexHandler(ComboBox control);

    private delegate void ControlPropertySetter(Control c, string attr, string data);

    private delegate string ControlPropertyGetter(Control c, string attr);
}
