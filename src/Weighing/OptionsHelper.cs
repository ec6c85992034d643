/*
 * Keeps the OptionAttribute-marked properties of IOptions objects in step with rows of a settings
 * store reached through SystemSettingsBLL.Instance. Each attribute name keys one row, and the
 * property's type picks whether the value lives in the row's bool, int or string column.
 * LoadOptions copies stored values into properties and writes current property values back as
 * defaults for missing rows or empty columns, while SaveAllOptions and the SaveOption overloads
 * push property values to the store. The static constructor compares the machine's CPU id with a
 * stored one and raises MachineIsChanged when a non-empty stored id differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 系统配置辅助类
    /// </summary>
    public static class OptionsHelper
    {
        #region Public Methods

        /// <summary>
        /// 加载配置
        /// </summary>
        /// <param name="options"></param>
        public static int LoadOptions(this IOptions options)
        {
            // Stays -1 only for a null target, so callers can tell that apart from an object with
            // zero option properties.
            int count = -1;
            if (options != null)
            {
                #region 读取数据
                Type boolType = typeof(bool);
                Type intType = typeof(int);
                Type stringType = typeof(string);
                // All rows are read once and matched in memory; if two rows share a name,
                // FirstOrDefault takes the first in list order.
                List<SystemSettingsEntity> settings = GetSettingsBll().GetList();
                // Missing rows are collected for one insert and rows with an empty column for one
                // update, both written after the loop.
                List<SystemSettingsEntity> newSettings = new List<SystemSettingsEntity>();
                List<SystemSettingsEntity> updateSettings = new List<SystemSettingsEntity>();
                IEnumerable<PropertyInfo> properties = options.GetOptionProperties();
                // Counts every attribute-marked property, including ones with a blank name that
                // are only logged and skipped.
                count = properties.Count();
                foreach (PropertyInfo property in properties)
                {
                    var optionName = property.GetCustomAttribute<OptionAttribute>()?.Name;
                    if (!string.IsNullOrWhiteSpace(optionName))
                    {
                        Type propertyType = property.PropertyType;
                        var value = property.GetValue(options);
                        // A null string property is turned into an empty string first, so both the
                        // property and any default written for it hold that instead of null.
                        if (value == null && propertyType.Equals(stringType))
                        {
                            value = string.Empty;
                            property.SetValue(options, value);
                        }
                        SystemSettingsEntity setting = settings.FirstOrDefault(s => s.Options == optionName);
                        if (setting != null)
                        {
                            try
                            {
                                if (propertyType.Equals(boolType))
                                {
                                    // A stored value wins over the property's default; the
                                    // property only fills an empty column. Example: property true,
                                    // row column null, so the row becomes true and is queued; row
                                    // false, so the property becomes false.
                                    if (setting.@bool.HasValue)
                                    {
                                        property.SetValue(options, setting.@bool.Value);
                                    }
                                    else
                                    {
                                        setting.@bool = value.ToBoolean();
                                        updateSettings.Add(setting);
                                    }
                                }
                                else if (propertyType.Equals(intType))
                                {
                                    if (setting.@int != null)
                                    {
                                        property.SetValue(options, setting.@int);
                                    }
                                    else
                                    {
                                        setting.@int = value.ToInt32();
                                        updateSettings.Add(setting);
                                    }
                                }
                                else
                                {
                                    if (setting.@string != null)
                                    {
                                        try
                                        {
                                            // Covers any type other than bool and int, e.g. a
                                            // double stored as text; text that ChangeType can't
                                            // convert is replaced by the property's current value
                                            // and queued for update.
                                            var converted = Convert.ChangeType(setting.@string, propertyType);
                                            property.SetValue(options, converted);
                                        }
                                        catch (Exception)
                                        {
                                            setting.@string = value?.ToString();
                                            updateSettings.Add(setting);
                                        }
                                    }
                                    else if (value != null)
                                    {
                                        setting.@string = value?.ToString();
                                        updateSettings.Add(setting);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any other failure, such as SetValue rejecting the stored type,
                                // leaves this property unchanged and its row unqueued.
                                continue;
                            }
                        }
                        else
                        {
                            // A property with no row gets one holding its current value, in the
                            // column its type selects.
                            setting = new SystemSettingsEntity();
                            setting.Options = optionName;
                            if (propertyType.Equals(boolType))
                            {
                                setting.@bool = value.ToBoolean();
                            }
                            else if (propertyType.Equals(intType))
                            {
                                setting.@int = value.ToInt32();
                            }
                            else
                            {
                                setting.@string = value?.ToString();
                            }
                            newSettings.Add(setting);
                        }
                    }
                    else
                    {
                        LogHelper.Error(MsSql.af(1907849004));
                    }
                }
                #endregion 读取数据
                int affected = 0;
                #region 插入默认值 
                // Inserts run before updates, each as a single call with the whole batch.
                if (newSettings.Count > 0)
                {
                    affected += GetSettingsBll().InsertOption(newSettings.ToArray());
                }
                #endregion
                #region 更新空值
                if (updateSettings.Count > 0)
                {
                    affected += GetSettingsBll().UpdateOption(updateSettings.ToArray());
                }
                #endregion
            }
            else
            {
                LogHelper.Error(MsSql.af(1907849079));
            }
            return count;
        }

        /// <summary>
        /// Every store access in this class goes through the same BLL singleton.
        /// </summary>
        private static SystemSettingsBLL GetSettingsBll()
        {
            return SystemSettingsBLL.Instance;
        }
        /// <summary>
        /// Written only through SetMachineIsChanged from CheckMachine, so it reflects the check
        /// made when the static constructor ran.
        /// </summary>
        private static bool machineIsChanged;
        /// <summary>
        /// 系统是否发生变化
        /// </summary>
        public static bool MachineIsChanged { get => machineIsChanged; }

        /// <summary>
        /// The station settings (SysOptions.Instance).
        /// </summary>
        public static SysOptions Options { get => SysOptions.Instance; }
        /// <summary>
        /// 保存所有配置 (of Options, the station settings)
        /// </summary>
        public static int SaveAllOptions()
        {
            // Delegates to the extension overload with the SysOptions singleton.
            return Options.SaveAllOptions();
        }
        /// <summary>
        /// 保存所有配置
        /// </summary>
        /// <param name="options"></param> 
        public static int SaveAllOptions(this IOptions options)
        {


            DateTime start = DateTime.Now;
            // Unlike LoadOptions, nothing is read first: every named property yields a fresh
            // entity, all stamped with the same time and sent in one update.
            var properties = options.GetOptionProperties();
            List<SystemSettingsEntity> settings = new List<SystemSettingsEntity>();
            string optionName;
            Type propertyType;
            Type intType = typeof(int);
            Type boolType = typeof(bool);
            DateTime now = DateTime.Now;
            foreach (PropertyInfo item in properties)
            {
                optionName = item.GetCustomAttribute<OptionAttribute>()?.Name;
                if (!string.IsNullOrWhiteSpace(optionName))
                {
                    var value = item.GetValue(options);

                    propertyType = item.PropertyType;
                    SystemSettingsEntity setting = new SystemSettingsEntity();
                    setting.Options = optionName;
                    if (propertyType.Equals(intType))
                    {
                        setting.@int = value.ToInt32();
                    }
                    else if (propertyType.Equals(boolType))
                    {
                        setting.@bool = value.ToBoolean();
                    }
                    else
                    {
                        setting.@string = value?.ToString();
                    }
                    setting.updated_time = now;
                    settings.Add(setting);
                }
            }
            // The figure that is checked is re-measured after the update, so it covers building
            // the rows and the store call.
            double seconds = (DateTime.Now - start).TotalSeconds;
            int result = GetSettingsBll().UpdateOption(settings.ToArray());
            seconds = (DateTime.Now - start).TotalSeconds;
            if (seconds > 1000)
            {
                LogHelper.Debug(string.Format(MsSql.af(1907848860), seconds));
            }
            return result;
        }
        /// <summary>
        /// 获取选项值
        /// </summary>
        /// <param name="options"></param>
        /// <param name="optionName"></param>
        /// <returns></returns> 
        public static object GetOption(this IOptions options, string optionName)
        {
            object result = null;
            if (options != null)
            {
                // The first property whose attribute name matches is used; no match or a null
                // target gives null, which callers can't tell apart from a property whose value is
                // null.
                PropertyInfo property = options.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttribute<OptionAttribute>()?.Name == optionName);
                if (property != null)
                {
                    result = property?.GetValue(options);

                }
            }
            return result;

        }
        /// <summary>
        /// 更新系统设置到数据库
        /// </summary>
        /// <typeparam name="TOption"></typeparam>
        /// <typeparam name="TProp"></typeparam>
        /// <param name="option"></param>
        /// <param name="exp"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static TOption SaveOption<TOption, TProp>(this TOption option, Expression<Func<TOption, TProp>> exp, TProp value)
              where TOption : IOptions
              where TProp : IComparable, IConvertible
        {
            try
            {
                // A null option or expression returns the option untouched without logging.
                if (option != null && exp != null)
                {
                    var memberName = exp.GetMemberName();
                    // The name is looked up on the runtime type, so it must match a public
                    // property there.
                    var property = option.GetType().GetProperty(memberName);
                    var optionName = property?.GetCustomAttribute<OptionAttribute>()?.Name;
                    if (!string.IsNullOrWhiteSpace(optionName))
                    {
                        // The value is read back after setting, so what is saved is whatever the
                        // getter returns once the setter has run.
                        property.SetValue(option, value);
                        var propertyValue = property.GetValue(option);
                        // The returned row count is dropped; failures are logged inside, and the
                        // option is returned for chaining.
                        SaveOption(optionName, propertyValue);
                    }
                    else
                    {
                        LogHelper.Error(memberName + MsSql.af(1907848883));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(MsSql.af(1907848874) + ex.Message);
            }
            return option;
        }
        /// <summary>
        /// 保存系统设置到数据库
        /// </summary>
        /// <typeparam name="TOption"></typeparam>
        /// <typeparam name="TProp"></typeparam>
        /// <param name="option"></param>
        /// <param name="exp"></param>
        /// <returns></returns>
        public static TOption SaveOption<TOption, TProp>(this TOption option, Expression<Func<TOption, TProp>> exp)
              where TOption : IOptions
              where TProp : IComparable, IConvertible
        {
            try
            {
                if (option != null && exp != null)
                {
                    var memberName = exp.GetMemberName();
                    var property = option.GetType().GetProperty(memberName);
                    var optionName = property?.GetCustomAttribute<OptionAttribute>()?.Name;
                    if (!string.IsNullOrWhiteSpace(optionName))
                    {
                        // Saves the property's current value without assigning a new one.
                        var propertyValue = property.GetValue(option);

                        SaveOption(optionName, propertyValue);
                    }
                    else
                    {
                        LogHelper.Error(memberName + MsSql.af(1907848883));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(MsSql.af(1907848874) + ex.Message);
            }
            return option;
        }

        /// <summary>
        /// Saves the named options of Options with their current values (names as the Option
        /// attributes give them, as GetOption reads them); unknown names save nothing. True when
        /// every named option was saved.
        /// </summary>
        public static bool SaveOption(params string[] optNames)
        {
            // Starts true and is and-ed per name, so one failure gives false while the rest are
            // still saved. Example: names A and B with A unknown, so GetOption yields null,
            // SaveOption is skipped for A, B is saved, and the result is false. An empty list
            // returns true.
            bool saved = true;
            foreach (string optName in optNames)
            {
                object value = Options.GetOption(optName);
                saved &= value != null && SaveOption(optName, value) > 0;
            }
            return saved;
        }

        /// <summary>
        /// 保存具体的项
        /// </summary>
        /// <param name="optionName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int SaveOption(string optionName, object value)
        {
            int result = 0;
            // A blank name writes nothing and returns 0.
            if (!string.IsNullOrWhiteSpace(optionName))
            {
                try
                {
                    SystemSettingsEntity setting = GetSettingsBll().GetOption(optionName);
                    // A null value throws here; the exception is caught below, logged, and 0 is
                    // returned.
                    var valueType = value.GetType();
                    // An existing row is reused, so columns other than the one set keep their
                    // stored content.
                    if (setting == null)
                    {
                        setting = new SystemSettingsEntity();
                        setting.Options = optionName;
                    }
                    // The column follows the value's runtime type, not a property's declared type:
                    // a boxed int 5 goes to the int column, while a long 5 is stored as the text
                    // "5".
                    if (valueType.Equals(typeof(bool)))
                    {
                        setting.@bool = value.ToBoolean();
                    }
                    else if (valueType.Equals(typeof(int)))
                    {
                        setting.@int = value.ToInt32();
                    }
                    else
                    {
                        setting.@string = value?.ToString();
                    }
                    result = GetSettingsBll().UpdateOption(setting);
                    // More than one affected row is logged with the option name, but the count is
                    // still returned, and SaveOption(params) counts any value above 0 as success.
                    if (result > 1)
                    {
                        LogHelper.Error(MsSql.af(1907848909) + optionName);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(string.Format(MsSql.af(1907848928), optionName, value, ex.Message));
                }
            }
            return result;
        }
        /// <summary>
        /// 获取重复的key
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<string, string>> CheckDupOptions(this IOptions options)
        {
            // An empty result is returned for a null target or when no names repeat.
            IEnumerable<KeyValuePair<string, string>> duplicates = new List<KeyValuePair<string, string>>();
            if (options != null)
            {
                // Each pair holds the attribute name as key and the property name as value; blank
                // or null names group together like any other key.
                var pairs = options.GetOptionProperties().Select(p => new KeyValuePair<string, string>(p.GetCustomAttribute<OptionAttribute>()?.Name, p.Name)).ToList();
                if (pairs != null && pairs.Count() > 0)
                {
                    // The query is lazy, so the count check, the logging and each caller
                    // enumeration all regroup the materialized pairs. Example: properties A and B
                    // both named Port give both pairs from one group of two.
                    duplicates = pairs.GroupBy(p => p.Key).Where(g => g.Count() > 1).SelectMany(g => g);
                    if (duplicates.Count() > 0)
                    {
                        LogHelper.Error(MsSql.af(1907848711) + duplicates.SerializeObject(false, MsSql.af(1907798342)));
                    }
                }
            }
            return duplicates;
        }

        /// <summary>
        /// Selects by attribute presence alone, whatever its Name, from the public properties of
        /// the runtime type.
        /// </summary>
        private static IEnumerable<PropertyInfo> GetOptionProperties(this object target)
        {
            var attributeType = typeof(OptionAttribute);
            return target.GetType().GetProperties().Where(p => p.GetCustomAttribute(attributeType) != null);
        }
        /// <summary>
        /// 静态构造函数
        /// 加载系统cpuid
        /// </summary>
        static OptionsHelper()
        {
            // Runs once, before the first use of any OptionsHelper member; exceptions inside the
            // check are caught and logged there.
            CheckMachine();
        }
        static void CheckMachine()
        {
            try
            {
                // A blank CPU id skips all reads and writes, leaving MachineIsChanged false.
                string cpuId = WMIHelper.GetCpuId();
                if (!string.IsNullOrWhiteSpace(cpuId))
                {

                    var setting = GetSettingsBll().GetOption(MsSql.af(1907848754));
                    if (setting != null)
                    {
                        var savedCpuId = setting.@string;
                        // On a mismatch the flag is raised only if the stored id was non-empty,
                        // then the stored id is replaced so the next start compares against this
                        // machine. Example: stored empty and current X means no flag and X is
                        // stored; stored Y and current X means the flag is raised and X is stored.
                        if (savedCpuId != cpuId && cpuId != savedCpuId)
                        {
                            if (!string.IsNullOrWhiteSpace(savedCpuId))
                            {
                                SetMachineIsChanged(true);
                                LogHelper.Trace(MsSql.af(1907848749));
                            }
                            setting.@string = cpuId;
                            GetSettingsBll().UpdateOption(setting);
                        }
                    }
                    else
                    {
                        // With no row yet, the current id is inserted and the flag stays false.
                        setting = new SystemSettingsEntity();
                        setting.Options = MsSql.af(1907848754);
                        setting.@string = cpuId;
                        GetSettingsBll().InsertOption(setting);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(MsSql.af(1907848774) + ex.Message);
            }
        }
        #endregion Public Methods
        /// <summary>
        /// The only writer of machineIsChanged; CheckMachine calls it only with true.
        /// </summary>
        private static void SetMachineIsChanged(bool changed)
        {
            machineIsChanged = changed;
        }


    }
}
