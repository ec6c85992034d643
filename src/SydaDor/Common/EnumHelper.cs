/*
 * Converts between enum values, their Description attribute text, their integer values and
 * case-insensitive name strings, falling back to defaults instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace SydaDor.Common
{
	public class EnumHelper
	{
		public EnumHelper()
		{
		}

		public static string GetDescription(Enum en)
		{
			var memInfo = en.GetType().GetMember(en.ToString());
			if (memInfo != null && memInfo.Length > 0)
			{
				DescriptionAttribute[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
				if (attrs != null && attrs.Length > 0)
				{
					return attrs[0].Description;
				}
			}
			// This line is also reached when the value has no single named member; for example, an
			// undefined 42 has ToString "42", finds no member, and returns "42".
			return en.ToString();
		}

		public static int GetValue<T>(T request)
		{
			if (request == null)
			{
				return 0;
			}

			try
			{
				// Null, a failed conversion and a genuine zero value all give 0, so the result
				// cannot tell them apart.
				return Convert.ToInt32(request);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public static T GetEnumModel<T>(string enumStr)
		{
			if (string.IsNullOrEmpty(enumStr))
			{
				return default(T);
			}

			T result;
			try
			{
				// Any parse failure, including a T that is not an enum, is caught and yields
				// default(T), the zero value for an enum.
				result = (T)Enum.Parse(typeof(T), enumStr, true);
			}
			catch (Exception)
			{
				result = default(T);
			}

			return result;
		}

		public static int GetEnumModelValue<T>(string enumStr)
		{
			return GetValue<T>(GetEnumModel<T>(enumStr));
		}
	}
}
