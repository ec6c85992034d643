/*
 * Reads the database connection settings through IniHelper.Read into static fields the first time
 * the class is used. The model text and its parsed type are not stored here but forwarded to
 * DatabaseConn through two proxy properties. The static constructor calls LoadConfig, which
 * overwrites every field's lookup-table initial value and parses the model into DbType. It also
 * passes the stored password through LicenseManage.Decode and ends by calling
 * Weighing.WinAPI.SetLocalInfo.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.IO.Ports;
using System.Management;

namespace SydaDor.Common
{
	public class DatabaseHelper
	{
		public static string DatabasePath = StringLookup.Get(413471653);

		public static string DatabasePathConfig = StringLookup.Get(413471684);

		public static string DatabaseName = StringLookup.Get(413471741);

		public static string PlatformDB = StringLookup.Get(413471502);

		public static string DatabaseUser = StringLookup.Get(413471519);

		public static string DatabasePassword = StringLookup.Get(413471507);

		public static string DatabaseURL = StringLookup.Get(413471564);

		public static string DatabasePort = StringLookup.Get(413471580);

		public static string sign_method = StringLookup.Get(413471569);

		/// <summary>
		/// Holds no state of its own; reads and writes go straight to DatabaseConn, so both classes
		/// see the same value.
		/// </summary>
		public static string DatabaseModel
		{
			get
			{
				return DatabaseConn.DatabaseModel;
			}
			set
			{
				DatabaseConn.DatabaseModel = value;
			}
		}

		public static DatabaseType DbType
		{
			get
			{
				return DatabaseConn.DbType;
			}
			set
			{
				DatabaseConn.DbType = value;
			}
		}

		/// <summary>
		/// Static field initializers run before this body, so the lookup-table values above are
		/// only starting values that LoadConfig replaces on first access to the class.
		/// </summary>
		static DatabaseHelper()
		{
			LoadConfig();
		}

		public DatabaseHelper()
		{
		}

		/// <summary>
		/// Public, so it can be called again later; each call rereads every setting, overwrites all
		/// fields and calls SetLocalInfo once more.
		/// </summary>
		public static void LoadConfig()
		{
			DatabaseModel = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413471614), StringLookup.Get(413471633), string.Empty);
			DatabaseType databaseType;
			// Matching ignores case, and Enum.TryParse also accepts numeric text; anything it
			// rejects sets DbType to Local, while the raw text stays in DatabaseModel.
			if (!Enum.TryParse<DatabaseType>(DatabaseModel, true, out databaseType))
			{
				DbType = DatabaseType.Local;
			}
			else
			{
				DbType = databaseType;
			}
			DatabaseName = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413471602), StringLookup.Get(413470879), string.Empty);
			// For PlatformDB, DatabaseURL, DatabaseUser and sign_method, the third argument uses
			// the same lookup key as that field's initializer.
			PlatformDB = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413470864), StringLookup.Get(413471502), string.Empty);
			DatabasePath = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413470911), StringLookup.Get(413470927), string.Empty);
			DatabaseURL = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413470958), StringLookup.Get(413471564), string.Empty);
			DatabasePort = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413470949), StringLookup.Get(413470970), string.Empty);
			DatabaseUser = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413470735), StringLookup.Get(413471519), string.Empty);
			// Only the password is passed through LicenseManage.Decode before being stored.
			DatabasePassword = LicenseManage.Decode(IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413470720), StringLookup.Get(413470736), string.Empty));
			sign_method = IniHelper.Read(StringLookup.Get(413471591), StringLookup.Get(413470758), StringLookup.Get(413471569), string.Empty);
			Weighing.WinAPI.SetLocalInfo();
		}
	}
}
