/*
 * Reads vehicle, gate and relation presets and reads or updates weighing and robot car-type
 * records for the weighing workflow. Preset lookups create a fresh PresetInfoBLL for a PresetType
 * on every call, and record work goes through the static weight_informationBLL.Instance and
 * RobotCarTypeBLL.Instance. The class holds no fields, so calls share no state and need no order.
 * Many methods catch exceptions, log them and return a default such as an empty string, 0 or
 * false. The validating builders, several plain lookups and IsWithinRecentMinutes let exceptions
 * reach the caller.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class WeighingDataService
{
    public WeighingDataService()
    {
    }

    /// <summary>
    /// Doubles every single quote so a value placed inside a quoted SQL literal by the
    /// string.Format queries below stays one literal, e.g. O'Neil becomes O''Neil; null passes
    /// through as null.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Builds the current vehicle for a gate from its GateVehicle preset. Field2 is the plate,
    /// Field4 the pre-tare weight, Field5 and Field6 the brand and colour, and Field7 the TmId;
    /// with no preset or on any exception an empty record comes back.
    /// </summary>
    public CarInfoRecord LoadGateVehicle(string gateName, DateTime now)
    {
        CarInfoRecord preInfoForCarNumber = new CarInfoRecord();
        try
        {
            PresetInfoEntity wT_PlatformJTInfo = new PresetInfoBLL(PresetType.GateVehicle).GetModelByGateId(gateName, now);
            if (wT_PlatformJTInfo == null)
            {
                LogHelper.Error(gateName + "道口未设置计数板信息");
                return preInfoForCarNumber;
            }
            preInfoForCarNumber.CarNumber = wT_PlatformJTInfo.Field2;
            float MedPreTareWeight;
            // TryParse leaves 0 when Field4 is not a number, so a bad preset gives a pre-tare
            // weight of 0 rather than an exception.
            float.TryParse(wT_PlatformJTInfo.Field4, out MedPreTareWeight);
            preInfoForCarNumber.PreTareWeight = MedPreTareWeight;
            preInfoForCarNumber.SetBrand(wT_PlatformJTInfo.Field5);
            preInfoForCarNumber.SetColor(wT_PlatformJTInfo.Field6);
            preInfoForCarNumber.TmId = wT_PlatformJTInfo.Field7;
        }
        catch (Exception ex)
        {
            LogHelper.Error("获取当前车辆信息异常", ex);
        }
        return preInfoForCarNumber;
    }

    /// <summary>
    /// Writes the outcome of a weighing session onto the row whose Field16 equals the session
    /// serial number, and reports true only if at least one row changed.
    /// </summary>
    public bool InsertWeighingRecord(WeighingSession Robot_return_info, bool success)
    {
        string field6 = success ? "1" : StringResources.gwx(1031705300);
        // A missing session or missing car info returns false before any SQL runs.
        if (Robot_return_info == null || Robot_return_info.Getcarid() == null)
        {
            return false;
        }
        // The @0..@4 placeholders bind by position to the array below, so the array order must
        // match the SET and WHERE order: status, timestamp, weight id, car number, serial number.
        string arg_3A_0 = "update WT_WeighingRecord set Field25=@0,Field17=@1,Field5=@2,Field2=@3 where Field16=@4 ";
        object[] array = new object[5];
        array[0] = field6;
        array[1] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        array[2] = Robot_return_info.Getweightid();
        array[3] = Robot_return_info.Getcarid().CarNumber;
        array[4] = Robot_return_info.GetSerialNumber();
        return weight_informationBLL.Instance.Execute(arg_3A_0, array) > 0;
    }

    /// <summary>
    /// Looks up an active DataRelation preset, where Field4 is "1", by Field3 and returns its
    /// Field1. A miss or a logged exception both give an empty string, so callers cannot tell them
    /// apart.
    /// </summary>
    public string FindPresetValueByField3(string value)
    {
        try
        {
            PresetInfoEntity presetInfo = new PresetInfoBLL(PresetType.DataRelation).Get(p => p.Field3 == value && p.Field4 == "1");
            if (presetInfo != null)
            {
                return presetInfo.Field1;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031704888), ex);
        }
        return string.Empty;
    }

    /// <summary>
    /// Reverse of the Field3 lookup: matches an active DataRelation preset on Field1 and returns
    /// its Field3, or an empty string on a miss or a logged exception.
    /// </summary>
    public string FindPresetField3ByField1(string value)
    {
        try
        {
            PresetInfoEntity presetInfo = new PresetInfoBLL(PresetType.DataRelation).Get(p => p.Field1 == value && p.Field4 == "1");
            if (presetInfo != null)
            {
                return presetInfo.Field3;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031704888), ex);
        }
        return string.Empty;
    }

    /// <summary>
    /// Same active DataRelation lookup, keyed on Field2 and returning Field1, with an empty string
    /// on a miss or error.
    /// </summary>
    public string FindPresetValueByField2(string value)
    {
        try
        {
            PresetInfoEntity presetInfo = new PresetInfoBLL(PresetType.DataRelation).Get(p => p.Field2 == value && p.Field4 == "1");
            if (presetInfo != null)
            {
                return presetInfo.Field1;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031704888), ex);
        }
        return string.Empty;
    }

    /// <summary>
    /// Unlike the Find methods, these DriverInfo lookups have no try/catch, so data-access
    /// exceptions reach the caller, and a miss returns whatever Get returns.
    /// </summary>
    public PresetInfoEntity GetPresetByField1(string value)
    {
        PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.DriverInfo);
        return presetInfoBll.Get(p => p.Field1 == value && p.Field4 == "1");
    }

    public PresetInfoEntity GetPresetByField2(string value)
    {
        PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.DriverInfo);
        return presetInfoBll.Get(p => p.Field2 == value && p.Field4 == "1");
    }

    /// <summary>
    /// CardBinding presets mark active rows with Field5 == "1", not Field4. The first argument is
    /// matched against Field3 and the second against Field2.
    /// </summary>
    public string FindPresetValueByTwoFields(string field3Value, string field2Value)
    {
        try
        {
            PresetInfoEntity presetInfo = new PresetInfoBLL(PresetType.CardBinding).Get(p => p.Field2 == field2Value && p.Field3 == field3Value && p.Field5 == "1");
            if (presetInfo != null)
            {
                return presetInfo.Field1;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031704888), ex);
        }
        return string.Empty;
    }

    /// <summary>
    /// The first parameter matches Field3 and the second Field1, the reverse of the parameter
    /// order; errors are not caught here.
    /// </summary>
    public PresetInfoEntity GetPresetByField1And3(string field3Value, string field1Value)
    {
        PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.CardBinding);
        return presetInfoBll.Get(p => p.Field1 == field1Value && p.Field3 == field3Value && p.Field5 == "1");
    }

    public PresetInfoEntity GetPresetByField1AndType(string value)
    {
        PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.DataRelation);
        return presetInfoBll.Get(p => p.Field1 == value && p.Field4 == "1");
    }

    /// <summary>
    /// Returns the gate preset's Field4 as a float, passing 0 as the default to StrToFloat. A
    /// missing preset or an exception logs and yields 0.
    /// </summary>
    public float GetGateTareWeight(string gateName, DateTime now)
    {
        float tareWeight = 0f;
        try
        {
            PresetInfoEntity presetInfo = new PresetInfoBLL(PresetType.GateVehicle).GetModelByGateId(gateName, now);
            if (presetInfo == null)
            {
                LogHelper.Error(gateName + "道口未设置计数板信息");
                return tareWeight;
            }
            tareWeight = Utils.StrToFloat(presetInfo.Field4, 0f);
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031704871), ex);
        }
        return tareWeight;
    }

    /// <summary>
    /// Fetches a KeyMapping preset through GetModel with a resource-supplied field name and the
    /// given key, returning Field1 or an empty string on a miss or error.
    /// </summary>
    public string FindPresetValueByKey(string key)
    {
        try
        {
            PresetInfoEntity presetInfo = new PresetInfoBLL(PresetType.KeyMapping).GetModel(StringResources.gwx(1031704834), key);
            if (presetInfo != null)
            {
                return presetInfo.Field1;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031704871), ex);
        }
        return string.Empty;
    }

    /// <summary>
    /// Updates the weighing row matching both serial number and car number only when the key maps
    /// to a non-empty preset value. The new values are that preset value, the key, a literal 0 and
    /// the current time; an unmapped key, a lookup error or no matching row all give false.
    /// </summary>
    public bool UpdateWeightRecordByKey(string serialNumber, string carNumber, string key)
    {
        try
        {
            string presetValue = FindPresetValueByKey(key);
            if (!Weighing.Comm.Extensions.IsEmpty(presetValue))
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary[StringResources.gwx(1031705073)] = presetValue;
                dictionary[StringResources.gwx(1031705069)] = key;
                dictionary[StringResources.gwx(1031705048)] = 0;
                dictionary[StringResources.gwx(1031705036)] = DateTime.Now.ToString(StringResources.gwx(1031703269));
                return weight_informationBLL.Instance.Update(dictionary, p => p.serial_number == serialNumber && p.car_number == carNumber, string.Empty) > 0;
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031705022), ex);
        }
        return false;
    }

    /// <summary>
    /// Returns Field3 of the first DataRelation preset whose Field7 contains the text. No Field4
    /// activity filter is applied and exceptions are not caught.
    /// </summary>
    public string FindPresetField3ByField7Contains(string value)
    {
        PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.DataRelation);
        PresetInfoEntity presetInfo = presetInfoBll.Get(p => p.Field7.Contains(value));
        if (presetInfo != null)
        {
            return presetInfo.Field3;
        }
        return string.Empty;
    }

    /// <summary>
    /// Gives the gate preset's Field7, or an empty string after logging when the gate has no
    /// preset.
    /// </summary>
    public string GetGateField7(string gateName, DateTime now)
    {
        string result = string.Empty;
        PresetInfoEntity presetInfo = new PresetInfoBLL(PresetType.GateVehicle).GetModelByGateId(gateName, now);
        if (presetInfo == null)
        {
            LogHelper.Error(gateName + StringResources.gwx(1031704979));
            return result;
        }
        return presetInfo.Field7;
    }

    /// <summary>
    /// Finds the weighing configuration row for a query and maps its first row onto a ReceiptLine.
    /// It requires a card id or a car number, plus a weigh type and a query time, and throws
    /// otherwise.
    /// </summary>
    public ReceiptLine LoadWeightSummary(WeightQuery mGetWeight)
    {
        if (string.IsNullOrEmpty(mGetWeight.GetCardId()) && string.IsNullOrEmpty(mGetWeight.GetCarNumber()))
        {
            throw new Exception("meigpai && cardId is null=====");
        }
        if (string.IsNullOrEmpty(mGetWeight.GetWeighType()))
        {
            throw new Exception(StringResources.gwx(1031704675));
        }
        if (mGetWeight.GetQueryTime() == DateTime.MinValue)
        {
            throw new Exception("event is empty======");// 时间为空
        }

        ReceiptLine wEx = new ReceiptLine();
        DataTable dataTable = null;
        string str = string.Empty;
        // The plate query runs whenever the car number differs from the empty string; its result
        // decides whether the card query is tried.
        if (mGetWeight.GetCarNumber() != string.Empty)
        {
            str = string.Format(StringResources.gwx(1031704627), EscapeSqlText(mGetWeight.GetCarNumber()), mGetWeight.GetQueryTime().ToString(StringResources.gwx(1031703269)));
            LogHelper.Trace(str);
            dataTable = weight_informationBLL.Instance.GetDataTable(str);
        }

        // The card-id query is a fallback. It runs only when the plate query gave no rows, or was
        // not run, and a card id is present.
        if (dataTable == null || dataTable.Rows.Count <= 0)
        {
            if (!string.IsNullOrEmpty(mGetWeight.GetCardId()))
            {
                LogHelper.Trace(StringResources.gwx(1031708577));
                str = string.Format(StringResources.gwx(1031708282), EscapeSqlText(mGetWeight.GetCardId()), mGetWeight.GetQueryTime().ToString(StringResources.gwx(1031703269)));
                LogHelper.Trace(str);
                dataTable = weight_informationBLL.Instance.GetDataTable(str);
            }
        }

        // With no rows from either query, the ReceiptLine is returned unset.
        if (dataTable != null && dataTable.Rows.Count > 0)
        {
            var dataRow = dataTable.Rows[0];
            bool isBulkCargo = false;
            if (dataRow[StringResources.gwx(1031707906)].ToString() == "1")
            {
                isBulkCargo = true;
            }
            // The line becomes visible only when the flag column is not "1" and the weigh type
            // equals one resource value; a flag of "1" keeps it hidden for every weigh type.
            if (!isBulkCargo && mGetWeight.GetWeighType() == StringResources.gwx(1031708138))
            {
                wEx.SetVisible(true);
            }
            float height;
            // Each dimension falls back to 0 when its column text does not parse.
            float.TryParse(dataRow[StringResources.gwx(1031708134)].ToString(), out height);
            wEx.SetHeight(height);
            float spacing;
            float.TryParse(dataRow[StringResources.gwx(1031708107)].ToString(), out spacing);
            wEx.SetSpacing(spacing);
            float width;
            float.TryParse(dataRow[StringResources.gwx(1031708094)].ToString(), out width);
            wEx.SetWidth(width);
            wEx.SetFormat(mGetWeight.GetCardId());
            string id = dataRow[StringResources.gwx(1031708064)].ToString();
            LogManager.GetLogger(StringResources.gwx(1031702616)).Trace(StringResources.gwx(1031708061) + id);
            wEx.SetTitle(id);
        }
        return wEx;
    }

    /// <summary>
    /// Returns the first column of the first row matching the plate and time; the literal 1 fills
    /// the query's second placeholder.
    /// </summary>
    public float GetLatestWeightValue(string carNumber, DateTime time)
    {
        float weight = 0f;
        try
        {
            string sql = string.Format(StringResources.gwx(1031708041), EscapeSqlText(carNumber), 1, time.ToString(StringResources.gwx(1031703269)));
            LogHelper.Trace(sql);
            DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sql);
            if (dataTable == null || dataTable.Rows.Count <= 0)
            {
                LogHelper.Error(carNumber + StringResources.gwx(1031707895));
                return weight;
            }
            // float.Parse throws on a null-valued or non-numeric cell; the catch below logs the
            // message and the method returns 0.
            weight = float.Parse(dataTable.Rows[0][0].ToString());
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031707862) + ex.Message);
        }
        return weight;
    }

    /// <summary>
    /// Builds a LabelledMeasure from the row matching the record's path, name and modified time. A
    /// missing path, creation time or modification time, or no matching row, throws.
    /// </summary>
    public LabelledMeasure BuildWeighingResult(FileRecord record)
    {
        if (string.IsNullOrEmpty(record.GetPath()))
        {
            throw new Exception(StringResources.gwx(1031707827));
        }
        if (record.GetCreated() == DateTime.MinValue)
        {
            throw new Exception(StringResources.gwx(1031707810));
        }
        if (record.GetModified() == DateTime.MinValue)
        {
            throw new Exception("event is empty======");
        }
        LabelledMeasure result = new LabelledMeasure();
        string format = StringResources.gwx(1031707785);
        string sql = string.Format(format, EscapeSqlText(record.GetPath()), EscapeSqlText(record.GetName()), record.GetModified().ToString(StringResources.gwx(1031703269)));
        LogHelper.Trace(sql);
        DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sql);
        if (dataTable == null || dataTable.Rows.Count <= 0)
        {
            throw new Exception(StringResources.gwx(1031707146));
        }
        DataRow dataRow = dataTable.Rows[0];
        double hours;
        double.TryParse(dataRow[StringResources.gwx(1031707391)].ToString(), out hours);
        float withinValue;
        float.TryParse(dataRow[StringResources.gwx(1031707365)].ToString(), out withinValue);
        float outsideValue;
        float.TryParse(dataRow[StringResources.gwx(1031707339)].ToString(), out outsideValue);
        // Picks the within value when the record was modified less than the row's hour count after
        // creation. Example: created 08:00, modified 09:30. With hours = 2, 07:30 < 08:00 and the
        // within value is used; with hours = 1, 08:30 is not earlier and the outside value is
        // used. An elapsed time exactly equal to the hours counts as outside.
        if (record.GetModified().AddHours(-1d * hours) < record.GetCreated())
        {
            result.Height = withinValue;
        }
        else
        {
            result.Height = outsideValue;
        }
        result.Description = record.GetPath();
        float width;
        float.TryParse(dataRow[StringResources.gwx(1031707315)].ToString(), out width);
        result.Width = width;
        string label = dataRow[StringResources.gwx(1031708064)].ToString();
        result.Label = label;
        return result;
    }

    /// <summary>
    /// Looks up a single total by key. An empty key leaves the table null and returns 0.
    /// </summary>
    public float SumWeightValues(string carNumber, DateTime time, string key)
    {
        float total = 0f;
        try
        {
            if (time == DateTime.MinValue)
            {
                time = DateTime.Now;
            }
            string sql = string.Empty;
            DataTable dataTable = null;
            if (key != string.Empty)
            {
                sql = string.Format(StringResources.gwx(1031707293), EscapeSqlText(key));
                dataTable = weight_informationBLL.Instance.GetDataTable(sql);
            }
            if (dataTable == null)
            {
                return 0f;
            }
            // An empty result makes Rows[0] throw; the catch logs it and the total stays 0. Only
            // one row is ever added.
            total += float.Parse(dataTable.Rows[0][0].ToString());
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031706935) + ex.Message);
        }
        return total;
    }

    /// <summary>
    /// Stores one robot car-type record for a lane under a fresh GUID id. The weight from GetWeight
    /// is saved in the reliability column, and any exception returns false.
    /// </summary>
    public bool SaveRobotCarInfo(CarWeightInfo carInfo, string laneNumber)
    {
        try
        {
            RobotCarTypeEntity robotCarType = new RobotCarTypeEntity();
            robotCarType.id = Guid.NewGuid().ToString(StringResources.gwx(1031705300));
            robotCarType.car_number = carInfo.CarNumber;
            robotCarType.lane_num = laneNumber;
            robotCarType.car_model = carInfo.CarModel;
            robotCarType.width = carInfo.CarWidth;
            robotCarType.length = carInfo.CarLength;
            robotCarType.height = carInfo.CarHeight;
            robotCarType.reliability = carInfo.GetWeight();
            robotCarType.create_time = DateTime.Now;
            return RobotCarTypeBLL.Instance.Save(robotCarType, robotCarType.id) > 0;
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031706896) + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Selects rows using a time two minutes ahead of now and issues one update per row. Each
    /// update recomputes that time, so rows in one pass can get slightly different stamps.
    /// </summary>
    public bool RefreshWeightRecordTimes(string key)
    {
        try
        {
            LogHelper.Trace(StringResources.gwx(1031707133));
            string selectFormat = StringResources.gwx(1031707080);
            string sql = string.Format(selectFormat, DateTime.Now.AddMinutes(2d).ToString(StringResources.gwx(1031703269)));
            // An exception on any row stops the loop, but updates already executed stay applied
            // because no transaction is used here.
            foreach (DataRow dataRow in weight_informationBLL.Instance.GetDataTable(sql).Rows)
            {
                string firstValue = dataRow[StringResources.gwx(1031706807)].ToString();
                string secondValue = dataRow[StringResources.gwx(1031706790)].ToString();
                string thirdValue = dataRow[StringResources.gwx(1031706773)].ToString();
                string updateFormat = StringResources.gwx(1031706757);
                sql = string.Format(updateFormat, secondValue, thirdValue, firstValue, DateTime.Now.AddMinutes(2d).ToString(StringResources.gwx(1031703269)), EscapeSqlText(key));
                weight_informationBLL.Instance.Execute(sql);
            }
            LogHelper.Trace(StringResources.gwx(1031710633));
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031710594) + ex.Message);
        }
        return false;
    }

    /// <summary>
    /// Reports whether the key's stored time plus the given minutes is still after now. Example:
    /// stored 10:00, minutes 5, now 10:03 gives 10:05 &gt; 10:03, so true.
    /// </summary>
    public bool IsWithinRecentMinutes(string key, int minutes)
    {
        string sql = string.Format(StringResources.gwx(1031710309), EscapeSqlText(key));
        DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sql);
        if (dataTable == null || dataTable.Rows.Count <= 0)
        {
            return false;
        }
        string timeText = dataTable.Rows[0][StringResources.gwx(1031705036)].ToString();
        DateTime time;
        // An unparseable time leaves DateTime.MinValue, which for positive minutes compares as
        // long past and returns false.
        DateTime.TryParse(timeText, out time);
        if (time.AddMinutes(minutes) > DateTime.Now)
        {
            LogHelper.Trace(string.Format(StringResources.gwx(1031710428), key, time.ToString(), minutes.ToString(), DateTime.Now.ToString()));
            return true;
        }
        return false;
    }

    public bool ValidateWeightPayment(WeightPaymentEntity payment)
    {
        return false;
    }

    /// <summary>
    /// Stamps the key's record using DateTime.Now.ToString() in the current culture's format,
    /// unlike the other queries, which use the resource format string. It is true when at least one
    /// row changes.
    /// </summary>
    public bool TouchWeightRecord(string key)
    {
        try
        {
            LogHelper.Trace(StringResources.gwx(1031710349));
            string sql = string.Format(StringResources.gwx(1031710064), EscapeSqlText(key), DateTime.Now.ToString());
            return weight_informationBLL.Instance.Execute(sql) > 0;
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031709960) + ex.Message);
            return false;
        }
    }
}
