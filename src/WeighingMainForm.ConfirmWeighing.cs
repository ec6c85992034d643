/*
 * Confirms a weighing for the vehicle on the selected weighbridge. It reads the plate and field
 * values from the ComboBoxes in contentPanel2 and runs a chain of refusal checks: payment state,
 * blacklist, overload, repeat weighing, tare range and required fields. It then either updates the
 * record matched through car_planBLL or inserts a new one through weight_informationBLL. A
 * ConfirmGateContext built at the start carries the field names, values, serial number and flags,
 * and background threads for saving, uploads, gate opening and printing receive it after the
 * write. Form fields such as isAmountLocked, priceDigits and isPriceEditable are reset on each
 * call and read by later steps, and the per-bridge flag dictionaries and the confirm button are
 * updated on the way out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceKit.Device;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
	/// <summary>
	/// Returns false when the weighing is refused before anything is written. Returns true after a
	/// save, and also when the confirm button is re-armed instead of saving (overload gate option,
	/// order overload). Some true returns leave early and skip the shared tail: payment start,
	/// order progress failure and the debit-number update.
	/// </summary>
	[Aop]
	private bool ExecuteWeighing(CarInfo model, float modelZhongChe)
	{
		// The context is shared with every background thread started below, so the fields it holds
		// (Content, Remark, CarNumber, Message) must be set before each thread starts.
		ConfirmGateContext context = new ConfirmGateContext();
		context.Owner = this;
		// These three flags are reset at every call because later steps only ever set them.
		// isAmountLocked blocks the normal save, priceDigits holds the stored reweighing_count,
		// and isPriceEditable is passed to HandleGateSignalAsync.
		this.isAmountLocked = false;
		this.priceDigits = 0;
		this.isPriceEditable = true;
		Dictionary<string, object> dictionary;
		DataTable dataTable = new DataTable();
		// A weighing is only accepted while the payment process reports ContinuePayment; any other
		// state shows a message and refuses.
		if (this.paymentProcess.PaymentStatus != PaymentStatusEnum.ContinuePayment)
		{
			ShowMsg(StringResources.GetString(1031573992));
			return false;
		}
		// Weighbridge_Clicked values 1 to 4 pick a bridge; any other value falls back to bridge
		// one, the initial value.
		Weighbridge.Weighbridge weighbridge = this.weighbridgeOne;
		switch (this.weighParams.Weighbridge_Clicked)
		{
		case 1:
			weighbridge = this.weighbridgeOne;
			break;
		case 2:
			weighbridge = this.weighbridgeTwo;
			break;
		case 3:
			weighbridge = this.weighbridgeThree;
			break;
		case 4:
			weighbridge = this.weighbridgeFour;
			break;
		}
		// A zero argument means no reading was passed in, so the first instrument signal is parsed
		// instead. If that text does not parse, TryParse leaves modelZhongChe at 0.
		if (modelZhongChe == 0f)
		{
			float.TryParse(weighbridge.InstrumentSignal[0], out modelZhongChe);
		}
		context.IsForced = false;
		if (model != null)
		{
			// The model's MaxWeight is raised to the current reading, so it keeps the highest
			// value seen. For example, 38000 stays 38000 against a reading of 35000 but becomes
			// 41000 against 41000.
			if (model.MaxWeight < modelZhongChe)
			{
				model.MaxWeight = modelZhongChe;
			}
			// IsForced comes from the model's IsTaoyi flag. When set, it skips the repeat-weighing
			// check, forces the pizhongdoubled matching mode and overrides clrule on a new record.
			context.IsForced = model.IsTaoyi;
		}
		bool shouldPrint = false;
		context.IsAutoSave = true;
		context.IsManual = true;
		context.ItemControlNames = new List<string>();
		context.ItemNames = new List<string>();
		// Only ComboBoxes are collected. ItemControlNames and ItemNames are filled in step, so
		// index i in one list always pairs with index i in the other, and every later IndexOf
		// lookup relies on this.
		foreach (Control control in this.contentPanel2.Controls)
		{
			if (control is ComboBox)
			{
				string item = this.GetControlProperty(control, "Name");
				context.ItemControlNames.Add(item);
				context.ItemNames.Add(this.GetControlProperty(control, "Text"));
			}
		}
		// The weighing assumes a ComboBox named TxtCarNo is present among contentPanel2's
		// controls; its text is the plate used by every check below and is kept in Remark.
		int carNoIndex = context.ItemControlNames.IndexOf("TxtCarNo");
		context.Remark = context.ItemNames[carNoIndex];
		// The blacklist lookup is skipped while isAlarmRaised is set. Any returned row refuses the
		// weighing with a message naming the plate.
		if (this.sysOptions.BlacklistEnable && !this.isAlarmRaised)
		{
			string blacklistSql = StringResources.GetString(1031790499) + this.sysOptions.BlacklistTable + StringResources.GetString(1031573953) + EscapeSqlValue(context.ItemNames[carNoIndex]) + StringResources.GetString(1031701449);
			dataTable = weight_informationBLL.Instance.GetDataTable(blacklistSql, Array.Empty<object>());
			if (dataTable.Rows.Count > 0)
			{
				ShowMsg(context.ItemNames[carNoIndex] + "在进出厂黑名单里面，请管理员到地磅模块黑名单里面删除再称重");
				return false;
			}
		}
		decimal currentGross;
		decimal overloadLimit;
		// All four conditions must hold: gross parses, the manual overload option is on, the card
		// radio is checked and the limit field parses. Because && short-circuits, the limit field
		// is only read when the earlier ones pass. For example, gross 52000 against limit 49000
		// raises the alarm.
		if (decimal.TryParse(this.GetFieldText("TxtMaoZhong"), out currentGross) && this.sysOptions.IsOverloadManualCheck && this.cardRadio.Checked && decimal.TryParse(this.GetFieldText(StringResources.GetString(1031792067)), out overloadLimit) && currentGross > overloadLimit)
		{
			ShowMsg(currentGross.ToString(StringResources.GetString(1031573888)) + StringResources.GetString(1031712587) + this.weighParams.WeightUnit1 + StringResources.GetString(1031573628));
			LedSpeak(StringResources.GetString(1031573579));
			LedDisplay(currentGross.ToString(StringResources.GetString(1031573888)) + StringResources.GetString(1031712587) + this.weighParams.WeightUnit1, StringResources.GetString(1031573528), StringResources.GetString(1031758023), StringResources.GetString(1031794707));
			// After an overload alarm nothing is saved. Without the gate option the pending
			// auto-confirm is cleared and false is returned; with it, the confirm button is
			// re-armed and true is returned so the caller treats the step as handled.
			if (!this.sysOptions.IsOverloadGateOpen)
			{
				this.isAutoConfirmPending = false;
				return false;
			}
			this.isAutoConfirmPending = true;
			this.SetControlProperty(this.ConfirmButton, StringResources.GetString(1031705560), StringResources.GetString(1031680269));
			return true;
		}
		if (this.sysOptions.SaveYZTable)
		{
			this.LoadComboItems();
		}
		// An empty plate is refused here, after the overload check, so an overloaded vehicle with
		// no plate still gets the overload alarm first.
		if (context.ItemNames[carNoIndex] == string.Empty)
		{
			ShowMsg(context.ItemControlNames[carNoIndex] + StringResources.GetString(1031573513));
			return false;
		}
		// A plate saved too recently is refused. The elapsed time is measured from the save_time
		// of the first returned row. For example, with WeightShortTime 5 and a save 3 minutes ago,
		// TotalMinutes 3 <= 5 refuses. With StandardMergeWPC on, the plate equal to the configured
		// resource value is exempt.
		if (this.sysOptions.IsWeightShortTime && !context.IsForced)
		{
			string sql = StringResources.GetString(1031573752) + EscapeSqlValue(context.ItemNames[carNoIndex]) + StringResources.GetString(1031573659);
			dataTable = weight_informationBLL.Instance.GetDataTable(sql, Array.Empty<object>());
			if (dataTable.Rows.Count >= 1 && !string.IsNullOrEmpty(dataTable.Rows[0]["save_time"].ToString()))
			{
				DateTime d = Convert.ToDateTime(dataTable.Rows[0]["save_time"].ToString());
				TimeSpan value = DateTime.Now - d;
				if (value.TotalMinutes <= this.sysOptions.WeightShortTime && (!this.sysOptions.StandardMergeWPC || context.ItemNames[carNoIndex] != StringResources.GetString(1031786894)))
				{
					// The spoken and shown alarm fires at most once every 10 seconds through
					// lastAlarm, but the weighing is refused on every call inside the window.
					if (this.lastAlarm.AddSeconds(10.0) < DateTime.Now)
					{
						this.lastAlarm = DateTime.Now;
						string repeatAlarmText = StringResources.GetString(1031577471);
						LogHelper.Trace(repeatAlarmText);
						this.FillTemplate(repeatAlarmText);
						this.FillTemplateValues(repeatAlarmText);
						ShowMsg(MultiLanguage.Translate("ProceedingSpeechMsg_01", string.Empty));
						this.NotifyException(MultiLanguage.Translate("ProceedingSpeechMsg_01", string.Empty));
					}
					return false;
				}
			}
		}
		// The matching mode picks how car_planBLL matches the plate. A row in dataTable afterwards
		// selects the update path for an existing record; no row selects the insert path for a new
		// record.
		WeighingEnum weighingEnum = this.GetWeighingMode();
		if (context.IsForced)
		{
			weighingEnum = WeighingEnum.pizhongdoubled;
		}
		int matchedCount;
		dataTable = car_planBLL.Instance.MathWeighingCarNo(context.ItemNames[carNoIndex], weighingEnum, out matchedCount);
		decimal netFieldWeight = 0m;
		string deductCustName = string.Empty;
		string deductGoodsName = string.Empty;
		// payment_sound mirrors the sp_payment value written on the insert path and is later
		// compared to decide whether a deduction runs.
		string payment_sound = "before";
		decimal amount = 0m;
		decimal oldAmount = 0m;
		string orderNoText = string.Empty;
		// For pound type 5 with no matched plan and no force: a positive tare with a negative
		// screen net refuses the weighing, and a zero tare clears the net field. Without a
		// txtJingZhong control the weighing is refused and logged.
		if (this.IsPoundType5Selected() && dataTable.Rows.Count <= 0 && !context.IsForced)
		{
			if (this.contentPanel2.Controls.Find("txtJingZhong", false).Length != 0)
			{
				float fieldWeight;
				float.TryParse(this.GetControlProperty(this.contentPanel2.Controls.Find("txtPiZhong", false)[0], "Text"), out fieldWeight);
				if (fieldWeight > 0f)
				{
					if (float.TryParse(this.GetControlProperty(this.contentPanel2.Controls.Find("txtJingZhong", false)[0], "Text"), out fieldWeight) && fieldWeight < 0f)
					{
						ShowMsg(StringResources.GetString(1031794231));
						this.NotifyException(StringResources.GetString(1031577388));
						return false;
					}
				}
				else
				{
					this.SetControlProperty(this.contentPanel2.Controls.Find("txtJingZhong", false)[0], "Text", string.Empty);
				}
			}
			else
			{
				LogHelper.Error(StringResources.GetString(1031794206) + MultiLanguage.Translate(StringResources.GetString(1031674110), string.Empty) + ",无法进行皮重超界告警:");
				ShowMsg(StringResources.GetString(1031794206) + MultiLanguage.Translate(StringResources.GetString(1031674110), string.Empty) + ",无法进行皮重超界告警");
				return false;
			}
		}
		// Required fields are checked for a matched pound-type-5 weighing and for either weighing
		// mode; the insert path checks them again unless DoNotRequiredFirst is on.
		if ((dataTable.Rows.Count > 0 && this.IsPoundType5Selected()) || this.IsWeighingModeTwoSelected() || this.IsWeighingModeOneSelected())
		{
			if (!this.ValidateRequiredFields())
			{
				return false;
			}
		}
		if (this.IsPoundType5Selected())
		{
			// For pound type 5, the amount lock is set by a second weighing above
			// LoadingOverLoadWeight when SecondOverloadNotSaved is on, or by bridge 2 being active
			// under IsStandardAndOverload.
			if (modelZhongChe > this.sysOptions.LoadingOverLoadWeight && !this.weighParams.IsFirstWeight && this.sysOptions.SecondOverloadNotSaved)
			{
				this.isAmountLocked = true;
			}
			else if (this.sysOptions.IsStandardAndOverload && this.activeBridge == 2)
			{
				this.isAmountLocked = true;
			}
		}
		// CheckOverload receives isAmountLocked, which is always true inside this block.
		if (this.isAmountLocked)
		{
			string message = string.Empty;
			// When CheckOverload fails, the two status flags of the active bridge are set and nothing
			// is saved. Without the overload gate option false is returned; with it, the confirm
			// button is re-armed and true is returned.
			if (!this.CheckOverload(weighbridge, context.ItemControlNames, context.ItemNames, out message, this.isAmountLocked))
			{
				switch (this.weighParams.Weighbridge_Clicked)
				{
				case 1:
					this.StatusFlags[StringResources.GetString(1031796214)] = true;
					this.StatusFlags[StringResources.GetString(1031716842)] = true;
					break;
				case 2:
					this.BridgeTwoPermissions[StringResources.GetString(1031796214)] = true;
					this.BridgeTwoPermissions[StringResources.GetString(1031716842)] = true;
					break;
				case 3:
					this.BridgeThreePermissions[StringResources.GetString(1031796214)] = true;
					this.BridgeThreePermissions[StringResources.GetString(1031716842)] = true;
					break;
				case 4:
					this.BridgeFourPermissions[StringResources.GetString(1031796214)] = true;
					this.BridgeFourPermissions[StringResources.GetString(1031716842)] = true;
					break;
				}
				if (!this.sysOptions.IsOverloadGateOpen)
				{
					this.isAutoConfirmPending = false;
					return false;
				}
				this.isAutoConfirmPending = true;
				this.SetControlProperty(this.ConfirmButton, StringResources.GetString(1031705560), StringResources.GetString(1031680269));
				return true;
			}
		}
		// message2 collects one line per range alarm raised on the update path and ends up in
		// gravityLogText.
		string message2 = string.Empty;
		// Keys are case-insensitive, so a column name written with different casing by different
		// steps updates the same entry instead of adding a second one.
		dictionary = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		// A single timestamp is taken so that every time column written by this call carries the
		// same value.
		DateTime now = DateTime.Now;
		if (dataTable.Rows.Count > 0)
		{
			if (this.sysOptions.IsOverloadReweighing)
			{
				// The stored reweighing_count is kept in priceDigits and written back later
				// incremented by one.
				this.priceDigits = Utils.ObjToInt(dataTable.Rows[0]["reweighing_count"], 0);
			}
			string value2 = string.Empty;
			string value3 = string.Empty;
			string value4 = string.Empty;
			if (this.contentPanel2.Controls.Find("TxtMaoZhong", false).Length != 0)
			{
				value2 = context.ItemNames[context.ItemControlNames.IndexOf("TxtMaoZhong")];
			}
			if (this.contentPanel2.Controls.Find("txtPiZhong", false).Length != 0)
			{
				value3 = context.ItemNames[context.ItemControlNames.IndexOf("txtPiZhong")];
			}
			if (this.contentPanel2.Controls.Find("txtJingZhong", false).Length != 0)
			{
				value4 = context.ItemNames[context.ItemControlNames.IndexOf("txtJingZhong")];
			}
			// Only the number before the first space is kept, so "35200 kg" parses as 35200. A
			// leading space (index 0) is not cut, and that text then fails to parse and leaves 0.
			int spaceIndex = value2.IndexOf(" ");
			if (spaceIndex > 0)
			{
				value2 = value2.Substring(0, spaceIndex);
			}
			spaceIndex = value3.IndexOf(" ");
			if (spaceIndex > 0)
			{
				value3 = value3.Substring(0, spaceIndex);
			}
			spaceIndex = value4.IndexOf(" ");
			if (spaceIndex > 0)
			{
				value4 = value4.Substring(0, spaceIndex);
			}
			decimal value5;
			decimal.TryParse(value2, out value5);
			decimal value;
			decimal.TryParse(value3, out value);
			decimal value6;
			decimal.TryParse(value4, out value6);
			// An existing record needs both a gross and a tare on screen; either one at 0, or
			// unparsable, refuses the save.
			if (value5 == 0m || value == 0m)
			{
				ShowMsg(MultiLanguage.Translate("ManualBalanceClosedZero", string.Empty));
				this.NotifyException(MultiLanguage.Translate("ManualBalanceClosedZero", string.Empty));
				return false;
			}
			decimal lastWeight = Utils.ObjToDecimal(dataTable.Rows[0][StringResources.GetString(1031708800)], 0m);
			decimal compareWeight = 0m;
			decimal currentReading = modelZhongChe.ToDecimal();
			// The current reading is compared with the tare when it is below the stored weight,
			// otherwise with the gross. For example, reading 15000 with stored 40000 compares
			// against tare 15200, giving diff 200.
			if (currentReading < lastWeight)
			{
				compareWeight = value;
			}
			else
			{
				compareWeight = value5;
			}
			decimal diff = Math.Abs(currentReading - compareWeight);
			LogHelper.Trace(string.Format("本次重量{0}kg，上次重量{1}, 毛重重量{2}kg皮重重量{3}kg比较值{4}, 比较差值{5}", new object[]
			{
				currentReading,
				lastWeight,
				value5,
				value,
				compareWeight,
				diff
			}));
			// A deviation at or above OutRangeValue only triggers a snapshot; the weighing still
			// continues.
			if (this.sysOptions.OutRangeReWeighing && diff >= (decimal)this.sysOptions.OutRangeValue)
			{
				LogHelper.Trace(string.Format("与过称时头车重量偏差超过设置范围重，使用磅单皮重{0}覆盖当前流程皮重{1}", compareWeight, modelZhongChe));
				this.ExecuteSnapshotAsync(null, false);
			}
			this.isAmountLocked = false;
			if (this.sysOptions.IsOverloadReweighing)
			{
				decimal d2 = modelZhongChe.ToDecimal();
				// Each bound only applies when it is above 0: overloadTareWeight is the upper
				// limit and netAmount the lower. For example, with limits 20000 and 49000 a
				// reading of 50000 sets the lock and records an excess of 1000.
				if ((d2 > this.overloadTareWeight && this.overloadTareWeight > 0m) || (d2 < this.netAmount && this.netAmount > 0m))
				{
					string weightAlarmText = string.Empty;
					this.isAmountLocked = true;
					if (d2 > this.overloadTareWeight)
					{
						message2 += string.Format("中车重量超出预设值!当前称重{0}超出值{1}\r\n", d2, d2 - this.overloadTareWeight);
						weightAlarmText = string.Format("中车重量超出预设值!当前称重{0}kg", d2);
						LedDisplay(string.Format("当前毛重 : {0}", d2), string.Format("预设范围 : {0}~{1}", this.netAmount, this.overloadTareWeight), string.Format("超重 : {0}kg", d2 - this.overloadTareWeight), "重量超出范围，请检查秤上车辆！");
						this.messageQueue.Enqueue(this.FillTemplate("中车超极限"));
						this.lastAlarmTime = DateTime.Now;
					}
					else if (d2 < this.netAmount)
					{
						message2 += string.Format("中车重量不足!当前称重{0}不足值{1}\r\n", d2, this.netAmount - d2);
						weightAlarmText = string.Format("中车重量不足!当前称重{0}kg", d2);
						LedDisplay(string.Format("当前毛重 : {0}", d2), string.Format("预设范围 : {0}~{1}", this.netAmount, this.overloadTareWeight), string.Format("不足 : {0}kg", this.netAmount - d2), "重量超出范围，请检查秤上车辆！");
						this.messageQueue.Enqueue(this.FillTemplate(StringResources.GetString(1031577073)));
						this.lastAlarmTime = DateTime.Now;
					}
					LogHelper.Track(weightAlarmText);
					ShowMsg(weightAlarmText);
					// Both range alarms pause the calling thread for 2 seconds after showing the
					// message.
					Thread.Sleep(2000);
				}
			}
			if (this.sysOptions.IsOverloadReweighing)
			{
				// The net is recomputed as gross minus tare here, replacing the screen value. For
				// example, 49000 - 15000 = 34000 is then checked against maxWeight (lower) and
				// overloadAllowance (upper), each only when above 0.
				value6 = value5 - value;
				if ((value6 > this.overloadAllowance && this.overloadAllowance > 0m) || (value6 < this.maxWeight && this.maxWeight > 0m))
				{
					string netAlarmText = string.Empty;
					this.isAmountLocked = true;
					if (value6 > this.overloadAllowance)
					{
						message2 += string.Format("净重重量超出预设值!当前称重{0}超出值{1}\r\n", value6, value6 - this.overloadAllowance);
						netAlarmText = string.Format("净重重量超出预设值!当前称重{0}kg", value6);
						LedDisplay(string.Format("当前净重 : {0}", value6), string.Format("预设范围 : {0}~{1}", this.maxWeight, this.overloadAllowance), string.Format(StringResources.GetString(1031576673), value6 - this.overloadAllowance), "重量超出范围，请检查秤上车辆！");
						this.messageQueue.Enqueue(this.FillTemplate("净重超极限"));
						this.lastAlarmTime = DateTime.Now;
					}
					else if (value6 < this.maxWeight)
					{
						message2 += string.Format("净重重量不足!当前称重{0}不足值{1}\r\n", value6, this.maxWeight - value6);
						netAlarmText = string.Format("净重重量不足!当前称重{0}kg", value6);
						LedDisplay(string.Format("当前净重 : {0}", value6), string.Format("预设范围 : {0}~{1}", this.maxWeight, this.overloadAllowance), string.Format(StringResources.GetString(1031576787), this.maxWeight - value6), "重量超出范围，请检查秤上车辆！");
						this.messageQueue.Enqueue(this.FillTemplate(StringResources.GetString(1031576762)));
						this.lastAlarmTime = DateTime.Now;
					}
					LogHelper.Track(netAlarmText);
					ShowMsg(netAlarmText);
					Thread.Sleep(2000);
				}
			}
			// The two tare checks have opposite polarity: CheckTareError refuses on false,
			// CheckTareRange refuses on true.
			if (!this.CheckTareError(context.Remark, value))
			{
				return false;
			}
			if (this.CheckTareRange(value))
			{
				return false;
			}
			// With this option on, a pound-type-6 record is only saved when its stored status
			// column already equals the expected resource value.
			if (this.sysOptions.CheckLoadingStatusBeforeSaving && this.IsPoundType6Selected())
			{
				if (dataTable.Rows[0][StringResources.GetString(1031576725)]?.ToString() != StringResources.GetString(1031684004))
				{
					ShowMsg("空车或毛重不满足带物重量无法保存");
					return false;
				}
			}
			// Content now holds the matched record's serial number; the update below targets that
			// serial and the threads receive it.
			context.IsManual = false;
			context.Content = dataTable.Rows[0]["serial_number"].ToString();
			for (int i = 0; i < context.ItemControlNames.Count; i++)
			{
				// Every "1" in the control name is removed to form the column key, so
				// "TxtMaoZhong1" becomes "TxtMaoZhong" and "sp21" becomes "sp2". Empty texts are
				// not written, so the stored column keeps its value.
				string key = context.ItemControlNames[i].Replace("1", string.Empty);
				string itemValue = context.ItemNames[i];
				if (!string.IsNullOrEmpty(itemValue))
				{
					dictionary[key] = itemValue;
				}
				// With SaveInTons on and unit kg, the three weight keys are stored divided by
				// 1000, for example 35200 becomes 35.2. pizhong1 and TxtPrintNum1 are never
				// converted.
				if (context.ItemNames[i] != string.Empty && context.ItemControlNames[i] != "pizhong1" && context.ItemControlNames[i] != "TxtPrintNum1" && new string[]
				{
					StringResources.GetString(1031708800),
					StringResources.GetString(1031673967),
					StringResources.GetString(1031674110)
				}.Contains(key) && !BaseTypeExt.IsNullOrEmpty(itemValue) && this.sysOptions.SaveInTons && this.weighParams.WeightUnit1.ToLower() == "kg")
				{
					dictionary[key] = itemValue.ToDecimal() / 1000m;
				}
				// Customer and goods are matched on the untrimmed-to-key control name, so "sp21"
				// is matched here even though its column key became "sp2".
				if (this.sysOptions.IsRechangeDeduct)
				{
					if (string.Compare(context.ItemControlNames[i].Trim(), "cust_name") == 0)
					{
						deductCustName = context.ItemNames[i];
					}
					if (string.Compare(context.ItemControlNames[i].Trim(), "sp21") == 0)
					{
						deductGoodsName = context.ItemNames[i];
					}
					// netFieldWeight holds the net weight and is used by the deduction checks and the order
					// checks. When both options are on, the value parsed last is the one used.
					if (string.Compare(context.ItemControlNames[i].Trim(), "txtJingZhong") == 0)
					{
						decimal.TryParse(context.ItemNames[i], out netFieldWeight);
					}
				}
				if (this.sysOptions.IsOrderMaintain)
				{
					if (string.Compare(context.ItemControlNames[i].Trim().ToLower(), "orderno") == 0)
					{
						orderNoText = context.ItemNames[i];
					}
					if (string.Compare(context.ItemControlNames[i].Trim(), "txtJingZhong") == 0)
					{
						decimal.TryParse(context.ItemNames[i], out netFieldWeight);
					}
				}
				if (this.sysOptions.IsOrderOverload)
				{
					if (key == StringResources.GetString(1031786921))
					{
						// With IsOrderOverload, one order column is reduced by the net weight,
						// floored at 0, and another is increased by it. For example, 100 - 30 = 70
						// but 20 - 30 gives 0. netFieldWeight only holds the net when txtJingZhong
						// came earlier in the control order.
						dictionary[key] = ((itemValue.ToDecimal() - netFieldWeight >= 0m) ? (itemValue.ToDecimal() - netFieldWeight) : 0m);
					}
					else if (key == StringResources.GetString(1031674577))
					{
						dictionary[key] = itemValue.ToDecimal() + netFieldWeight;
					}
				}
			}
			if (this.sysOptions.IsRechangeDeduct)
			{
				// CheckPresetDeduction fills amount and oldAmount through ref; false refuses the
				// save, otherwise both are written to sp30 and sp28.
				if (!this.CheckPresetDeduction(deductCustName, deductGoodsName, netFieldWeight, ref amount, ref oldAmount))
				{
					return false;
				}
				dictionary["sp30"] = amount;
				dictionary["sp28"] = oldAmount;
			}
			// A finished order only produces a message and a queued announcement; the save still
			// continues.
			if (this.sysOptions.IsOrderPrompt && !string.IsNullOrEmpty(orderNoText) && !this.CheckOrderSurplus(orderNoText, netFieldWeight) && this.IsRecording)
			{
				string finishedOrderText = MultiLanguage.Translate("ReceiptPrint", string.Empty);
				// When the translation returns its own key, no translation exists, so a built-in
				// text is used instead.
				if (string.Compare(finishedOrderText.Trim(), "ReceiptPrint") == 0)
				{
					finishedOrderText = "此单已完结，不允许再次入场";
				}
				ShowMsg(finishedOrderText);
				this.messageQueue.Enqueue(finishedOrderText.Trim());
			}
			// While payment is enabled and isFirstRun is set, the record is marked "waiting" so
			// that BeginPayment can settle it after the save.
			if (this.sysOptions.PaymentEnabled && this.isFirstRun)
			{
				dictionary["sp_payment"] = "waiting";
			}
			else
			{
				dictionary["sp_payment"] = StringResources.GetString(1031716297);
			}
			if (this.contentPanel2.Controls.Find("TxtMaoZhong", false).Length != 0)
			{
				string storedWeightText = dataTable.Rows[0][StringResources.GetString(1031708800)].ToString();
				string screenGrossText = this.GetControlProperty(this.contentPanel2.Controls.Find("TxtMaoZhong", false)[0], "Text");
				float storedWeight;
				float.TryParse(storedWeightText, out storedWeight);
				float screenGross;
				float.TryParse(screenGrossText, out screenGross);
				dictionary[StringResources.GetString(1031677106)] = UserLoginManager.UserName;
				dictionary[StringResources.GetString(1031576334)] = weighbridge.WeighbridgeName;
				// The float values are compared exactly. When the stored weight equals the screen
				// gross, only a new timestamp is written and IsAutoSave is cleared. Otherwise the
				// stored save_time, user and bridge are moved into other columns and the current
				// time and user become the new save values.
				if (storedWeight == screenGross)
				{
					dictionary[StringResources.GetString(1031714197)] = now.ToString("yyyy-MM-dd HH:mm:ss");
					context.IsAutoSave = false;
				}
				else
				{
					DataRow dataRow = dataTable.Rows[0];
					dictionary[StringResources.GetString(1031714197)] = dataRow["save_time"];
					dictionary[StringResources.GetString(1031677106)] = dataRow[StringResources.GetString(1031677135)];
					dictionary[StringResources.GetString(1031576334)] = dataRow[StringResources.GetString(1031576566)];
					dictionary["save_time"] = now.ToString("yyyy-MM-dd HH:mm:ss");
					dictionary[StringResources.GetString(1031677135)] = UserLoginManager.UserName;
					context.IsAutoSave = true;
				}
			}
			// Eight status columns are reset to 0 on every update.
			foreach (string key2 in new string[]
			{
				StringResources.GetString(1031753670),
				StringResources.GetString(1031753654),
				StringResources.GetString(1031753625),
				StringResources.GetString(1031576529),
				StringResources.GetString(1031727778),
				StringResources.GetString(1031705048),
				StringResources.GetString(1031727849),
				StringResources.GetString(1031727836)
			})
			{
				dictionary[key2] = 0;
			}
			dictionary[StringResources.GetString(1031576725)] = StringResources.GetString(1031684004);
			string clRule = string.Empty;
			// Only the first matching pound type sets clRule; with none selected it is written
			// empty.
			if (this.IsPoundType1Selected())
			{
				clRule = StringResources.GetString(1031716732);
			}
			else if (this.IsPoundType2Selected())
			{
				clRule = StringResources.GetString(1031708138);
			}
			else if (this.IsPoundType3Selected())
			{
				clRule = StringResources.GetString(1031716717);
			}
			else if (this.IsPoundType4Selected())
			{
				clRule = StringResources.GetString(1031716698);
			}
			dictionary["clrule"] = clRule;
			dictionary["sp22"] = now.ToString("yyyy-MM-dd HH:mm:ss");
			dictionary[StringResources.GetString(1031705036)] = now.ToString("yyyy-MM-dd HH:mm:ss");
			dictionary[StringResources.GetString(1031677094)] = UserLoginManager.UserName;
			dictionary[StringResources.GetString(1031713857)] = now.ToString("yyyy-MM-dd HH:mm:ss");
			// The latest matching record for this plate and station within MatchingLastRecordTime
			// hours is copied in. Only SqlServer, OleDb and SQLite queries are built. For any
			// other database type, lastRecordSql stays empty.
			if (this.sysOptions.IsMatchingLastRecord)
			{
				string lastRecordSql = string.Empty;
				DateTime now2 = DateTime.Now;
				switch (DatabaseHelper.DbType)
				{
				case DatabaseType.SqlServer:
				case DatabaseType.OleDb:
					lastRecordSql = string.Concat(new string[]
					{
						StringResources.GetString(1031576519),
						EscapeSqlValue(dataTable.Rows[0]["car_number"].ToString()),
						StringResources.GetString(1031576449),
						EscapeSqlValue(this.sysOptions.DordadorStationId),
						StringResources.GetString(1031576168),
						now2.AddHours(this.sysOptions.MatchingLastRecordTime * -1).ToString("yyyy-MM-dd HH:mm:ss"),
						StringResources.GetString(1031576088)
					});
					break;
				case DatabaseType.SQLiteSugar:
					lastRecordSql = string.Concat(new string[]
					{
						StringResources.GetString(1031576308),
						EscapeSqlValue(dataTable.Rows[0]["car_number"].ToString()),
						StringResources.GetString(1031576449),
						EscapeSqlValue(this.sysOptions.DordadorStationId),
						StringResources.GetString(1031576244),
						now2.AddHours(this.sysOptions.MatchingLastRecordTime * -1).ToString("yyyy-MM-dd HH:mm:ss"),
						StringResources.GetString(1031575898)
					});
					break;
				}
				// The first returned row supplies the serial, weights and times copied into the
				// current record; no row leaves those columns unchanged.
				DataTable dataTable2 = weight_informationBLL.Instance.GetDataTable(lastRecordSql, Array.Empty<object>());
				if (dataTable2.Rows.Count > 0)
				{
					DataRow dataRow2 = dataTable2.Rows[0];
					dictionary[StringResources.GetString(1031786921)] = dataRow2["serial_number"];
					dictionary[StringResources.GetString(1031674577)] = dataRow2[StringResources.GetString(1031708800)];
					dictionary[StringResources.GetString(1031786916)] = dataRow2[StringResources.GetString(1031673967)];
					dictionary[StringResources.GetString(1031786899)] = dataRow2[StringResources.GetString(1031674110)];
					dictionary[StringResources.GetString(1031738150)] = dataRow2["save_time"];
					dictionary[StringResources.GetString(1031727365)] = dataRow2[StringResources.GetString(1031714197)];
				}
			}
			if (this.sysOptions.CzUploadPlatform.Contains(StringResources.GetString(1031713657)))
			{
				dictionary["lastuser"] = this.sysOptions.StationName;
			}
			// When CheckOrderOverload reports true, nothing is written and the confirm button is
			// re-armed, returning true.
			if (this.CheckOrderOverload(context.Remark, netFieldWeight))
			{
				this.isAutoConfirmPending = true;
				this.SetControlProperty(this.ConfirmButton, StringResources.GetString(1031705560), StringResources.GetString(1031680269));
				return true;
			}
			// NotifyBeforeSaving sees the complete dictionary before either write.
			this.NotifyBeforeSaving(dictionary);
			int updatedRows = 0;
			// A locked reweighing discards every prepared column and writes only the alarm log and
			// the count. For example, priceDigits 2 stores reweighing_count 3. isPriceEditable is
			// cleared and later passed to HandleGateSignalAsync.
			if (this.sysOptions.IsOverloadReweighing && this.isAmountLocked)
			{
				dictionary.Clear();
				dictionary["gravityLogText"] = message2;
				dictionary["reweighing_count"] = this.priceDigits + 1;
				this.isPriceEditable = false;
				updatedRows = weight_informationBLL.Instance.Update(dictionary, (weight_informationEntity T) => T.serial_number == context.Content, string.Empty);
			}
			else
			{
				if (!Weighing.Comm.Extensions.IsEmpty(message2))
				{
					// A log containing "OverLoad_Skip" is stored as an empty string; any other
					// non-empty log is stored as it is.
					dictionary["gravityLogText"] = ((message2.IndexOf("OverLoad_Skip") > -1) ? string.Empty : message2);
				}
				if (this.sysOptions.IsOverloadReweighing)
				{
					dictionary["reweighing_count"] = this.priceDigits + 1;
				}
				updatedRows = weight_informationBLL.Instance.Update(dictionary, (weight_informationEntity T) => T.serial_number == context.Content, string.Empty);
			}
			// The follow-up steps run only when the update changed at least one row. With no row
			// changed, the method still reaches the shared tail with shouldPrint false.
			if (updatedRows > 0)
			{
				this.AppendLog(context.Remark + "已保存，单号为:" + context.Content);
				this.axleAnalyzer1.Reset();
				this.axleAnalyzer2.Reset();
				// Gross and tare are read back from the screen after the save; an unparsable value
				// counts as 0.
				decimal d3 = Utils.StrToDecimal(this.GetFieldText("TxtMaoZhong"), 0m);
				decimal d4 = Utils.StrToDecimal(this.GetFieldText("txtPiZhong"), 0m);
				context.Remark = this.GetFieldText("TxtCarNo");
				string axleWeights = this.GetFieldText(StringResources.GetString(1031792127));
				string consigner = this.GetFieldText(StringResources.GetString(1031677810));
				string consignee = this.GetFieldText("cust_name");
				string variety = this.GetFieldText("sp21");
				string specification = this.GetFieldText(StringResources.GetString(1031674526));
				string savedCarNo = context.ItemNames[carNoIndex];
				// Mixed cargo updates the plan by the pending count. Otherwise the plan status is
				// completed, except under reweighing while the amount lock is set.
				if (this.sysOptions.IsMixedCargo)
				{
					LogHelper.Trace(string.Format("当前流程为混装流程，已完成混装车辆数：{0}", this.pendingCount));
					car_planBLL.Instance.UpdateCarPlanById(savedCarNo, this.pendingCount.ToString());
				}
				else if (!this.sysOptions.IsOverloadReweighing)
				{
					LogHelper.Trace("配矿流程，完成车辆:" + savedCarNo + "，需要进行装货,暂时不能进行状态流程完结");
					car_planBLL.Instance.UpdateCarPlanStatus(savedCarNo);
				}
				else if (!this.isAmountLocked)
				{
					LogHelper.Trace(StringResources.GetString(1031575657) + savedCarNo + "，需要进行装货,暂时不能进行状态流程完结");
					car_planBLL.Instance.UpdateCarPlanStatus(savedCarNo);
				}
				if (this.sysOptions.IsOrificeLoading)
				{
					new PresetInfoBLL(PresetType.孔板漏粮).UpdatePresetInfo(1, context.ItemNames[carNoIndex], StringResources.GetString(1031700075));
				}
				if (this.sysOptions.IsWeightShortTime)
				{
					this.weighParams.CarNoListAfterSaved.Enqueue(new SavedCarNoInfo
					{
						CarNo = context.Remark,
						SaveTime = DateTime.Now
					});
					LogHelper.Trace(string.Format("重量相同捷达业务下，{0}{1}保存队列,有效期10秒", context.Remark, DateTime.Now));
				}
				// The fee is the net times PaymentPrice with MinPaymentAmount as the floor. For
				// example, 30 × 2 = 60 becomes 80 when the minimum is 80.
				decimal d5 = d3 - d4;
				decimal fee = d5 * this.sysOptions.PaymentPrice;
				if (fee < this.sysOptions.MinPaymentAmount)
				{
					fee = this.sysOptions.MinPaymentAmount;
				}
				WeightPaymentModel order = new WeightPaymentModel
				{
					serial_number = context.Content,
					price = this.sysOptions.PaymentPrice,
					weight = d5,
					amount = fee,
					car_number = context.Remark
				};
				// Starting a payment returns at once, skipping deduction, archive updates,
				// printing, uploads and the rest of the shared tail.
				if (this.sysOptions.PaymentEnabled && this.isFirstRun)
				{
					this.LoadMainGridAsync(StringResources.GetString(1031705540));
					this.paymentProcess.BeginPayment(order);
					return true;
				}
				// With a deduction customer the deduction is applied first and
				// ProcessWeightPayment gets false; otherwise it gets true.
				if (this.sysOptions.IsRechangeDeduct && !Weighing.Comm.Extensions.IsEmpty(deductCustName))
				{
					CustDeductionModel deduct = new CustDeductionModel
					{
						SerialNumber = context.Content,
						CustName = deductCustName,
						OldCustName = deductCustName,
						Amount = oldAmount,
						OldAmount = 0m,
						Description = "称重消费",
						ActionUser = UserLoginManager.UserName
					};
					this.ApplyDeduction(deduct, true);
					this.ProcessWeightPayment(order, false);
				}
				else
				{
					this.ProcessWeightPayment(order, true);
				}
				// Each archive update is logged on failure without stopping the save flow.
				if (this.sysOptions.SaveTareToCarFile && d4 > 0m)
				{
					try
					{
						this.archPresets.ResetTareWeight(context.Remark, (float)d4);
						LogHelper.Trace(string.Format("将刚保存的[{0}]的皮重{1}同步到车辆附件中", context.Remark, d4));
					}
					catch (Exception ex)
					{
						LogHelper.Error(string.Format("[{0}]的皮重{1}同步到车辆附件失败,详细原因:{2}", context.Remark, d4, ex.Message));
					}
				}
				if (this.sysOptions.SaveAxleToCarFile && !Weighing.Comm.Extensions.IsEmpty(axleWeights))
				{
					try
					{
						this.archPresets.ResetAxleWeight(context.Remark, axleWeights);
						LogHelper.Trace(context.Remark + "将刚保存的轴重同步到车辆附件中" + axleWeights);
					}
					catch (Exception ex2)
					{
						LogHelper.Error(context.Remark + "称重记录的轴重信息同步到车辆附件失败, 数据:" + axleWeights + "异常信息：" + ex2.Message);
					}
				}
				if (this.sysOptions.SaveToCarFile)
				{
					try
					{
						this.archPresets.SaveToCarFile(context.Remark, consigner, consignee, variety, specification, (float)d4, axleWeights);
						LogHelper.Trace(context.Remark + "将刚保存的称重信息更新到车辆附件中");
					}
					catch (Exception ex3)
					{
						LogHelper.Error(context.Remark + "将刚保存的称重信息更新到车辆附件失败, 异常信息：" + ex3.Message);
					}
				}
				// A failed order progress update returns true right away, skipping the temp card
				// removal and the shared tail.
				if (this.sysOptions.IsOrderMaintain && !Weighing.Comm.Extensions.IsEmpty(orderNoText) && !this.UpdateOrderProgress(orderNoText, netFieldWeight, context.Content))
				{
					return true;
				}
				try
				{
					if (this.sysOptions.IsDeleteTempCard)
					{
						// The plate is passed as a parameter here rather than pasted into the SQL
						// text. A failed delete is logged and the flow continues.
						if (weight_informationBLL.Instance.Execute("DELETE  FROM car_temp_card WHERE car_number=@car_number", new object[]
						{
							context.ItemNames[carNoIndex]
						}) > 0)
						{
							LogHelper.Debug("IsDeleteTempCard 删除临时卡成功", Array.Empty<object>());
						}
						else
						{
							LogHelper.Debug("IsDeleteTempCard 没有发现需要删除的临时卡", Array.Empty<object>());
						}
					}
				}
				catch (Exception exception)
				{
					LogHelper.Error("IsDeleteTempCard 删除临时卡失败", new object[]
					{
						exception
					});
				}
				if (this.sysOptions.IsMixedCargo)
				{
					shouldPrint = car_planBLL.Instance.IsNeedPrint(this.pendingCount.ToString(), context.Content);
				}
				else
				{
					shouldPrint = true;
				}
				// A locked reweighing never prints, whatever the mixed-cargo check returned.
				if (this.isAmountLocked && this.sysOptions.IsOverloadReweighing)
				{
					shouldPrint = false;
				}
			}
		}
		else
		{
			// No matched plan: a new record is built from the screen values under a fresh serial
			// number.
			string grossText = string.Empty;
			string value7 = string.Empty;
			string value6 = string.Empty;
			if (this.contentPanel2.Controls.Find("TxtMaoZhong", false).Length != 0)
			{
				grossText = context.ItemNames[context.ItemControlNames.IndexOf("TxtMaoZhong")];
			}
			if (this.contentPanel2.Controls.Find("txtPiZhong", false).Length != 0)
			{
				value7 = context.ItemNames[context.ItemControlNames.IndexOf("txtPiZhong")];
			}
			if (this.contentPanel2.Controls.Find("txtJingZhong", false).Length != 0)
			{
				value6 = context.ItemNames[context.ItemControlNames.IndexOf("txtJingZhong")];
			}
			int spaceIndex = grossText.IndexOf(" ");
			if (spaceIndex > 0)
			{
				grossText = grossText.Substring(0, spaceIndex);
			}
			spaceIndex = value7.IndexOf(" ");
			if (spaceIndex > 0)
			{
				value7 = value7.Substring(0, spaceIndex);
			}
			spaceIndex = value6.IndexOf(" ");
			if (spaceIndex > 0)
			{
				value6 = value6.Substring(0, spaceIndex);
			}
			decimal value8;
			decimal.TryParse(grossText, out value8);
			decimal parsedTare;
			decimal.TryParse(value7, out parsedTare);
			decimal parsedNet;
			decimal.TryParse(value6, out parsedNet);
			// A new record always needs a gross; with GetTareToStandard on, tare and net must also
			// be non-zero.
			if (value8 == 0m || (this.sysOptions.GetTareToStandard && (parsedTare == 0m || parsedNet == 0m)))
			{
				ShowMsg(MultiLanguage.Translate("ManualBalanceClosedZero", string.Empty));
				this.NotifyException(MultiLanguage.Translate("ManualBalanceClosedZero", string.Empty));
				return false;
			}
			// The deviation is measured against the screen gross. For example, reading 35000 and
			// gross 34500 gives 500; at OutRangeValue 500 or more a snapshot is taken and the
			// weighing continues.
			decimal grossDiff = Math.Abs(modelZhongChe.ToDecimal() - value8);
			if (this.sysOptions.OutRangeReWeighing && grossDiff >= (decimal)this.sysOptions.OutRangeValue)
			{
				LogHelper.Trace(string.Format("与过称时头车重量偏差超过设置范围重，使用磅单皮重{0}覆盖当前流程皮重{1}", value8, modelZhongChe));
				this.ExecuteSnapshotAsync(null, false);
			}
			context.IsManual = true;
			if (!this.sysOptions.DoNotRequiredFirst && !this.ValidateRequiredFields())
			{
				return false;
			}
			if (this.CheckTareRange(parsedTare))
			{
				return false;
			}
			if (this.CheckCustomerCarLimit())
			{
				return false;
			}
			// ApplyFormulaFields runs before the ComboBox resync so that the values written
			// reflect any change it makes to the fields.
			this.ApplyFormulaFields(string.Empty, context.IsManual);
			if (this.IsPoundType5Selected() && this.contentPanel2.Controls.Find("txtJingZhong", false).Length != 0)
			{
				float screenTare;
				float.TryParse(this.GetControlProperty(this.contentPanel2.Controls.Find("txtPiZhong", false)[0], "Text"), out screenTare);
				if (screenTare == 0f)
				{
					this.SetControlProperty(this.contentPanel2.Controls.Find("txtJingZhong", false)[0], "Text", string.Empty);
				}
			}
			// Each ComboBox's current text is read back into ItemNames, so changes made after the
			// first collection, such as clearing txtJingZhong, are saved. From another thread the
			// read runs through Invoke on the control's UI thread.
			foreach (Control control2 in this.contentPanel2.Controls)
			{
				ControlUpdateContext updateContext = new ControlUpdateContext();
				updateContext.Context = context;
				updateContext.Target = control2;
				if (updateContext.Target is ComboBox)
				{
					if (updateContext.Target.InvokeRequired)
					{
						Action method = new Action(updateContext.SyncListItem);
						updateContext.Target.Invoke(method);
					}
					else
					{
						updateContext.Context.ItemNames[updateContext.Context.ItemControlNames.IndexOf(updateContext.Target.Name)] = updateContext.Target.Text;
					}
				}
			}
			if (!this.CheckTareError(context.Remark, parsedTare))
			{
				return false;
			}
			// The serial number is created only after all refusal checks, so a refused weighing
			// never consumes one.
			context.Content = this.NextWeightNumber();
			decimal grossTons = 0m;
			decimal tareTons = 0m;
			decimal netTons = 0m;
			string tmodel3 = string.Empty;
			// With entrance guard on, the last guard entry for this plate whose status differs
			// from the excluded value supplies ParkingSerial; with none found it is stored empty.
			if (this.sysOptions.HasEntranceGuard)
			{
				context.Remark = context.ItemNames[carNoIndex];
				string deletedStatus = StringResources.GetString(1031716297);
				EntranceGuardInfoEntity lastModel = EntranceGuardInfoBLL.Instance.GetLastModel((EntranceGuardInfoEntity q) => q.data_status != deletedStatus && q.in_carnumber == context.Remark);
				if (lastModel != null)
				{
					tmodel3 = lastModel.serial_number;
				}
			}
			// Each new record gets a new GUID used as its barcode identifier.
			dictionary["SerialBarCodeGuid"] = Guid.NewGuid().ToString();
			dictionary["ParkingSerial"] = tmodel3;
			dictionary["station_id"] = this.sysOptions.stationid;
			dictionary["station_name"] = this.sysOptions.StationName;
			dictionary["serial_number"] = context.Content;
			dictionary["earning_rule"] = 0;
			dictionary["RemoteCardNumber"] = (model?.RemoteCardNumber);
			for (int j = 0; j < context.ItemControlNames.Count; j++)
			{
				string key3 = context.ItemControlNames[j].Replace("1", string.Empty);
				string value9 = context.ItemNames[j];
				if (!string.IsNullOrEmpty(value9))
				{
					dictionary[key3] = value9;
				}
				if (context.ItemNames[j] != string.Empty && context.ItemControlNames[j] != "pizhong1" && context.ItemControlNames[j] != "TxtPrintNum1")
				{
					// Weight conversion to tons happens only for SaveInTons with unit kg. For
					// example, gross 49000 is stored as 49 and tare 15000 as 15; otherwise the raw
					// text written just above stays.
					if (string.Compare(context.ItemControlNames[j].Trim(), "TxtMaoZhong") == 0)
					{
						if (this.sysOptions.SaveInTons && this.weighParams.WeightUnit1.ToLower() == "kg")
						{
							decimal.TryParse(context.ItemNames[j], out grossTons);
							grossTons /= 1000m;
							dictionary[key3] = grossTons;
						}
					}
					else if (string.Compare(context.ItemControlNames[j].Trim(), "txtPiZhong") == 0)
					{
						if (this.sysOptions.SaveInTons && this.weighParams.WeightUnit1.ToLower() == "kg")
						{
							decimal.TryParse(context.ItemNames[j], out tareTons);
							tareTons /= 1000m;
							dictionary[key3] = tareTons;
						}
					}
					else if (string.Compare(context.ItemControlNames[j].Trim(), "txtJingZhong") == 0 && this.sysOptions.SaveInTons && this.weighParams.WeightUnit1.ToLower() == "kg")
					{
						decimal.TryParse(context.ItemNames[j], out netTons);
						netTons /= 1000m;
						dictionary[key3] = netTons;
					}
				}
				if (this.sysOptions.IsRechangeDeduct)
				{
					if (string.Compare(context.ItemControlNames[j].Trim(), "cust_name") == 0)
					{
						deductCustName = context.ItemNames[j];
					}
					if (string.Compare(context.ItemControlNames[j].Trim(), "sp21") == 0)
					{
						deductGoodsName = context.ItemNames[j];
					}
					if (string.Compare(context.ItemControlNames[j].Trim(), "txtJingZhong") == 0)
					{
						decimal.TryParse(context.ItemNames[j], out netFieldWeight);
					}
				}
				if (this.sysOptions.IsOrderMaintain)
				{
					if (string.Compare(context.ItemControlNames[j].Trim().ToLower(), "orderno") == 0)
					{
						orderNoText = context.ItemNames[j];
					}
					if (string.Compare(context.ItemControlNames[j].Trim(), "txtJingZhong") == 0)
					{
						decimal.TryParse(context.ItemNames[j], out netFieldWeight);
					}
				}
			}
			// On the insert path the finished-order prompt only applies in weighing mode one, and
			// like the update path it does not stop the save.
			if (this.sysOptions.IsOrderPrompt && this.IsWeighingModeOneSelected() && !string.IsNullOrEmpty(orderNoText) && !this.CheckOrderSurplus(orderNoText, netFieldWeight) && this.IsRecording)
			{
				string finishedOrderText = MultiLanguage.Translate("ReceiptPrint", string.Empty);
				if (string.Compare(finishedOrderText.Trim(), "ReceiptPrint") == 0)
				{
					finishedOrderText = "此单已完结，不允许再次入场";
				}
				ShowMsg(finishedOrderText);
				this.messageQueue.Enqueue(finishedOrderText.Trim());
			}
			string text23 = string.Empty;
			// These are separate ifs, so when several pound types report selected, the last one
			// checked wins.
			if (this.IsPoundType1Selected())
			{
				text23 = StringResources.GetString(1031716732);
			}
			if (this.IsPoundType2Selected())
			{
				text23 = StringResources.GetString(1031708138);
			}
			if (this.IsPoundType3Selected())
			{
				text23 = StringResources.GetString(1031716717);
			}
			if (this.IsPoundType4Selected())
			{
				text23 = StringResources.GetString(1031716698);
			}
			dictionary["clrule"] = text23;
			// A forced weighing always uses the pound-type-4 rule and tags the log text, whatever
			// the selected pound type.
			if (context.IsForced)
			{
				dictionary["clrule"] = StringResources.GetString(1031716698);
				dictionary["gravityLogText"] = "--UnsongByPrompt";
			}
			// text23 is reused for ops_status: pound type 6 gets one value, every other type
			// another.
			if (this.IsPoundType6Selected())
			{
				text23 = StringResources.GetString(1031674529);
			}
			else
			{
				text23 = StringResources.GetString(1031674544);
			}
			dictionary["ops_status"] = text23;
			dictionary["save_time"] = now.ToString("yyyy-MM-dd HH:mm:ss");
			dictionary[StringResources.GetString(1031677135)] = UserLoginManager.UserName;
			dictionary[StringResources.GetString(1031576566)] = weighbridge.WeighbridgeName;
			dictionary[StringResources.GetString(1031713914)] = now.ToString("yyyy-MM-dd HH:mm:ss");
			dictionary[StringResources.GetString(1031677094)] = UserLoginManager.UserName;
			dictionary[StringResources.GetString(1031705036)] = now.ToString("yyyy-MM-dd HH:mm:ss");
			dictionary[StringResources.GetString(1031713857)] = now.ToString("yyyy-MM-dd HH:mm:ss");
			dictionary["weighing_unit"] = this.weighParams.WeightUnit1;
			// The | operator evaluates both operands; the block runs for weighing mode one or a
			// forced weighing.
			if (this.IsWeighingModeOneSelected() | context.IsForced)
			{
				if (this.sysOptions.PaymentEnabled && this.isFirstRun)
				{
					dictionary["sp_payment"] = "waiting";
					payment_sound = "waiting";
				}
				else
				{
					dictionary["sp_payment"] = StringResources.GetString(1031716297);
					payment_sound = StringResources.GetString(1031716297);
				}
				// Position 4 of sp1_DataParam equal to "1" enables the gate check. It needs
				// TxtMaoZhong1 and txtPiZhong1 both present as controls and collected; otherwise
				// the gate stays locked.
				if (this.weighParams.sp1_DataParam != null && this.weighParams.sp1_DataParam[4] == "1")
				{
					if (this.contentPanel2.Controls.Find("TxtMaoZhong1", false).Length != 0 && context.ItemControlNames.IndexOf("TxtMaoZhong1") > -1 && this.contentPanel2.Controls.Find("txtPiZhong1", false).Length != 0 && context.ItemControlNames.IndexOf("txtPiZhong1") > -1)
					{
						float gross1;
						float.TryParse(context.ItemNames[context.ItemControlNames.IndexOf("TxtMaoZhong1")], out gross1);
						float tare1;
						float.TryParse(context.ItemNames[context.ItemControlNames.IndexOf("txtPiZhong1")], out tare1);
						// A gross above the tare unlocks the gate, sets the fault flag and sends
						// the IO state to each LED device. For example, gross 30 and tare 25
						// unlock; 25 and 30 keep the gate locked.
						if (gross1 > tare1)
						{
							this.GateLocked = false;
							LogHelper.Trace("你好 非常抱歉 无法安排你通行。请尽快和管理员反映！");
							this.IsAxleFault = true;
							if (this.EighthSerialPort.IsOpen)
							{
								// The packet format follows each device's F_Model; models outside
								// the three handled ones get nothing.
								foreach (Device_LedEntity device_LedEntity in this.ledDevices)
								{
									string f_Model = device_LedEntity.F_Model;
									if (!(f_Model == "普天"))
									{
										if (!(f_Model == "金信达"))
										{
											if (f_Model == "XK")
											{
												byte[] ioPacket = LedDll.XKUpdateIOStatus(this.IsAxleReady, this.IsAxleFault);
												this.EighthSerialPort.Write(ioPacket, 0, ioPacket.Length);
											}
										}
										else
										{
											byte[] ioPacket = LedDll.SSUpdateIOStatus(this.IsAxleReady, this.IsAxleFault);
											this.EighthSerialPort.Write(ioPacket, 0, ioPacket.Length);
										}
									}
									else
									{
										byte[] ioPacket = LedDll.UpdateIOStatus(this.IsAxleReady, this.IsAxleFault);
										this.EighthSerialPort.Write(ioPacket, 0, ioPacket.Length);
									}
								}
							}
							else if (this.sysOptions.IsEquipmentAbnormalAlarm)
							{
								this.downloadData.AlarmMessageUpload(AlarmTypeEnum.WeightException, "该车辆超出可称重范围，请尽快和管理员反映");
							}
							// ConfirmOpenGate runs on a background thread so the save continues
							// without waiting for it.
							new Thread(new ThreadStart(context.ConfirmOpenGate))
							{
								IsBackground = true
							}.Start();
						}
						else
						{
							this.GateLocked = true;
						}
					}
					else
					{
						this.GateLocked = true;
					}
					// The template is RecentPlates[2]. Each collected field whose "1"-stripped
					// name appears anywhere in it has its "<name>" placeholder replaced by the
					// field text. For example, "<TxtCarNo>" becomes the plate.
					string speechText = this.RecentPlates[2];
					for (int k = 0; k < context.ItemControlNames.Count; k++)
					{
						if (speechText.IndexOf(context.ItemControlNames[k].Replace("1", string.Empty)) > -1)
						{
							speechText = speechText.Replace("<" + context.ItemControlNames[k].Replace("1", string.Empty) + ">", context.ItemNames[k]);
						}
					}
					// An unlocked gate adds an extra sentence to the announcement before it is
					// queued.
					if (!this.GateLocked)
					{
						speechText += "号超出可称重范围,请升级地磅。";
					}
					this.messageQueue.Enqueue(speechText);
					if (this.sysOptions.LEDSpeakEnable)
					{
						// One voice packet is built per LED device. The packet type follows the
						// shared LEDSpeakModel option rather than the device, and a null packet is
						// skipped.
						foreach (Device_LedEntity device_LedEntity2 in this.ledDevices)
						{
							string f_Model = this.sysOptions.LEDSpeakModel;
							byte[] voicePacket;
							if (!(f_Model == StringResources.GetString(1031675271)))
							{
								if (!(f_Model == StringResources.GetString(1031674971)))
								{
									voicePacket = LedDll.GetvoiceStr(this.FillTemplateValues(this.RecentCodes[2]));
								}
								else
								{
									voicePacket = LedDll.GetvoiceStr_KD8000(this.FillTemplateValues(this.RecentCodes[2]), device_LedEntity2.IsCustomized);
								}
							}
							else
							{
								voicePacket = LedDll.GetvoiceStr(this.FillTemplateValues(this.RecentCodes[2]));
							}
							if (voicePacket != null)
							{
								this.PendingPackets.Enqueue(voicePacket);
							}
						}
					}
				}
			}
			else if (this.IsWeighingModeTwoSelected())
			{
				// Weighing mode two re-checks overload without the amount lock. On failure nothing
				// is saved: false without the gate option, or a re-armed confirm button and true
				// with it.
				string message3 = string.Empty;
				if (!this.CheckOverload(weighbridge, context.ItemControlNames, context.ItemNames, out message3, false))
				{
					if (!this.sysOptions.IsOverloadGateOpen)
					{
						return false;
					}
					this.SetControlProperty(this.ConfirmButton, StringResources.GetString(1031705560), StringResources.GetString(1031680269));
					return true;
				}
				// The message returned by CheckOverload becomes the sp_payment value.
				dictionary["sp_payment"] = message3;
				// For pound type 2, a ChequeNumber not already taken from the fields is filled
				// from the model's overload serial when one exists.
				if (this.IsPoundType2Selected() && !dictionary.ContainsKey("ChequeNumber"))
				{
					if (!string.IsNullOrEmpty(model?.CheckOverloadSerialNo))
					{
						dictionary["ChequeNumber"] = model?.CheckOverloadSerialNo;
					}
				}
			}
			else
			{
				// In this branch exceeding LoadingOverLoadWeight only unlocks the gate and warns;
				// the record is still saved.
				if (this.sysOptions.IsLoadingAreaWeight && modelZhongChe > this.sysOptions.LoadingOverLoadWeight)
				{
					this.GateLocked = false;
					string overweightText = string.Format("当前总重超出地磅上限值!当前称重{0}", modelZhongChe);
					LogHelper.Track(overweightText);
					LedDisplay(context.ItemNames[carNoIndex], modelZhongChe.ToString(), StringResources.GetString(1031794584), "车辆超重,请下磅");
					this.messageQueue.Enqueue(StringResources.GetString(1031794584));
					ShowMsg(overweightText);
				}
				float screenTare = 0f;
				if (this.contentPanel2.Controls.Find("txtPiZhong", false).Length != 0)
				{
					float.TryParse(this.GetControlProperty(this.contentPanel2.Controls.Find("txtPiZhong", false)[0], "Text"), out screenTare);
				}
				// A zero or missing tare marks the record "before". A tare on screen also stamps
				// the time, user, bridge and sp22 columns.
				if (screenTare == 0f)
				{
					if (this.sysOptions.PaymentEnabled && this.isFirstRun)
					{
						dictionary["sp_payment"] = "waiting";
						payment_sound = "waiting";
					}
					else
					{
						dictionary["sp_payment"] = "before";
						payment_sound = "before";
					}
				}
				else
				{
					if (this.sysOptions.PaymentEnabled && this.isFirstRun)
					{
						dictionary["sp_payment"] = "waiting";
						payment_sound = "waiting";
					}
					else
					{
						dictionary["sp_payment"] = StringResources.GetString(1031716297);
						payment_sound = StringResources.GetString(1031716297);
					}
					dictionary[StringResources.GetString(1031714197)] = now.ToString("yyyy-MM-dd HH:mm:ss");
					dictionary[StringResources.GetString(1031677106)] = UserLoginManager.UserName;
					dictionary[StringResources.GetString(1031576334)] = weighbridge.WeighbridgeName;
					dictionary["sp22"] = now.ToString("yyyy-MM-dd HH:mm:ss");
				}
			}
			// The deduction runs only for weighing mode one, or when the payment status equals the
			// resource value set above; false refuses the save.
			if (this.sysOptions.IsRechangeDeduct)
			{
				if (this.IsWeighingModeOneSelected() || payment_sound == StringResources.GetString(1031716297))
				{
					if (!this.CheckPresetDeduction(deductCustName, deductGoodsName, netFieldWeight, ref amount, ref oldAmount))
					{
						return false;
					}
					dictionary["sp30"] = amount;
					if (!string.IsNullOrEmpty(deductCustName))
					{
						dictionary["sp28"] = oldAmount;
					}
				}
			}
			// OleDb stores 0 in these three columns; other databases store a resource value.
			if (DatabaseHelper.DbType == DatabaseType.OleDb)
			{
				dictionary[StringResources.GetString(1031753670)] = 0;
				dictionary[StringResources.GetString(1031753654)] = 0;
				dictionary[StringResources.GetString(1031753625)] = 0;
			}
			else
			{
				dictionary[StringResources.GetString(1031753670)] = StringResources.GetString(1031705540);
				dictionary[StringResources.GetString(1031753654)] = StringResources.GetString(1031705540);
				dictionary[StringResources.GetString(1031753625)] = StringResources.GetString(1031705540);
			}
			dictionary[StringResources.GetString(1031576725)] = StringResources.GetString(1031705532);
			dictionary["earning_rule"] = 0;
			// The monthly fee is the gross times PaymentPrice with MinPaymentAmount as the floor.
			// For example, gross 40 at price 2 is 80. The same value goes into PaymentAmount only
			// when offline with the card radio checked.
			if (this.sysOptions.AppointmentIsMonthPayment)
			{
				dictionary["sp30"] = this.sysOptions.PaymentPrice;
				decimal monthFee = value8 * this.sysOptions.PaymentPrice;
				if (monthFee < this.sysOptions.MinPaymentAmount)
				{
					monthFee = this.sysOptions.MinPaymentAmount;
				}
				dictionary["sp28"] = monthFee;
				if (!this.isConnected && this.cardRadio.Checked)
				{
					dictionary["PaymentAmount"] = monthFee;
					dictionary["only_make_card_card"] = "本次月结车辆禁止扣钱";
				}
				else
				{
					dictionary["only_make_card_card"] = "本次月结车辆允许扣钱";
				}
			}
			if (this.sysOptions.DownloadCarPlan && model != null && !Weighing.Comm.Extensions.IsEmpty(model.CarSerial))
			{
				dictionary["WebOrderGuid"] = model.CarSerial;
			}
			if (this.sysOptions.IsSerialNoPrefix)
			{
				// The serial must have at least 5 characters. The last 5 are parsed as a number
				// and re-padded to SerialNumberCnt. For example, "AB0000123" with count 6 gives
				// head "AB00" and tail "000123", stored as prefix + "AB00000123".
				string serialHead = context.Content.Substring(0, context.Content.Length - 5);
				int serialTail;
				int.TryParse(context.Content.Substring(context.Content.Length - 5), out serialTail);
				string paddedTail = serialTail.ToString().PadLeft(this.sysOptions.SerialNumberCnt, '0');
				string serialPrefix = string.Empty;
				if (!string.IsNullOrEmpty(this.sysOptions.SerialNoPrefix))
				{
					serialPrefix = SerialNumHelper.GenExtSerialNum(dictionary, this.sysOptions.SerialNoPrefix);
				}
				dictionary[StringResources.GetString(1031727365)] = serialPrefix + serialHead + paddedTail;
			}
			// Position 4 equal to "3" requires all four named controls to exist and be collected.
			// Any of the four values above 0 sets GateLocked from the gate option; all zero keeps
			// it locked.
			if (this.weighParams.sp1_DataParam != null && this.weighParams.sp1_DataParam[4] == "3" && this.contentPanel2.Controls.Find("TxtMaoZhong1", false).Length != 0 && context.ItemControlNames.IndexOf("TxtMaoZhong1") > -1 && this.contentPanel2.Controls.Find(StringResources.GetString(1031737571), false).Length != 0 && context.ItemControlNames.IndexOf(StringResources.GetString(1031737571)) > -1 && this.contentPanel2.Controls.Find("zhaingpizhong", false).Length != 0 && context.ItemControlNames.IndexOf("zhaingpizhong") > -1 && this.contentPanel2.Controls.Find("YPizhong", false).Length != 0 && context.ItemControlNames.IndexOf("YPizhong") > -1)
			{
				float num28;
				float.TryParse(context.ItemNames[context.ItemControlNames.IndexOf("TxtMaoZhong1")], out num28);
				float num29;
				float.TryParse(context.ItemNames[context.ItemControlNames.IndexOf(StringResources.GetString(1031737571))], out num29);
				float num30;
				float.TryParse(context.ItemNames[context.ItemControlNames.IndexOf("zhaingpizhong")], out num30);
				float num31;
				float.TryParse(context.ItemNames[context.ItemControlNames.IndexOf("YPizhong")], out num31);
				if (num28 > 0f || num29 > 0f || num30 > 0f || num31 > 0f)
				{
					if (!this.sysOptions.IsOverloadGateOpen)
					{
						this.GateLocked = false;
						LogHelper.Trace("上重车，载重高于池内极限，重新打开门");
					}
					else
					{
						this.GateLocked = true;
						LogHelper.Trace("就是不出去，非常抱歉  无法安排你通行");
					}
				}
				else
				{
					this.GateLocked = true;
				}
			}
			if (this.sysOptions.CzUploadPlatform.Contains(StringResources.GetString(1031713657)))
			{
				dictionary[StringResources.GetString(1031790684)] = this.sysOptions.StationName;
			}
			if (this.sysOptions.IsOverloadReweighing)
			{
				dictionary["reweighing_count"] = StringResources.GetString(1031705540);
			}
			this.NotifyBeforeSaving(dictionary);
			int savedRows = 0;
			// The record is written before the deduction is applied, so a deduction always refers
			// to a saved serial number.
			if (this.sysOptions.IsRechangeDeduct && !Weighing.Comm.Extensions.IsEmpty(deductCustName) && payment_sound == StringResources.GetString(1031716297))
			{
				savedRows = weight_informationBLL.Instance.SaveDict(dictionary);
				CustDeductionModel deduct2 = new CustDeductionModel
				{
					SerialNumber = context.Content,
					CustName = deductCustName,
					OldCustName = deductCustName,
					Amount = oldAmount,
					OldAmount = 0m,
					Description = "称重消费",
					ActionUser = UserLoginManager.UserName
				};
				this.ApplyDeduction(deduct2, false);
			}
			else
			{
				savedRows = weight_informationBLL.Instance.SaveDict(dictionary);
			}
			// The follow-up steps run only when the insert reported at least one row. With no
			// rows, the shared tail still runs with shouldPrint false.
			if (savedRows > 0)
			{
				this.axleAnalyzer1.Reset();
				this.axleAnalyzer2.Reset();
				decimal d6 = Utils.StrToDecimal(this.GetFieldText("txtPiZhong"), 0m);
				decimal d7 = Utils.StrToDecimal(this.GetFieldText("TxtMaoZhong"), 0m);
				context.Remark = this.GetFieldText("TxtCarNo");
				string axleWeights = this.GetFieldText(StringResources.GetString(1031792127));
				this.AppendLog(context.Remark + "已保存，单号为:" + context.Content);
				if (this.sysOptions.IsWeightShortTime)
				{
					this.weighParams.CarNoListAfterSaved.Enqueue(new SavedCarNoInfo
					{
						CarNo = context.Remark,
						SaveTime = DateTime.Now
					});
					LogHelper.Trace(string.Format("重量相同捷达业务下，{0}{1}保存队列,有效期10秒", context.Remark, DateTime.Now));
				}
				// The payment weight is gross minus tare, or the gross alone in weighing mode one;
				// the minimum fee applies as on the update path. Payment start returns
				// immediately.
				if (this.sysOptions.PaymentEnabled && this.isFirstRun)
				{
					this.LoadMainGridAsync(StringResources.GetString(1031705540));
					decimal d8 = d7 - d6;
					if (this.IsWeighingModeOneSelected())
					{
						d8 = d7;
					}
					decimal fee = d8 * this.sysOptions.PaymentPrice;
					if (fee < this.sysOptions.MinPaymentAmount)
					{
						fee = this.sysOptions.MinPaymentAmount;
					}
					WeightPaymentModel order2 = new WeightPaymentModel
					{
						serial_number = context.Content,
						price = this.sysOptions.PaymentPrice,
						weight = d8,
						amount = fee,
						car_number = context.Remark
					};
					this.paymentProcess.BeginPayment(order2);
					return true;
				}
				string savedCarNo = context.ItemNames[carNoIndex];
				if (this.sysOptions.IsMixedCargo)
				{
					car_planBLL.Instance.UpdateCarPlanById(savedCarNo, this.pendingCount.ToString());
				}
				else if (this.IsWeighingModeOneSelected())
				{
					LogHelper.Trace("首重步骤，完成车辆:" + savedCarNo);
					car_planBLL.Instance.UpdateCarPlanStatus(savedCarNo);
				}
				if (this.sysOptions.PaymentEnabled && this.sysOptions.AppointmentIsMonthPayment)
				{
					// This statement is parameterized and stores minWeight as the payment amount
					// for the new serial.
					weight_informationBLL.Instance.Execute("UPDATE dbo.weight_information SET PaymentAmount=@PaymentAmount WHERE  serial_number=@serial_number", new object[]
					{
						this.minWeight,
						context.Content
					});
				}
				// The gate signal is handled unless pound type 6 is saving by external signal. An
				// order progress failure then returns true early.
				if (this.GateLocked)
				{
					if (!this.IsPoundType6Selected() || !this.sysOptions.IsSaveByExternalSignal)
					{
						this.HandleGateSignalAsync(context.Content, this.isPriceEditable);
					}
					if (this.sysOptions.IsOrderMaintain && this.IsWeighingModeOneSelected() && !Weighing.Comm.Extensions.IsEmpty(orderNoText) && !this.UpdateOrderProgress(orderNoText, netFieldWeight, context.Content))
					{
						return true;
					}
				}
				// When the first weight is the tare, the gross just read (d7) is what gets stored
				// as the vehicle's tare.
				if (this.sysOptions.SaveTareToCarFile && this.sysOptions.FirstWeightIsTare)
				{
					if (this.IsPoundType5Selected() || this.IsWeighingModeOneSelected())
					{
						if (d7 > 0m)
						{
							try
							{
								this.archPresets.ResetTareWeight(context.Remark, (float)d7);
								LogHelper.Trace(string.Format(StringResources.GetString(1031578955), context.Remark, d7));
							}
							catch (Exception ex4)
							{
								LogHelper.Error(string.Format(StringResources.GetString(1031578926), context.Remark, d7, ex4.Message));
							}
						}
					}
				}
				if (this.sysOptions.SaveAxleToCarFile && this.IsWeighingModeTwoSelected())
				{
					this.archPresets.ResetAxleWeight(context.Remark, axleWeights);
					LogHelper.Trace(context.Remark + StringResources.GetString(1031579121) + axleWeights);
				}
				// CurrentStatus takes the new serial, and the grid reload and both bridge flags
				// follow, as on the update path's overload branch.
				this.CurrentStatus = context.Content;
				this.LoadMainGridAsync(StringResources.GetString(1031705540));
				this.SetControlProperty(this.ConfirmButton, StringResources.GetString(1031705560), StringResources.GetString(1031680269));
				switch (this.weighParams.Weighbridge_Clicked)
				{
				case 1:
					this.StatusFlags[StringResources.GetString(1031796214)] = true;
					this.StatusFlags[StringResources.GetString(1031716842)] = true;
					break;
				case 2:
					this.BridgeTwoPermissions[StringResources.GetString(1031796214)] = true;
					this.BridgeTwoPermissions[StringResources.GetString(1031716842)] = true;
					break;
				case 3:
					this.BridgeThreePermissions[StringResources.GetString(1031796214)] = true;
					this.BridgeThreePermissions[StringResources.GetString(1031716842)] = true;
					break;
				case 4:
					this.BridgeFourPermissions[StringResources.GetString(1031796214)] = true;
					this.BridgeFourPermissions[StringResources.GetString(1031716842)] = true;
					break;
				}
				// Either weighing mode, or the print-first-weighing option, requests printing.
				if (this.IsWeighingModeOneSelected() || this.IsWeighingModeTwoSelected() || this.sysOptions.IsPrintFirstWeighing)
				{
					shouldPrint = true;
				}
				this.SetControlProperty(this.ConfirmButton, StringResources.GetString(1031705560), StringResources.GetString(1031680269));
			}
		}
		// Everything below runs for both paths once a save attempt completed without an early
		// return.
		this.SaveScreenshot(context.Content, context.IsManual, this.priceDigits);
		// Auto-clear fields are reset, except that pound type 6 with external-signal saving keeps
		// them on a first weight.
		if (this.IsPoundType6Selected() && this.sysOptions.IsSaveByExternalSignal)
		{
			if (!this.weighParams.IsFirstWeight)
			{
				this.ClearAutoClearCombos();
			}
		}
		else
		{
			this.ClearAutoClearCombos();
		}
		context.CarNumber = context.ItemNames[carNoIndex];
		// delayCanceled is shared with other threads, so it is only reset under syncLock.
		lock (this.syncLock)
		{
			this.delayCanceled = false;
		}
		// The previous DefaultPlate is handed to the save threads through Message before a new
		// millisecond timestamp replaces it.
		context.Message = this.DefaultPlate;
		// Both record-saving steps run on their own background threads and are not awaited; the
		// method continues at once.
		new Thread(new ThreadStart(context.SaveRecordFull))
		{
			IsBackground = true
		}.Start();
		new Thread(new ThreadStart(context.SaveRecord))
		{
			IsBackground = true
		}.Start();
		this.DefaultPlate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
		// CarPlanPrint replaces any earlier decision. Otherwise a pending print also needs the
		// resource text to appear in ChannelOneTags[2] after position 0; at position 0 IndexOf
		// returns 0 and printing is dropped.
		if (this.sysOptions.CarPlanPrint)
		{
			shouldPrint = car_planBLL.Instance.IsNeedPrint(this.pendingCount.ToString(), context.Content);
		}
		else if (shouldPrint)
		{
			shouldPrint = this.ChannelOneTags[2].IndexOf(StringResources.GetString(1031716842)) > 0;
		}
		if (this.isAmountLocked && this.sysOptions.IsOverloadReweighing)
		{
			shouldPrint = false;
		}
		if (shouldPrint)
		{
			DataSetRefresher refresher = new DataSetRefresher();
			refresher.Context = context;
			// Weighing mode two waits 2 seconds before reading the saved record back.
			if (this.IsWeighingModeTwoSelected())
			{
				Thread.Sleep(2000);
			}
			// The first query only confirms that the serial exists; the second loads the rows
			// handed to the refresher. An empty result at either step logs and returns true
			// without printing.
			dataTable = weight_informationBLL.Instance.GetDataTable("SELECT TOP 1 * FROM weight_information where serial_number=@serial_number  ORDER BY input_time DESC", new object[]
			{
				refresher.Context.Content
			});
			if (dataTable.Rows.Count == 0)
			{
				LogHelper.Error(StringResources.GetString(1031713468) + refresher.Context.Content);
				return true;
			}
			string cmdText = StringResources.GetString(1031716736) + EscapeSqlValue(refresher.Context.Content) + StringResources.GetString(1031701449);
			dataTable = weight_informationBLL.Instance.GetDataTable(cmdText, Array.Empty<object>());
			if (dataTable.Rows.Count < 1)
			{
				LogHelper.Error(StringResources.GetString(1031713468) + cmdText);
				return true;
			}
			refresher.Data = new DataSet();
			refresher.Data.Tables.Add(dataTable);
			Thread thread = new Thread(new ThreadStart(refresher.RefreshData))
			{
				IsBackground = true
			};
			// The refresher runs on its own STA thread, the apartment model Windows Forms
			// components expect.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}
		// The second bridge flag is set again for every saved weighing, printed or not.
		switch (this.weighParams.Weighbridge_Clicked)
		{
		case 1:
			this.StatusFlags[StringResources.GetString(1031716842)] = true;
			break;
		case 2:
			this.BridgeTwoPermissions[StringResources.GetString(1031716842)] = true;
			break;
		case 3:
			this.BridgeThreePermissions[StringResources.GetString(1031716842)] = true;
			break;
		case 4:
			this.BridgeFourPermissions[StringResources.GetString(1031716842)] = true;
			break;
		}
		LogHelper.Trace("AfterRelayingQueueData currentSerialNumber:" + context.Content);
		this.PostProcessAsync(context.Content);
		// & evaluates both sides. Uploading is skipped only when the platform contains the
		// resource value and the weighing was manual.
		if (this.sysOptions.IsUpLoadData && !(this.sysOptions.CzUploadPlatform.Contains(StringResources.GetString(1031747990)) & context.IsManual))
		{
			new Thread(new ThreadStart(context.ReportPlate))
			{
				IsBackground = true
			}.Start();
		}
		if (this.sysOptions.DordadorEnable)
		{
			new Thread(new ThreadStart(context.UploadDordadorData))
			{
				IsBackground = true
			}.Start();
		}
		if (this.sysOptions.ZhuhaiUpLoadData)
		{
			new Thread(new ThreadStart(context.ReportSerial))
			{
				IsBackground = true
			}.Start();
		}
		int columnIndex;
		if (this.contentPanel2.Controls.Find("txtDebitNumber", false).Length != 0)
		{
			columnIndex = context.ItemControlNames.IndexOf("txtDebitNumber");
		}
		else
		{
			columnIndex = -1;
		}
		// In weighing mode two, a debit number whose records were updated ends the method here,
		// skipping the entrance-time thread, the text message, the statistics refresh and the
		// final confirm re-arm.
		if (this.IsWeighingModeTwoSelected() && columnIndex > -1 && weight_informationBLL.Instance.Execute("update  weight_information set payment_status=@payment_status WHERE debit_number=@debit_number", new object[]
		{
			StringResources.GetString(1031716297),
			context.ItemNames[columnIndex]
		}) > 0)
		{
			return true;
		}
		if (this.sysOptions.EntranceTimeEnable & context.IsManual)
		{
			// The entrance-time window is at least 30 minutes. For example, EntranceGuardDataTime
			// 20 becomes 30, while 45 stays 45.
			Thread thread2 = new Thread(new ThreadStart(new EntranceTimeContext
			{
				Context = context,
				Minutes = ((this.sysOptions.EntranceGuardDataTime > 30) ? this.sysOptions.EntranceGuardDataTime : 30)
			}.SaveTimedEntry));
			thread2.IsBackground = true;
			thread2.Start();
		}
		if (FieldDefinitionCache.CheckStatus() && this.cardRadio.Checked && this.sysOptions.IsOrderMaintain && this.sysOptions.IsOrderPrompt)
		{
			string carNo = string.Empty;
			// Without a model the arrival message goes out with an empty plate.
			if (model != null)
			{
				carNo = model.CarNumber;
			}
			this.SendTextAsync(carNo, StepEnum.Arrival);
			LogHelper.Trace("这是一个消单流程");
		}
		// The three statistics panels are refreshed and the confirm button re-armed as the last
		// steps of a normal completion.
		this.RefreshStatistics(this.bottomPanel);
		this.RefreshStatistics(this.sidePanel);
		this.RefreshStatistics(this.footerPanel);
		this.SetControlProperty(this.ConfirmButton, StringResources.GetString(1031705560), StringResources.GetString(1031680269));
		return true;
	}

	/// <summary>
	/// Single quotes are doubled before the value is pasted between quotes in SQL text, so "A'B"
	/// becomes "A''B". Null is returned as null.
	/// </summary>
	private static string EscapeSqlValue(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}
}
