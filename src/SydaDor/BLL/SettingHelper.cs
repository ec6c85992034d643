/*
 * Keeps one shared options object of type T and syncs it with rows of the SystemSettings table,
 * where the Options column holds each property's key. Reading Options loads it lazily on first
 * access: one query fetches the rows, and values are copied by property type. Values can be
 * written back to the table in bulk by SaveAllOptions or one at a time by SaveOption, which
 * UpdateOptionByName also uses. The static state is separate for each closed type T. The save and
 * load methods do nothing until Options has been read once, and Refresh clears the instance so the
 * next read loads again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SydaDor.Entity;
using System.Reflection;
using SydaDor.Common;
using System.Data;
using System.Diagnostics;

namespace SydaDor.BLL
{
    /// <summary>
    /// The new() constraint is needed so the field initializer can create T. Each T gets its own
    /// instance, lock and property cache, because statics in a generic class are per closed type.
    /// </summary>
    public class SettingHelper<T> where T : SettingModel, new()
    {
        /// <summary>
        /// Starts with T's own defaults. Loading overwrites only properties that have a matching
        /// row with a usable value, so every other property keeps its default.
        /// </summary>
        private readonly T _tRawOptions = new T();
        private SettingHelper() { }

        #region 公共方法
        private static SettingHelper<T> _Instance = null;
        /// <summary>
        /// Volatile, so the unlocked check in InitOptions sees a completed load made by another
        /// thread.
        /// </summary>
        private static volatile bool _Loaded;
        private static readonly object LockObj = new object();
        private static PropertyInfo[] allProps = null;
        /// <summary>
        /// Every read goes through InitOptions. Once a load has finished, that costs only one
        /// volatile read.
        /// </summary>
        public static T Options
        {
            get
            {
                InitOptions();
                return _Instance._tRawOptions;
            }
        }

        private static void InitOptions()
        {
            // Double-checked locking lets only one thread create the instance and run loadDbOpts.
            // Other threads wait at the lock until loading has finished. The instance is set before
            // loading because loading builds SystemSettingsBLL, whose DbContext base reads Options
            // again on this thread. A failed load drops the instance, so the next read loads again.
            if (!_Loaded)
            {
                lock (LockObj)
                {
                    if (_Instance == null)
                    {
                        _Instance = new SettingHelper<T>();
                        try
                        {
                            _Instance.loadDbOpts();
                            _Loaded = true;
                        }
                        catch
                        {
                            _Instance = null;
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the state without taking the lock. The next Options read builds a fresh T from
        /// the database, so values set but never saved are dropped. Any caller still holding the
        /// old object keeps the old values.
        /// </summary>
        public static void Refresh()
        {
            _Loaded = false;
            _Instance = null;
        }

        /// <summary>
        /// Reads every row with a non-empty key and updates the matching rows in memory. It appends
        /// new rows for keys that have no row, then passes the whole list to BulkInsert and returns
        /// that count. If the table has no such rows at all, nothing is written and the result is
        /// 0. Properties whose value is null are skipped.
        /// </summary>
        public static int SaveAllOptions()
        {
            if (_Instance == null) { return 0; }
            var props = getPropInfos();
            var dt = SystemSettingsBLL.Instance.Select.Where(a => a.Options != string.Empty).ToList();
            if (dt?.Count > 0)
            {
                foreach (var prop in props)
                {
                    string optName = getOptName(prop);
                    object val = prop.GetValue(_Instance._tRawOptions);
                    if (!optName.IsEmpty() && val != null)
                    {
                        // The branch follows the runtime type of the value, not the declared type.
                        // For example, an int of 5 fills only the int column and leaves the row's
                        // string column as it was read.
                        var tbool = typeof(bool);
                        var t32 = typeof(int);
                        bool isNew = false;
                        var dataRow = dt.FirstOrDefault(a => a.Options == optName);
                        if(dataRow == null)
                        {
                            dataRow = new SystemSettings();
                            // Only rows created here get the property name as their remark.
                            dataRow.Remarks = prop.Name;
                            isNew = true;
                        }
                        var tVal = val.GetType();
                        dataRow.Options = optName;
                        if (tVal.Equals(tbool))
                        {
                            dataRow.@bool = val.ToBool();
                        }
                        else if (tVal.Equals(t32))
                        {
                            dataRow.@int = val.ToInt();
                        }
                        else
                        {
                            // float, double, decimal and string values all go to the string column
                            // through ToString, which uses the current culture. loadDbOpts parses
                            // them back the same way.
                            dataRow.@string = val?.ToString() ?? string.Empty;
                        }
                        if (isNew) { dt.Add(dataRow); }
                    }
                }

                return SystemSettingsBLL.Instance.BulkInsert(dt);
            }
            return 0;
        }

        /// <summary>
        /// Names are matched case-sensitively against property names, not against their database
        /// keys. Unknown names are skipped without error.
        /// </summary>
        public static void SaveOption(params string[] optNames)
        {
            if (_Instance == null) { return; }
            var props = getPropInfos();
            foreach (var optName in optNames)
            {
                var prop = props.Where(a => a.Name.Equals(optName)).FirstOrDefault();
                if (prop != null)
                {
                    _Instance.insertOrUpdateSetting(getOptName(prop), prop.GetValue(_Instance._tRawOptions));
                }
            }
        }

        /// <summary>
        /// Returns the in-memory value without touching the database. The match ignores case, and
        /// the result is null when nothing is loaded or no property matches.
        /// </summary>
        public static object LoadOption(string optName)
        {
            if (_Instance == null) return null;
            var prop = getPropInfos().Where(a => a.Name.Equals(optName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            return prop?.GetValue(_Instance._tRawOptions);
        }

        /// <summary>
        /// SetValue throws if the value's type does not fit the property. Passing prop.Name on to
        /// SaveOption makes its case-sensitive lookup succeed even when the caller's casing
        /// differs.
        /// </summary>
        public static void UpdateOptionByName(string optName, object value)
        {
            if (_Instance == null) return;
            var prop = getPropInfos().Where(a => a.Name.Equals(optName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (prop != null)
            {
                prop.SetValue(_Instance._tRawOptions, value);
                SaveOption(prop.Name);
            }
        }
        #endregion


        #region 私有方法
        /// <summary>
        /// The public properties of T are cached after the first call and shared by every method
        /// here.
        /// </summary>
        private static PropertyInfo[] getPropInfos()
        {
            if(allProps == null)
            {
                allProps = typeof(T).GetProperties();
            }
            return allProps;
        }

        /// <summary>
        /// Uses one query for all keys. Rows are matched in memory, ignoring case; for example, a
        /// stored "StationName" matches the key "stationname". bool and int come from their own
        /// columns, while float, double and decimal are parsed from the string column. If a row
        /// exists for a property of any other type, the method throws. That exception leaves
        /// InitOptions, which clears the instance.
        /// </summary>
        private void loadDbOpts()
        {
            var props = getPropInfos();
            Type tbool = typeof(bool);
            Type t32 = typeof(int);
            Type tfloat = typeof(float);
            Type tdouble = typeof(double);
            Type tdecimal = typeof(decimal);
            Type tstring = typeof(string);
            // Builds a quoted, comma-separated list for the IN clause from the getOptName key of
            // each property.
            var keys = string.Concat(@"'", string.Join(@"','", props.Select(a => getOptName(a))), @"'");
            // WITH(NOLOCK) is a SQL Server hint that reads without shared locks, so the rows read
            // may be uncommitted. The brackets are needed because bool, int and string are column
            // names.
            var sql = "select Options,[bool],[int],[string] from SystemSettings WITH(NOLOCK) WHERE Options in (" + keys + ");";
            List<SystemSettings> dt = SystemSettingsBLL.Instance.Select.WithSql(sql).ToList();
            foreach (var prop in props)
            {
                string optName = getOptName(prop);
                Type propType = prop.PropertyType;
                var row = dt.FirstOrDefault(a => a.Options.Equals(optName, StringComparison.OrdinalIgnoreCase));
                if (row != null)
                {
                    if (propType.Equals(tbool))
                    {
                        if (row.@bool.HasValue) { prop.SetValue(_tRawOptions, row.@bool); }
                    }
                    else if (propType.Equals(t32))
                    {
                        if (row.@int.HasValue) { prop.SetValue(_tRawOptions, row.@int); }
                    }
                    else if (propType.Equals(tstring))
                    {
                        if(row.@string != null) { prop.SetValue(_tRawOptions, row.@string); }
                    }
                    else if (propType.Equals(tfloat))
                    {
                        // If the text will not parse, for example "abc", the property keeps its
                        // default and no error is raised.
                        if (float.TryParse(row.@string, out float result1))
                        {
                            prop.SetValue(_tRawOptions, result1);
                        }
                    }
                    else if (propType.Equals(tdouble))
                    {
                        if (double.TryParse(row.@string, out double result2))
                        {
                            prop.SetValue(_tRawOptions, result2);
                        }
                    }
                    else if (propType.Equals(tdecimal))
                    {
                        if (decimal.TryParse(row.@string, out decimal result3))
                        {
                            prop.SetValue(_tRawOptions, result3);
                        }
                    }
                    else
                    {
                        throw new Exception(@"不支持的类型:" + propType.Name);
                    }
                }
                else
                {
                    // With no row for the key, this builds one from the current default, using the
                    // same type split as the save methods. It then issues an update filtered on
                    // that key, and the affected count is not checked.
                    row = new SystemSettings() { Options = optName };
                    if (propType.Equals(tbool))
                    {
                        row.@bool = prop.GetValue(_tRawOptions).ToBool();
                    }
                    else if (propType.Equals(t32))
                    {
                        row.@int = prop.GetValue(_tRawOptions).ToInt();
                    }
                    else
                    {
                        row.@string = prop.GetValue(_tRawOptions)?.ToString() ?? string.Empty;
                    }
                    var r = SystemSettingsBLL.Instance.Update.SetDto(row).Where(a => a.Options == optName).ExecuteAffrows();
                }
            }
        }

        /// <summary>
        /// Returns the DBKey key when it is present and not empty, and otherwise the property name.
        /// For example, StationName gives "stationname".
        /// </summary>
        private static string getOptName(PropertyInfo p)
        {
            var optName = p.Name;
            if (Attribute.IsDefined(p, typeof(DBKeyAttribute)))
            {
                var dbKey = Attribute.GetCustomAttribute(p, typeof(DBKeyAttribute)) as DBKeyAttribute;
                var key = dbKey.Key;
                if (!key.IsEmpty())
                {
                    optName = key;
                }
            }
            return optName;
        }

        /// <summary>
        /// Returns false for a blank key or a null value; otherwise it returns whether any row was
        /// affected.
        /// </summary>
        private bool insertOrUpdateSetting(string optName, object val)
        {
            if (string.IsNullOrWhiteSpace(optName) || val == null) return false;
            bool result = false;
            Type tbool = typeof(bool);
            Type t32 = typeof(int);
            // This lookup compares inside the query, so whether case matters depends on the
            // database collation. Loading, by contrast, always ignores case.
            SystemSettings row = SystemSettingsBLL.Instance.Select.Where(a => a.Options == optName).ToOne();
            var tVal = val.GetType();
            bool isNew = row == null;
            row = row ?? new SystemSettings() { Options = optName};
            if (tVal.Equals(tbool))
            {
                row.@bool = val.ToBool();
            }
            else if (tVal.Equals(t32))
            {
                row.@int = val.ToInt();
            }
            else
            {
                row.@string = val?.ToString() ?? string.Empty;
            }
            // Existing rows are updated. A key with no row gets a new row inserted.
            var r = isNew ? SystemSettingsBLL.Instance.Insert(row) : SystemSettingsBLL.Instance.Update.SetDto(row).Where(a => a.Options == row.Options).ExecuteAffrows();
            result = r > 0;
            // If two rows share a key, the update changes both and r is 2. That is logged as a
            // conflict, and the method still returns true.
            if (r > 1) { LogHelper.Error(@"系统参数同名冲突：" + optName); }
            return result;
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are compiled only into DEBUG
        /// builds. It names up to ten properties that have no DBKey, logs them and then throws.
        /// </summary>
        [Conditional("DEBUG")]
        private void pickUpLostOpts()
        {
            var settingsKeys = getPropInfos().Where(a => !Attribute.IsDefined(a, typeof(DBKeyAttribute)));
            if (settingsKeys.Count() > 0)
            {
                LogHelper.Error(@"注意：系统中未配置的参数:" + string.Join(@"|", settingsKeys.Take(10).Select(a => a.Name)));
                throw new Exception(@"请处理！");
            }
        }
        #endregion
    }
}
