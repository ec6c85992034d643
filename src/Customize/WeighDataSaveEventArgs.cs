/*
 * Carries a weigh record's data dictionary and serial number into BeforeSavingInProcess, with
 * flags for first, one-time and manual weighing.
 */
using System;
using System.Collections.Generic;

namespace Customize
{
	public class WeighDataSaveEventArgs : EventArgs
	{
		public Dictionary<string, object> DataDic { get; set; }
		public string SerialNumber { get; set; }
		public bool IsFirstWeigh { get; set; }
		public bool IsOneTimeWeigh { get; set; }
		public bool IsManualWeigh { get; set; }
	}
}
