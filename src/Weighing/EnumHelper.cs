/*
 * Turns enum values into display text and back. GetDescription reads a member's
 * DescriptionAttribute and falls back to the member name. EnumToDictionary and EnumToList walk
 * every value of T and pair its name with that description. GetEnumModel and GetValue return
 * defaults instead of throwing, and GetEnumModelValue chains the two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Weighing
{
    /// <summary>
    /// 枚举帮助类
    /// </summary>
    public class EnumHelper
    {

        /// <summary>
        /// 获取枚举的描述
        /// </summary>
        /// <returns>枚举描述</returns>
        public static string GetDescription(Enum en)
        {
            Type type = en.GetType();   //获取类型

            // For a value with no single named member, such as 99 or a flags combination, ToString
            // gives "99" or "A, B". GetMember then finds nothing, and that text is returned.
            MemberInfo[] memInfo = type.GetMember(en.ToString());   //获取成员

            if (memInfo != null && memInfo.Length > 0)
            {
                DescriptionAttribute dattr = (DescriptionAttribute)Attribute.GetCustomAttribute(memInfo[0], typeof(DescriptionAttribute), false);    //获取描述特性

                // A description that is empty or only whitespace counts as missing, so the name is
                // used instead.
                if (!string.IsNullOrWhiteSpace(dattr?.Description))  //如果不为空，则返回文本
                {
                    return dattr?.Description;
                }
            }

            return en.ToString();
        }

        public static Dictionary<string, string> EnumToDictionary<T>()
        {

            Type t = typeof(T);

            if (!t.IsEnum) throw new ArgumentException("不是枚举类型！", "T");

            Dictionary<string, string> dic = new Dictionary<string, string>();

            foreach (Enum item in Enum.GetValues(t))

            {

                var itemStr1 = item.ToString();

                var itemStr2 = GetDescription(item);

                // Keys must be unique. Two members that share one value give the same ToString
                // text, and Add then throws ArgumentException.
                dic.Add(itemStr1, itemStr2);

            }

            return dic;

        }

        /// <summary>
        /// 获取枚举类对应的Value 需要：
        /// using System;
        /// </summary>
        public static int GetValue<T>(T request)
        {
            if (request == null)
            {
                return 0;
            }
            try
            {
                // Enums convert through their underlying number. A value outside the int range, or
                // one that cannot become an int, lands in the catch and yields 0.
                return Convert.ToInt32(request);
            }
            catch (Exception ex)
            {
                return 0;
            }

        }
        /// <summary>
        /// 获取枚举对象，需要：
        /// using System;
        /// </summary>
        public static T GetEnumModel<T>(string enumStr)
        {
            if (string.IsNullOrEmpty(enumStr))
            {
                return default(T);
            }
            try
            {
                // Names match regardless of case, and numeric text such as "5" parses even when no
                // member has that value. Unknown text gives default(T), which is the zero value
                // for an enum.
                return (T)Enum.Parse(typeof(T), enumStr, true);
            }
            catch (Exception ex)
            {
                return default(T);
            }

        }

        /// <summary>
        /// 直接得到枚举的int类型值
        /// </summary>
        public static int GetEnumModelValue<T>(string enumStr)
        {
            // An empty or unknown name becomes default(T), so the result is 0, the same as for a
            // member whose value is 0.
            return EnumHelper.GetValue(GetEnumModel<T>(enumStr));
        }

        /// <summary>
        /// 枚举转换为列表
        /// </summary>
        public static List<EnumModel> EnumToList<T>()
        {
            Type t = typeof(T);
            if (!t.IsEnum) throw new ArgumentException("不是枚举类型！", "T");

            List<EnumModel> enumModels = new List<EnumModel>();
            foreach (Enum item in Enum.GetValues(t))
            {
                var itemName = item.ToString();

                var itemDescription = GetDescription(item);

                // Only Name, in lowercase, and Description are filled, so Index keeps 0.
                enumModels.Add(new EnumModel
                {
                    Name = itemName.ToLower(),
                    Description = itemDescription
                });
            }

            return enumModels;
        }
    }

    public class EnumModel
    {
        /// <summary>
        /// 索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
    }
}
