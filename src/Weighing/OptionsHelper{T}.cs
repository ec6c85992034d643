/*
 * Keeps one lazily loaded instance of a settings model T whose public properties mirror rows of
 * the system settings table, each row keyed by the property's option key. The first read of
 * Options loads every row by key, copies typed values into the model, and writes the model's
 * default for any key with no row. Callers change the shared model object, then persist it with
 * SaveOption, UpdateOptionByName or SaveAllOptions. Bool and int values go to typed columns and
 * everything else is stored as text. Refresh drops the instance, and until Options is read again
 * every save and load call does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 配置文件读取操作
    /// </summary>
    /// <typeparam name="T">实体类型，包含 T 类型的所有属性，如 NewsOption,GeneralSetting</typeparam>
    public class OptionsHelper<T> where T : SettingModel, new()
    {
        /// <summary>
        /// Private, so that only InitData creates the single instance.
        /// </summary>
        private OptionsHelper()
        {
        }

        #region 静态字段

        /// <summary>
        /// Null until the first Options read, and null again after Refresh; the save and load
        /// methods check it and skip their work while it is null.
        /// </summary>
        private static OptionsHelper<T> instance = null;

        /// <summary>
        /// Starts with the values new T() gives, and these become the stored defaults for keys that
        /// have no row yet.
        /// </summary>
        private readonly T innerModel = new T();

        private static readonly object lockObject = new object();

        /// <summary>
        /// Static in a generic class, so each closed type T has its own cached property list.
        /// </summary>
        private static PropertyInfo[] infoCache;

        /// <summary>
        /// 获取强类型配置数据
        /// </summary>
        public static T Options
        {
            get
            {
                // Loads from the database on first use; later reads return the same model object,
                // so a change made to it is seen by every caller even before it is saved.
                InitData();
                return instance.innerModel;
            }
        }

        #endregion 静态字段

        /// <summary>
        /// 重新初始化选项值
        /// </summary>
        public static void Refresh()
        {
            // Only clears the reference; the next Options read builds a new model and reloads
            // every key from the database.
            instance = null;
        }

        /// <summary>
        /// 保存强类型选项实体的所有数值到数据库中，此方法会覆盖原有的值
        /// </summary>
        public static int SaveAllOptions()
        {
            // Without a loaded instance there is nothing to save, so 0 is returned without
            // touching the database.
            if (instance == null)
                return 0;

            //字符串使用 string.Empty，布尔值默认为 false，数值默认为 0

            PropertyInfo[] pros = GetPropertyInfos();

            SystemSettingsBLL bc = SystemSettingsBLL.Instance;
            ParameterExpression pe = Expression.Parameter(typeof(SystemSettingsEntity));
            // Fetches every row whose Options column is not empty, built as the expression b =>
            // b.Options != "".
            List<SystemSettingsEntity> list = bc.GetList(Expression.Lambda<Func<SystemSettingsEntity, bool>>(Expression.NotEqual(Expression.Property(pe, typeof(SystemSettingsEntity).GetMethod("get_Options")), Expression.Constant("", typeof(string))), pe));

            foreach (var pro in pros)
            {
                string optName = GetSettingItemKey(pro);
                object value = pro.GetValue(instance.innerModel);
                // Properties whose value is null are skipped, so any existing row for them goes to
                // BulkInsert unchanged.
                if (optName.IsEmpty() || value == null)
                    continue;

                #region Enumerable.FirstOrDefault(list, b => b.Options == optName)

                Type typeBool = typeof(bool);
                Type typeInt = typeof(int);

                bool isAdd = false;
                // Matching here is exact and case-sensitive, unlike the case-insensitive match
                // UpdateData uses when loading.
                SystemSettingsEntity entity = list.FirstOrDefault(b => b.Options == optName);
                if (entity == null)
                {
                    entity = new SystemSettingsEntity { Remarks = "英文小括号中的内容请勿随意更改" };
                    isAdd = true;
                }

                Type type = value.GetType();
                entity.Options = optName;
                // The runtime type picks the column: a bool true sets @bool, an int 5 sets @int,
                // and a double 1.5 is stored as the text "1.5".
                if (type.Equals(typeBool))
                {
                    entity.@bool = value.ToBool();
                }
                else if (type.Equals(typeInt))
                {
                    entity.@int = value.ToInt32();
                }
                else
                {
                    entity.@string = value?.ToString() ?? string.Empty;
                }

                // Only new entities are appended; existing ones are already in the list and were
                // changed in place.
                if (isAdd)
                {
                    list.Add(entity);
                }

                #endregion
            }

            // The whole list, with the rows fetched earlier and the new ones, is handed to
            // BulkInsert, and its count is returned.
            return SystemSettingsBLL.Instance.BulkInsert(list);
        }

        /// <summary>
        /// 保存多个配置项的值，使用反射，注意性能开销
        /// </summary>
        /// <param name="optNames">配置项对应的类成员（属性）名称</param>
        public static void SaveOption(params string[] optNames)
        {
            if (instance == null)
                return;

            PropertyInfo[] pros = GetPropertyInfos();
            foreach (var optName in optNames)
            {
                // Property names match case-sensitively here, and names that match no property are
                // skipped silently.
                PropertyInfo pro = pros.Where(b => b.Name.Equals(optName)).FirstOrDefault();
                if (pro == null)
                    continue;

                // Each named property is written by its own Save call, so every name costs one
                // database lookup and one write.
                instance.Save(GetSettingItemKey(pro), pro.GetValue(instance.innerModel));
            }
        }

        /// <summary>
        /// 加载某个配置
        /// </summary>
        /// <param name="optName">选项名称</param>
        /// <returns>OptionName 属性的值</returns>
        public static object LoadOption(string optName)
        {
            // Returns null when no instance is loaded, and also when no property name matches,
            // ignoring case.
            if (instance == null)
                return null;

            //加载属性值
            return GetPropertyInfos().Where(b => b.Name.Equals(optName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault()?.GetValue(instance.innerModel);
        }

        /// <summary>
        /// 更新某个配置
        /// </summary>
        /// <param name="optName">需要更改的属性名称</param>
        /// <param name="value">属性值</param>
        public static void UpdateOptionByName(string optName, object value)
        {
            if (instance == null)
                return;

            //更新指定属性的值
            PropertyInfo pro = GetPropertyInfos().Where(b => b.Name.Equals(optName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (pro != null)
            {
                // Reflection throws here if value cannot be assigned to the property's type.
                pro.SetValue(instance.innerModel, value);
                // The value is saved under the matched property's exact name, since SaveOption
                // matches names case-sensitively.
                SaveOption(pro.Name);
            }
        }

        #region 私有方法

        /// <summary>
        /// 使用反射获取属性集合
        /// </summary>
        /// <returns></returns>
        private static PropertyInfo[] GetPropertyInfos()
        {
            if (infoCache == null)
            {
                // GetProperties returns the public properties of T, so every public property is
                // treated as a setting.
                infoCache = typeof(T).GetProperties();
            }
            return infoCache;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <remarks>每次访问时,判断实例是否为空,避免重复创建对象</remarks>
        private static void InitData()
        {
            // The unlocked check keeps reads after loading from taking the lock. The second check
            // inside the lock stops two threads that both saw null from loading twice.
            if (instance == null)//双层锁
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        // The instance is published only after UpdateData finishes, so no other
                        // thread can see it with values still loading.
                        OptionsHelper<T> created = new OptionsHelper<T>();
                        //从数据库中读取配置项的值
                        created.UpdateData();
                        instance = created;
                    }
                }
            }
        }

        /// <summary>
        /// 获取设置项的类型和值
        /// </summary>
        private void UpdateData()
        {
            #region 类成员（属性）

            Type typeBool = typeof(bool);
            Type typeInt = typeof(int);
            Type typeFloat = typeof(float);
            Type typeDouble = typeof(double);
            Type typeDecimal = typeof(decimal);
            Type typeString = typeof(string);

            PropertyInfo[] pros = GetPropertyInfos();

            //在数据库中查询配置项
            string options = $"Options in({string.Join(",", pros.Select(b => $"'{GetSettingItemKey(b)}'"))})";
            List<SystemSettingsEntity> list = SystemSettingsBLL.Instance.GetList(options);

            foreach (var pro in pros)
            {
                string optName = GetSettingItemKey(pro);
                Type type = pro.PropertyType;

                // Keys are matched ignoring case, so a row named title still fills the property
                // Title.
                SystemSettingsEntity entity = list.FirstOrDefault(b => b.Options.Equals(optName, StringComparison.OrdinalIgnoreCase));
                if (entity != null)
                {
                    // A row whose typed column is null, or whose text fails to parse, leaves the
                    // property at its default.
                    if (type.Equals(typeBool))
                    {
                        if (entity.@bool.HasValue)
                        {
                            pro.SetValue(innerModel, entity.@bool);
                        }
                    }
                    else if (type.Equals(typeInt))
                    {
                        if (entity.@int.HasValue)
                        {
                            pro.SetValue(innerModel, entity.@int);
                        }
                    }
                    else if (type.Equals(typeString))
                    {
                        if (entity.@string != null)
                        {
                            pro.SetValue(innerModel, entity.@string);
                        }
                    }
                    else if (type.Equals(typeFloat))
                    {
                        float value;
                        // Float, double and decimal values are kept in the text column and parsed
                        // back here.
                        if (float.TryParse(entity.@string, out value))
                        {
                            pro.SetValue(innerModel, value);
                        }
                    }
                    else if (type.Equals(typeDouble))
                    {
                        double value;
                        if (double.TryParse(entity.@string, out value))
                        {
                            pro.SetValue(innerModel, value);
                        }
                    }
                    else if (type.Equals(typeDecimal))
                    {
                        decimal value;
                        if (decimal.TryParse(entity.@string, out value))
                        {
                            pro.SetValue(innerModel, value);
                        }
                    }
                    else
                    {
                        // Any other property type with a matching row stops the whole load with an
                        // exception. The instance is then never published, so the next Options
                        // read tries again.
                        throw new Exception("类型不受支持");
                    }
                }
                else
                {
                    // No row for this key: the model's current default is written as a new row, so
                    // later saves find it.
                    entity = new SystemSettingsEntity();
                    #region 为设置项初始化默认值，保存到数据库中
                    entity.Options = optName;
                    if (type.Equals(typeBool))
                    {
                        entity.@bool = pro.GetValue(innerModel).ToBool();
                    }
                    else if (type.Equals(typeInt))
                    {
                        entity.@int = pro.GetValue(innerModel).ToInt32();
                    }
                    else
                        entity.@string = pro.GetValue(innerModel)?.ToString() ?? string.Empty;

                    // Rows are saved one at a time while loading, so the first load of a model
                    // with many missing keys makes one write per key.
                    SystemSettingsBLL.Instance.Save(entity, entity.Options);
                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// 获取类成员对应的设置项的Key
        /// </summary>
        /// <param name="pro">类成员</param>
        /// <returns></returns>
        private static string GetSettingItemKey(PropertyInfo pro)
        {
            // For example, a property Port with an OptionAttribute naming "COM" gives "COM"; with
            // no attribute, or an empty name, it gives "Port".
            string optName = pro.Name;
            if (Attribute.IsDefined(pro, typeof(OptionAttribute)))
            {
                OptionAttribute attribute = Attribute.GetCustomAttribute(pro, typeof(OptionAttribute)) as OptionAttribute;
                string optDBName = attribute.Name;
                if (!optDBName.IsEmpty()) optName = optDBName;
            }

            return optName;
        }

        /// <summary>
        /// 单条更新配置项的值
        /// </summary>
        /// <param name="optName">配置项名称</param>
        /// <param name="value">配置值</param>
        /// <returns></returns>
        private bool Save(string optName, object value)
        {
            bool result = false;
            // A blank key or a null value saves nothing and returns false.
            if (string.IsNullOrWhiteSpace(optName) || value == null)
                return result;

            #region 条件表达式树

            Type typeBool = typeof(bool);
            Type typeInt = typeof(int);

            SystemSettingsBLL bc = SystemSettingsBLL.Instance;
            ParameterExpression pe = Expression.Parameter(typeof(SystemSettingsEntity));
            // Looks up the row by exact equality on Options, built as b => b.Options == optName;
            // with no match, a new entity carrying the key is made.
            SystemSettingsEntity entity = bc.Get(Expression.Lambda<Func<SystemSettingsEntity, bool>>(Expression.Equal(Expression.Property(pe, typeof(SystemSettingsEntity).GetMethod("get_Options")), Expression.Constant(optName)), pe));

            #endregion

            #region Entity

            Type type = value.GetType();
            entity = entity ?? new SystemSettingsEntity { Options = optName };
            if (type.Equals(typeBool))
            {
                entity.@bool = value.ToBool();
            }
            else if (type.Equals(typeInt))
            {
                entity.@int = value.ToInt32();
            }
            else
            {
                entity.@string = value?.ToString() ?? string.Empty;
            }

            #endregion

            // Success means at least one row was affected. More than one is logged as duplicate
            // rows for the key, and the method still returns true.
            int dbRecordAffectedRowCount = SystemSettingsBLL.Instance.Save(entity, entity.Options);
            result = dbRecordAffectedRowCount > 0;
            if (dbRecordAffectedRowCount > 1)
            {
                LogHelper.Error("该系统设置项在数据库上存在重复数据" + optName);
            }
            return result;
        }

        /// <summary>
        /// 检查
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void CheckSettingsModelOption()
        {
            //  若类成员未使用 OptionAttribute 特性修饰，则抛出异常
            IEnumerable<PropertyInfo> pros = GetPropertyInfos().Where(u => !u.IsDefined(typeof(OptionAttribute)));
            // For example, with 12 unmarked properties the log names the first 10 and the
            // exception reports 12.
            int count = pros.Count();
            if (count > 0)
            {
                IEnumerable<string> proNames = from a in pros.Take(10) select a.Name;
                LogHelper.Error("以下类成员缺少特性<OptionAttribute>：" + string.Join("、", proNames));

                throw new Exception($"类 {typeof(T).FullName} 中不符合规范的类成员数为 {count}。");
            }
        }

        #endregion 私有方法
    }
}
