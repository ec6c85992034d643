/*
 * Talks to a remote platform over HTTP POST for the weighing station: it uploads alarms, downloads
 * car plans and preset customers into the local database, reports plan and download states back,
 * and pushes customer balance changes. Every URL is platformUrl with trailing slashes removed,
 * then a slash, then a per-call path field. Most calls send the token from GetTokenV1Code and call
 * RefreshTokenV1 after a failed reply or an exception, so a later call picks up a new token.
 * lastAlarmUploadTimes throttles automatic alarms per equipment code, and busy flags mark
 * downloads and balance pushes in progress. Each Stub method unpacks a positional object array,
 * casts each entry and calls its instance method.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
#nullable enable
namespace Weighing
{
	public partial class DownloadData : SyraLixBase
	{
		/// <summary>
		/// Uploads one alarm, with attachments when files is non-empty, and returns true when the
		/// platform replies with code 0 or 200. Only code 0 records the upload time used for
		/// throttling; code 200 returns true without touching lastAlarmUploadTimes.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private bool UploadAlarm(AlarmTypeEnum type, string equipmentCode, System.Collections.Generic.List<Weighing.Entity.AlarmFileModel?>? files)
		{
			System.DateTime lastTime;
			// Alarms other than 手动报警 are dropped when the same equipment code last succeeded
			// within Options.TaoyiSeconds. Example: with 30 seconds and a success at 10:00:00, a
			// call at 10:00:20 returns false, while one at 10:00:31 goes ahead. Manual alarms skip
			// this check.
			if (type != AlarmTypeEnum.手动报警 && lastAlarmUploadTimes.TryGetValue(equipmentCode, out lastTime) && lastTime.AddSeconds(Options.TaoyiSeconds) > System.DateTime.Now)
			{
				return false;
			}
			System.Collections.Generic.Dictionary<string, object?> data = new System.Collections.Generic.Dictionary<string, object?>
			{
				["EquipmentCode"] = equipmentCode,
				["CurrentDataDateTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				["Status"] = EnumHelper.GetValue<AlarmStatus>(AlarmStatus.UnHandle),
				["StationID"] = ConvertHelper.GetInt(platformStationId),
				["Type"] = EnumHelper.GetValue<AlarmTypeEnum>(type)
			};
			try
			{
				// An empty token is refreshed once before posting. The request then reads the
				// token again, so it uses the refreshed value.
				if (this.GetTokenV1Code() == string.Empty)
				{
					RefreshTokenV1();
				}
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), alarmUploadPath);
				string result = string.Empty;
				// A non-empty file list goes through PostBase.Post together with the fields;
				// otherwise only the field dictionary is posted.
				if (files != null && System.Linq.Enumerable.Count<Weighing.Entity.AlarmFileModel?>(files) > 0)
				{
					result = PostBase.Post(url, this.GetTokenV1Code(), files, data);
				}
				else
				{
					result = this.Post(url, this.GetTokenV1Code(), data, false);
				}
				// An empty reply counts as failure, but it neither refreshes the token nor logs
				// anything.
				if (string.IsNullOrEmpty(result))
				{
					return false;
				}
				Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(result);
				// A reply without a Code property throws here, and the catch below handles it like
				// any other failure.
				string code = json["Code"].ToString();
				if (code == "0")
				{
					lastAlarmUploadTimes[equipmentCode] = System.DateTime.Now;
					processLogger.Trace("同步报警信息完成:" + equipmentCode);
					return true;
				}
				if (code == "200")
				{
					processLogger.Trace("新增报警图片上传成功:" + result);
					return true;
				}
				// Any code other than 0 or 200 refreshes the token and logs the message, then
				// false is returned.
				RefreshTokenV1();
				errorLogger.Trace("同步报警信息失败:" + json["Message"]?.ToString());
			}
			catch (System.Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace("同步报警信息失败:" + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Casts args[0], args[1] and args[2] to the alarm type, equipment code and file list, in
		/// that order. A missing or mistyped entry throws before the upload runs, and the bool
		/// result is returned boxed.
		/// </summary>
		private static object UploadAlarmWithFilesStub(object instance, object?[] args)
		{
			return ((DownloadData)instance).UploadAlarm((AlarmTypeEnum)args[0], (string)args[1], (System.Collections.Generic.List<Weighing.Entity.AlarmFileModel?>?)args[2]);
		}

		/// <summary>
		/// Variant without files and without a result. Unlike the overload above, it also skips
		/// automatic alarms when Options.WeiXinMessage is set. It does not refresh an empty token
		/// first, converts the station id with Utils.StrToInt defaulting to 0, and logs through
		/// LogHelper.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UploadAlarm(AlarmTypeEnum type, string equipmentCode)
		{
			if (type != AlarmTypeEnum.手动报警)
			{
				System.DateTime lastTime;
				if (lastAlarmUploadTimes.TryGetValue(equipmentCode, out lastTime) && lastTime.AddSeconds(Options.TaoyiSeconds) > System.DateTime.Now)
				{
					return;
				}
				if (Options.WeiXinMessage)
				{
					return;
				}
			}
			System.Collections.Generic.Dictionary<string, object?> data = new System.Collections.Generic.Dictionary<string, object?>
			{
				["EquipmentCode"] = equipmentCode,
				["CurrentDataDateTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				["Status"] = EnumHelper.GetValue<AlarmStatus>(AlarmStatus.UnHandle),
				["StationID"] = Utils.StrToInt(platformStationId, 0),
				["Type"] = EnumHelper.GetValue<AlarmTypeEnum>(type)
			};
			try
			{
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), alarmUploadPath);
				string result = this.Post(url, this.GetTokenV1Code(), data, false);
				if (string.IsNullOrEmpty(result))
				{
					return;
				}
				Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(result);
				// Only code 0 counts as success and stamps lastAlarmUploadTimes. Code 200 here
				// falls into the failure branch and refreshes the token.
				if (json["Code"].ToString() == "0")
				{
					lastAlarmUploadTimes[equipmentCode] = System.DateTime.Now;
					LogHelper.Trace("同步报警信息完成:" + equipmentCode);
				}
				else
				{
					RefreshTokenV1();
					LogHelper.Trace("同步报警信息失败:" + json["Message"]?.ToString());
				}
			}
			catch (System.Exception ex)
			{
				RefreshTokenV1();
				LogHelper.Trace("同步报警信息失败:" + ex.Message);
			}
		}

		/// <summary>
		/// Returns null because UploadAlarm is void.
		/// </summary>
		private static object UploadAlarmStub(object instance, object?[] args)
		{
			((DownloadData)instance).UploadAlarm((AlarmTypeEnum)args[0], (string)args[1]);
			return null;
		}

		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UploadEscapingRecords()
		{
			// Fetches pending warning records from WaringBll and uploads them one at a time.
			System.Collections.Generic.List<weight_information_waring?> records = WaringBll.Instance.GetUploadList();
			// records?.Count > 0 is false both for null and for an empty list, so either case
			// skips the loop.
			if (records?.Count > 0)
			{
				foreach (weight_information_waring? record in records)
				{
					// Each record has its own try block. A failing record is logged with its JSON,
					// and the loop moves on to the next one.
					try
					{
						UploadEscapingRecord(record);
					}
					catch (System.Exception ex)
					{
						LogHelper.Error("上传逃煤预警记录失败: " + ex.Message + "\n记录: " + (record != null ? JsonExt.SerializeObject(record, false, "yyyy-MM-dd HH:mm:ss") : null));
					}
				}
			}
		}

		private static object UploadEscapingRecordsStub(object instance, object?[] args)
		{
			((DownloadData)instance).UploadEscapingRecords();
			return null;
		}

		/// <summary>
		/// Reports a single plan sid as downloaded (isDownload = 1) using
		/// Options.DordadorStationId. The report runs on a new thread through
		/// PlanDownloadSignReport.Report, so this method returns before it is sent.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UpdatePlanDownloadSign(string? sid)
		{
			DownloadData.PlanDownloadSignReport state = new DownloadData.PlanDownloadSignReport();
			state.owner = this;
			state.request = new DownloadData.StationDownSignRequest();
			state.request.authorizeKey = AuthorizeKey;
			state.request.stationId = Options.DordadorStationId;
			state.request.downSign.Add(new DownloadData.StationDownSignItem
			{
				sid = sid,
				isDownload = 1
			});
			// IsBackground lets the process exit without waiting for this report to finish.
			new System.Threading.Thread(new System.Threading.ThreadStart(state.Report))
			{
				IsBackground = true
			}.Start();
		}

		private static object UpdatePlanDownloadSignStub(object instance, object?[] args)
		{
			((DownloadData)instance).UpdatePlanDownloadSign((string?)args[0]);
			return null;
		}

		/// <summary>
		/// Has an empty body; calling it or its stub has no effect.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void NoOperation()
		{
		}

		private static object NoOperationStub(object instance, object?[] args)
		{
			((DownloadData)instance).NoOperation();
			return null;
		}

		/// <summary>
		/// Posts the authorize key to CarPlanUrl. On code 0 with data, it saves the returned list
		/// through car_planBLL.SaveTrans.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void DownloadCarPlan()
		{
			// carPlanDownloadBusy stays true while a plan download is in progress. The final assignment clears it
			// on every path that reaches the end, including after an exception. The early returns
			// for an empty reply or null data leave it set.
			carPlanDownloadBusy = true;
			try
			{
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), CarPlanUrl);
				LogHelper.Trace("计划下载地址:" + url);
				System.Collections.Generic.Dictionary<string, object?> data = new System.Collections.Generic.Dictionary<string, object?>();
				data["Token"] = AuthorizeKey;
				// CheckTokenV1 runs before the token is read for the request below.
				CheckTokenV1();
				// The token is masked in this log line.
				processLogger.Trace("发送计划请求" + url + "，token=***");
				string result = this.Post(url, this.GetTokenV1Code(), data, false);
				if (Weighing.Comm.Extensions.IsEmpty(result))
				{
					LogHelper.Trace("计划下载返回数据为空");
					return;
				}
				processLogger.Trace("计划请求" + url + "，返回:" + result);
				// plan?.code == 0 is false when deserialisation yields null, so a null plan goes
				// to the else branch with a null msg.
				CarPlanDownLoad plan = JsonExt.DeserializeObject<CarPlanDownLoad>(result, false);
				if (plan?.code == 0)
				{
					if (plan.data == null)
					{
						errorLogger.Trace("下载计划失败，数据为null");
						return;
					}
					if (Options.SaveDebugLog)
					{
						LogHelper.Trace(string.Format("计划下载成功{0}条，url={1}", plan.data.list.Count, url));
					}
					// An empty list is still a successful download: carPlanDownloadBusy is cleared, but nothing is
					// saved.
					if (plan.data.list.Count > 0)
					{
						// SaveTrans returns the number saved, and only a positive count is logged.
						int saved = Weighing.BLL.car_planBLL.Instance.SaveTrans(plan.data.list);
						if (saved > 0)
						{
							LogHelper.Download(string.Format("计划入库成功{0}条", saved));
						}
					}
					carPlanDownloadBusy = false;
				}
				else
				{
					// A non-zero code passes its message to HandleResponseMessage. Unlike most
					// other failures in this file, the token is not refreshed here.
					HandleResponseMessage(plan?.msg, false);
					errorLogger.Trace("下载计划失败，" + plan?.msg);
				}
			}
			catch (System.Exception ex)
			{
				errorLogger.Trace("下载计划失败" + ex.Message);
			}
			carPlanDownloadBusy = false;
		}

		private static object DownloadCarPlanStub(object instance, object?[] args)
		{
			((DownloadData)instance).DownloadCarPlan();
			return null;
		}

		/// <summary>
		/// Posts an already serialised string to carPlanUploadPath. The final true argument is
		/// passed with every string payload in this file, and false with every dictionary. The
		/// reply is logged whatever it contains; only an exception is treated as failure, and it
		/// does not refresh the token.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UploadCarPlan(string data)
		{
			try
			{
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), carPlanUploadPath);
				string result = this.Post(url, this.GetTokenV1Code(), data, true);
				LogHelper.Download("已上传计划给科达:" + data + "【结果:" + result, new object[0]);
			}
			catch (System.Exception ex)
			{
				errorLogger.Trace("上传计划失败:" + ex.Message);
			}
		}

		private static object UploadCarPlanStub(object instance, object?[] args)
		{
			((DownloadData)instance).UploadCarPlan((string)args[0]);
			return null;
		}

		/// <summary>
		/// Starts StartBackgroundWork1Thread on a background thread and returns at once.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void StartBackgroundWork1()
		{
			new System.Threading.Thread(new System.Threading.ThreadStart(this.StartBackgroundWork1Thread))
			{
				IsBackground = true
			}.Start();
		}

		private static object StartBackgroundWork1Stub(object instance, object?[] args)
		{
			((DownloadData)instance).StartBackgroundWork1();
			return null;
		}

		/// <summary>
		/// Sends a bill number and a new state to planStatePath and, when the platform accepts,
		/// marks the local car_plan row with isFinisheState = 1 and is_state = 1, whatever state
		/// value was sent. Code 0 always updates the row; code 200 updates it only when Message
		/// contains MissingPropertyException. Any other code that has a Message goes to
		/// HandleResponseMessage.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UpdatePlanState(string? billNumber, int state)
		{
			try
			{
				LogHelper.Trace("开始修改为计划状态" + billNumber);
				System.Collections.Generic.Dictionary<string, object?> data = new System.Collections.Generic.Dictionary<string, object?>();
				data["Token"] = AuthorizeKey;
				data["BillNumber"] = billNumber;
				data["StationName"] = "示例电站";
				data["updateState"] = state;
				Newtonsoft.Json.Linq.JObject json;
				string result;
				// The logged copy leaves out the Token entry, so the authorize key is not written
				// to the log.
				string logData = Newtonsoft.Json.JsonConvert.SerializeObject(data.Where(p => p.Key != "Token").ToDictionary(p => p.Key, p => p.Value));
				LogHelper.Trace("开始请求修改为计划状态" + billNumber + "  data-" + logData);
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), planStatePath);
				result = this.Post(url, this.GetTokenV1Code(), data, false);
				LogHelper.Trace("开始请求修改为计划状态" + billNumber + "  data-" + result);
				if (!Weighing.Comm.Extensions.IsEmpty(result))
				{
					json = Json.ToJObject(result);
					if (json["Code"].ToString() == "0")
					{
						// Parameterised update keyed on bill_number. updated > 0 is logged as True
						// or False, so a bill with no local row logs False without failing.
						int updated = Weighing.BLL.car_planBLL.Instance.Execute("Update car_plan set isFinisheState=1,is_state=1 where bill_number=@BillNumber", new object[1] { billNumber });
						LogHelper.Trace(string.Format("修改计划成功:{0}", updated > 0));
					}
					else if (json["Code"].ToString() == "200")
					{
						if (json["Message"].ToString().Contains("MissingPropertyException"))
						{
							int updated = Weighing.BLL.car_planBLL.Instance.Execute("Update car_plan set isFinisheState=1,is_state=1 where bill_number=@BillNumber", new object[1] { billNumber });
							LogHelper.Trace(string.Format("修改计划成功:{0}", updated > 0));
						}
					}
					else if (json.ContainsKey("Message"))
					{
						HandleResponseMessage(json["Message"]?.ToString(), false);
					}
				}
			}
			catch (System.Exception ex)
			{
				errorLogger.Trace("修改为计划状态失败" + ex.Message);
			}
		}

		/// <summary>
		/// args[1] must be a boxed int; a different boxed numeric type throws on unboxing.
		/// </summary>
		private static object UpdatePlanStateStub(object instance, object?[] args)
		{
			((DownloadData)instance).UpdatePlanState((string)args[0], (int)args[1]);
			return null;
		}

		/// <summary>
		/// Runs the three balance syncs in a fixed order: recharge, consignee deduction, customer
		/// refund. There is no try block here, so an exception escaping one of them skips the ones
		/// after it.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void SyncRechargeRecords()
		{
			LogHelper.Download("充值、抵扣、退收用户充值记录", new object[0]);
			RechargeAmount();
			ConsigneeDeductionAmount();
			CustRefundAmount();
		}

		private static object SyncRechargeRecordsStub(object instance, object?[] args)
		{
			((DownloadData)instance).SyncRechargeRecords();
			return null;
		}

		/// <summary>
		/// Pushes each pending deduction record returned by GetCustAmountList to weChatBalancePath,
		/// and marks the record IsAsync = 1 when the reply is code 0.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UpdateWeChatBalance()
		{
			// weChatBalanceBusy stops a second run from overlapping while one is still pushing balances. It is
			// set only after work is found, and the finally block always clears it.
			if (weChatBalanceBusy)
			{
				return;
			}
			try
			{
				System.Collections.Generic.List<Weighing.Entity.T_ConsigneeDeductionRecordEntity> records = Weighing.BLL.T_ConsigneeDeductionRecordBLL.Instance.GetCustAmountList(string.Empty);
				if (records.Count < 1)
				{
					return;
				}
				if (Weighing.Comm.Extensions.IsEmpty(this.GetTokenV1Code()))
				{
					RefreshTokenV1();
				}
				weChatBalanceBusy = true;
				LogHelper.Download(string.Format("微信网页端需要更新余额的数量:{0}", records.Count));
				foreach (Weighing.Entity.T_ConsigneeDeductionRecordEntity record in records)
				{
					string serialNumber = record.SerialNumber;
					decimal? changeAmount = record.ChangeAmount;
					string hisId = record.F_HisId;
					// A record without F_HisId gets a new GUID only when a weight_information row
					// with the same serial number exists; otherwise the record is skipped.
					if (Weighing.Comm.Extensions.IsEmpty(hisId))
					{
						if (Weighing.BLL.weight_informationBLL.Instance.Get((Weighing.Entity.weight_informationEntity x) => x.serial_number == record.SerialNumber) != null)
						{
							hisId = Guid.NewGuid().ToString();
							if (Weighing.BLL.T_ConsigneeDeductionRecordBLL.Instance.Execute("Update T_ConsigneeDeductionRecord set F_HisId=@F_HisId where Id=@Id", new object[2] { hisId, record.Id }) > 0)
							{
								LogHelper.Trace("更新记录表入库历史成功:" + record.CustName + "" + hisId + ",update T_ConsigneeDeductionRecord set F_HisId=@F_HisId where Id=@Id");
							}
							else
							{
								LogHelper.Trace("更新记录表入库历史失败:" + record.CustName + "" + hisId + ",update T_ConsigneeDeductionRecord set F_HisId=@F_HisId where Id=@Id");
							}
						}
						else
						{
							LogHelper.Trace(string.Format("未做计划或未入厂的不需要更新余额:{0} {1} {2}, F_HisId={3}", new object?[4] { serialNumber, changeAmount, record.CustName, hisId }));
							continue;
						}
					}
					// The customer is matched by name in Field2, and its code comes from Field9,
					// falling back to Field1 when Field9 is empty. A record with no matching
					// preset is skipped.
					Weighing.Entity.PresetInfoEntity preset = customerBll.Get((Weighing.Entity.PresetInfoEntity x) => x.Field2 == record.CustName);
					if (preset == null)
					{
						LogHelper.Trace("未同步过客户数据，不需要更新预设信息:" + record.CustName + "" + hisId);
						continue;
					}
					string customerCode = preset.Field9;
					if (Weighing.Comm.Extensions.IsEmpty(customerCode))
					{
						customerCode = preset.Field1;
					}
					// CurrentAmount is sent as CurrentAmount minus ChangeAmount: for example, 500
					// and 120 send 380. If either value is null, the lifted decimal subtraction
					// gives null.
					System.Collections.Generic.Dictionary<string, object?> data = new System.Collections.Generic.Dictionary<string, object?>
					{
						["EquipementCode"] = customerCode,
						["ConsigneeValue"] = changeAmount,
						["serial_number"] = serialNumber,
						["F_HisId"] = hisId,
						["Type"] = 0,
						["CurrentAmount"] = record.CurrentAmount - changeAmount,
						["CreateDate"] = BaseTypeExt.ToDateTime(record.CreateDate).ToString("yyyy-MM-dd HH:mm:ss")
					};
					try
					{
						string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), weChatBalancePath);
						// This post passes null as the token, unlike the other requests in this
						// file.
						string result = this.Post(url, null, data, false);
						if (string.IsNullOrEmpty(result))
						{
							// An empty reply returns from the whole method, not just this record,
							// so the remaining records are not sent in this run. The finally block
							// still clears weChatBalanceBusy.
							return;
						}
						Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(result);
						if (json["Code"].ToString() == "0")
						{
							processLogger.Trace("客户:" + customerCode + "更新客户上秤后余额成功,:");
							string sql = "Update T_ConsigneeDeductionRecord set IsAsync=1 where serial_number=@serial_number and F_HisId=@F_HisId";
							// The update matches both serial_number and F_HisId. Zero rows
							// affected is logged as an error, but the loop still continues.
							if (Weighing.BLL.T_ConsigneeDeductionRecordBLL.Instance.Execute(sql, new object[2] { serialNumber, hisId }) == 0)
							{
								errorLogger.Error(string.Format("更新记录表入库历史失败:{0},{1}", serialNumber, changeAmount));
							}
							continue;
						}
						// Any other code refreshes the token and moves on to the next record,
						// leaving this record unmarked.
						RefreshTokenV1();
						errorLogger.Trace("客户:" + customerCode + "更新客户上秤后余额失败:" + json["Message"]?.ToString());
					}
					catch (System.Exception ex)
					{
						RefreshTokenV1();
						errorLogger.Trace("客户:" + customerCode + "更新客户上秤后余额失败:" + ex.Message);
					}
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.Error("更新微信端余额异常", ex);
			}
			finally
			{
				weChatBalanceBusy = false;
			}
		}

		private static object UpdateWeChatBalanceStub(object instance, object?[] args)
		{
			((DownloadData)instance).UpdateWeChatBalance();
			return null;
		}

		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void StartBackgroundWork2()
		{
			new System.Threading.Thread(new System.Threading.ThreadStart(this.StartBackgroundWork2Thread))
			{
				IsBackground = true
			}.Start();
		}

		private static object StartBackgroundWork2Stub(object instance, object?[] args)
		{
			((DownloadData)instance).StartBackgroundWork2();
			return null;
		}

		/// <summary>
		/// Downloads preset customers for platformStationId and merges them into the local table by
		/// consignee name in Field2. Deleted entries (isDelete != 0) are removed and acknowledged.
		/// Other entries are inserted or saved, and acknowledged only when the write affects rows.
		/// All acknowledgements are collected in one StationDownSignRequest and sent on a
		/// background thread through PresetDownloadStateReport.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void DownloadPresetCustomers()
		{
			Weighing.Entity.PresetInfoEntity preset;
			PresetInfo2DownLoad download;
			DownloadData.PresetDownloadStateReport state = new DownloadData.PresetDownloadStateReport();
			state.owner = this;
			// presetCustomersDownloadBusy stays true while presets are downloading. It is cleared at the end, but an empty
			// reply or an empty list returns early and leaves it set.
			presetCustomersDownloadBusy = true;
			try
			{
				System.Collections.Generic.Dictionary<string, object> data;
				string result;
				bool isNew;
				DownloadData.StationDownSignRequest sign;
				int saved;
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), presetCustomersPath);
				data = new System.Collections.Generic.Dictionary<string, object>();
				data["Token"] = AuthorizeKey;
				data["StationID"] = platformStationId;
				result = this.Post(url, this.GetTokenV1Code(), data, false);
				if (string.IsNullOrEmpty(result))
				{
					return;
				}
				// download.code is read without a null check, so a body that deserialises to null
				// throws into the catch, which refreshes the token.
				download = Newtonsoft.Json.JsonConvert.DeserializeObject<PresetInfo2DownLoad>(result);
				if (download.code == 0)
				{
					// A null data list with code 0 falls through without logging, and the last
					// line clears the flag.
					if (download.data != null)
					{
						if (download.data.Count == 0)
						{
							errorLogger.Trace("预设客户为空");
							return;
						}
						LogHelper.Download("预设客户更新：" + result, new object[0]);
						sign = new DownloadData.StationDownSignRequest();
						foreach (PresetInfo2Model? item in download.data)
						{
							isNew = true;
							string consignee = item.consignee;
							preset = customerBll.Get((Weighing.Entity.PresetInfoEntity x) => x.Field2 == consignee);
							if (preset == null)
							{
								// A new PresetInfo2Entity is created when no row has this name.
								// Its Field1 is set again below for items that are not deleted.
								preset = new Weighing.Entity.PresetInfo2Entity();
								isNew = true;
								preset.Field1 = item.ID.ToString();
							}
							else
							{
								isNew = false;
							}
							if (item.isDelete != 0)
							{
								// Deletion matches Field9 against the platform ID, while the
								// lookup above matched by name. The deletion is acknowledged even
								// when no row was removed, but the log entry is written only when
								// one was.
								int deleted = customerBll.Delete((Weighing.Entity.PresetInfoEntity x) => x.Field9 == item.ID.ToString());
								sign.downSign.Add(new DownloadData.StationDownSignItem
								{
									id = item.ID,
									isDownload = 1
								});
								if (deleted > 0)
								{
									Weighing.BLL.Weighing.PresetInfoLogBLL.Instance.Write(preset, PresetType.删除);
								}
							}
							else
							{
								preset.Field1 = item.ID.ToString();
								preset.Field2 = item.consignee;
								preset.Field4 = item.creditLimit;
								preset.Field5 = item.payWayStr;
								preset.Field6 = item.remindAmount;
								preset.Field7 = item.updateTime;
								preset.Field9 = item.ID.ToString();
								preset.Field10 = item.balance.ToString();
								if (isNew)
								{
									saved = customerBll.Insert(preset);
								}
								else
								{
									// An existing row is saved with Field9 as both key column and
									// condition value; Field9 was just set to the platform ID.
									saved = customerBll.Save(preset, "Field9", "Field9=@Field9", preset.Field9);
								}
								if (saved > 0)
								{
									sign.downSign.Add(new DownloadData.StationDownSignItem
									{
										id = item.ID,
										isDownload = 1
									});
								}
							}
						}
						// The serialised request goes to a background thread only when at least
						// one item was acknowledged, and the method does not wait for it.
						if (sign.downSign.Count > 0)
						{
							sign.authorizeKey = AuthorizeKey;
							sign.stationId = platformStationId;
							state.data = Newtonsoft.Json.JsonConvert.SerializeObject(sign);
							new System.Threading.Thread(new System.Threading.ThreadStart(state.Report))
							{
								IsBackground = true
							}.Start();
						}
						presetCustomersDownloadBusy = false;
					}
				}
				else
				{
					RefreshTokenV1();
					errorLogger.Trace("预设客户下载失败:" + download.msg);
				}
			}
			catch (System.Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace("预设客户下载失败:" + ex.Message);
			}
			presetCustomersDownloadBusy = false;
		}

		private static object DownloadPresetCustomersStub(object instance, object?[] args)
		{
			((DownloadData)instance).DownloadPresetCustomers();
			return null;
		}

		/// <summary>
		/// Posts an acknowledgement string to presetDownloadStatePath and logs the reply. An
		/// exception refreshes the token.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UpdatePresetDownloadState(string data)
		{
			try
			{
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), presetDownloadStatePath);
				string result = this.Post(url, this.GetTokenV1Code(), data, true);
				LogHelper.Download("更新预设客户已下载状态：" + data + "【结果:" + result, new object[0]);
			}
			catch (System.Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace("更新预设客户已下载状态异常:" + ex.Message);
			}
		}

		private static object UpdatePresetDownloadStateStub(object instance, object?[] args)
		{
			((DownloadData)instance).UpdatePresetDownloadState((string)args[0]);
			return null;
		}

		/// <summary>
		/// Posts the given string to pushDataPath. The success log is written whatever the reply
		/// holds, because only an exception counts as failure.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void PushData(string? data)
		{
			try
			{
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), pushDataPath);
				string result = this.Post(url, this.GetTokenV1Code(), data, true);
				LogHelper.Download("推送成功:" + data + "【结果:" + result, new object[0]);
			}
			catch (System.Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace("推送异常:" + ex.Message);
			}
		}

		private static object PushDataStub(object instance, object?[] args)
		{
			((DownloadData)instance).PushData((string?)args[0]);
			return null;
		}

		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void StartBackgroundWork3()
		{
			new System.Threading.Thread(new System.Threading.ThreadStart(this.StartBackgroundWork3Thread))
			{
				IsBackground = true
			}.Start();
		}

		private static object StartBackgroundWork3Stub(object instance, object?[] args)
		{
			((DownloadData)instance).StartBackgroundWork3();
			return null;
		}

		/// <summary>
		/// Sets isDownload = 1 on each record in place, then posts them all in one request. records
		/// is enumerated three times (loop, log JSON, payload), so the payload carries the flag
		/// only if enumerating again yields the same objects, as a list does. A null entry throws
		/// in the loop.
		/// </summary>
		[ArxOne.MrAdvice.Annotation.ExecutionPoint]
		private void UpdateConsumeRecordState(System.Collections.Generic.IEnumerable<ConsigneeTransRecordModel?> records)
		{
			try
			{
				string result;
				ConsigneeTransRecordDownLoad response;
				string url = string.Format("{0}/{1}", platformUrl.TrimEnd('/'), consumeRecordStatePath);
				foreach (ConsigneeTransRecordModel? record in records)
				{
					record.isDownload = 1;
				}
				// This Json.ToJson copy is used only for the debug log; JsonConvert produces the
				// request body separately.
				string json = Json.ToJson(records, "yyyy-MM-dd HH:mm:ss");
				LogHelper.Debug("更新消费记录状态:" + json);
				result = this.Post(url, this.GetTokenV1Code(), Newtonsoft.Json.JsonConvert.SerializeObject(records), true);
				LogHelper.Debug("更新消费记录状态,返回:" + result);
				if (!string.IsNullOrEmpty(result))
				{
					response = Newtonsoft.Json.JsonConvert.DeserializeObject<ConsigneeTransRecordDownLoad>(result);
					// A non-zero code refreshes the token and logs msg, while an empty reply is
					// ignored.
					if (response.code != 0)
					{
						RefreshTokenV1();
						errorLogger.Trace("更新消费记录异常" + response.msg);
					}
				}
			}
			catch (System.Exception ex)
			{
				RefreshTokenV1();
				errorLogger.Trace("更新消费记录异常" + ex.Message);
			}
		}

		/// <summary>
		/// args[0] must be an IEnumerable of ConsigneeTransRecordModel; any other type throws
		/// InvalidCastException here.
		/// </summary>
		private static object UpdateConsumeRecordStateStub(object instance, object?[] args)
		{
			((DownloadData)instance).UpdateConsumeRecordState((System.Collections.Generic.IEnumerable<ConsigneeTransRecordModel?>)args[0]);
			return null;
		}
	}
}
