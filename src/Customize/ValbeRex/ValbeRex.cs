/*
 * Links a weighbridge station to a remote platform over HTTP form posts. When a plate is read,
 * ProcessAfterNewPlate fetches that vehicle's order and copies it into OrderInfo. When a record
 * arrives for saving with a status other than undone, DataProcessBeforSaving keeps it open and
 * caches the new weight in memo11, and that non-empty memo11 later marks it as a second weighing.
 * ProcessAfterSaving posts the first or second weighing and, after a second one, polls the
 * compliance endpoint before rewriting gross and tare. ReUpload resends the records returned by
 * GetZcUploadSerialNumbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Weighing;
using Weighing.Comm;

namespace Customize.ValbeRex
{
	/// <summary>
	/// Registers this customizer under the key "ValbeRex"; all platform calls post form data to
	/// ApiDomain plus one of the configurable paths below.
	/// </summary>
	[CustomizeKey("ValbeRex", "示例企业")]
	public class ValbeRex : CustomizerBase
	{
		#region 接口
		/// <summary>
		/// code starts at -1, so a reply that omits it still reads as non-zero; the callers in this
		/// class check only result and msg, never code.
		/// </summary>
		public class ZENDANEXResponse<T> where T : class, new()
		{
			public int code { get; set; } = -1;
			public string msg { get; set; }
			public T result { get; set; }
		}
		public class ZENDANEXResponse : ZENDANEXResponse<object>
		{ }

		public class ZENDANEXOrderResponse : ZENDANEXResponse<ZENDANEXOrderResult> { }
		public class ZENDANEXWeighResponse : ZENDANEXResponse<ZENDANEXWeightResult> { }
		public class ZENDANEXIsCompliantResponse : ZENDANEXResponse<IsCompliantResult> { }
		#endregion

		#region 响应实体
		public class ZENDANEXOrderResult
		{
			/// <summary>
			/// 确认车号
			/// </summary>
			public string carNumber { get; set; }
			/// <summary>
			/// 车辆车牌修改后的车号
			/// </summary>
			public string carNumberAfter { get; set; } = "";
			/// <summary>
			/// 单据类型
			/// </summary>
			public string type { get; set; }
			/// <summary>
			/// 货品名称
			/// </summary>
			public string goods { get; set; }
			/// <summary>
			/// 赋值
			/// </summary>
			public string qty { get; set; }
			/// <summary>
			/// 备注
			/// </summary>
			public string remark { get; set; }
			/// <summary>
			/// 收货人
			/// </summary>
			public string receiver { get; set; }
			/// <summary>
			/// 发货人
			/// </summary>
			public string sender { get; set; }
			/// <summary>
			/// 称重员
			/// </summary>
			public string weighman { get; set; }
		}

		public class ZENDANEXWeightResult
		{
			/// <summary>
			/// success/fail
			/// </summary>
			public string response { get; set; }
		}

		/// <summary>
		/// ProcessAfterSaving keeps polling while isCompliant is anything but 1 or 2; 1 leads to
		/// the data fix, a printed report and an open gate, 2 to a reject message, and 0 to a wait
		/// message when polling stops first.
		/// </summary>
		public class IsCompliantResult
		{
			public string carNumber { get; set; }

			public string poundNumber { get; set; }
			/// <summary>
			/// 0 or 1 or 2
			/// </summary>
			public int isCompliant { get; set; }
			/// <summary>
			/// 说明
			/// </summary>
			public string message { get; set; }
		}
		#endregion
		#region 请求实体
		/// <summary>
		/// The timestamp set at construction is overwritten by GenerateSecret, which also fills
		/// secret, so GenerateSecret must run before the request is turned into form data, as it
		/// does in every caller here.
		/// </summary>
		public class ZENDANEXRequest
		{
			public string secret { get; set; }
			public string carNumber { get; set; }

			/// <summary>
			/// timestamp是当前时间戳再减1000，要保证该参数和当前时间戳相差在30秒内，如果传0或者传了几十年前的时间，或者差值较大，都会导致secret验证失败
			/// </summary>
			public long timestamp { get; set; } = DateTimeHelper.GetUnixTimestamp();
		}

		public class ZENDANEXFirstWeighInfo : ZENDANEXRequest
		{
			public string poundNumber { get; set; }
			public string weightOne { get; set; }
			public string weightOneTime { get; set; }
		}

		public class ZENDANEXSecondWeightInfo : ZENDANEXRequest
		{
			public string weightOne { get; set; }
			public string weightTwo { get; set; }
			public string weightOneTime { get; set; }
			public string weightTwoTime { get; set; }
			public string poundNumber { get; set; }
		}

		public class ZENDANEXIsCompliantRequest : ZENDANEXRequest
		{
			public string poundNumber { get; set; }
		}
		#endregion

		public static ValbeRex Instance => _instance;

		/// <summary>
		/// A blank domain, or a blank path in the option matching a call, makes that call return
		/// without sending anything.
		/// </summary>
		[Option("ZENDANEXApiDomain")]
		public string ApiDomain { get; set; }
		/// <summary>
		/// Used as AcceptPlate whenever no order is found or the lookup fails, so false turns such
		/// vehicles away.
		/// </summary>
		[Option("ZENDANEXAllowUnknowCar")]
		public bool AllowUnknowCar { get; set; }
		[Option("ZENDANEXApiApiGetInfo")]
		public string ApiGetInfo { get; set; } = "/interface/weighbridge/getInfo";
		[Option("ZENDANEXApiFirstWeigh")]
		public string ApiFirstWeigh { get; set; } = "/interface/weighbridge/firstWeigh";
		[Option("ZENDANEXApiWeightResult")]
		public string ApiWeightResult { get; set; } = "/interface/weighbridge/weightResult";
		[Option("ZENDANEXApiIsCompliant")]
		public string ApiIsCompliant { get; set; } = "/interface/weighbridge/isCompliant";

		/// <summary>
		/// The constructor is private, so this instance, exposed through Instance, is the only one.
		/// </summary>
		private static ValbeRex _instance = new ValbeRex();
		private readonly Weighing.BLL.weight_informationBLL _weightBll = Weighing.BLL.weight_informationBLL.Instance;

		//停止IsCompliant循环查询
		bool _keepCompliantQuery = false;

		private ValbeRex()
		{
			ReuploadEnable = false;
		}

		public override void ShowSettingDialog()
		{
			FormHelper.ActivateOrCreateForm<FrmValbeRexOptions>();
		}

		/// <summary>
		/// Shows the same six fields that ProcessAfterNewPlate fills in OrderInfo; the count
		/// returned comes straight from SetDisplay.
		/// </summary>
		public int InitFieldDefinition()
		{
			return Weighing.BLL.FieldDefinitionBLL.Instance.SetDisplay(new[] { "variety", "consignee", "consigner", "memo3", "memo4", "memo5" });
		}

		/// <summary>
		/// Clearing the flag makes the compliance polling loop in ProcessAfterSaving exit at its
		/// next check.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			_keepCompliantQuery = false;
		}

		/// <summary>
		/// 称重区域检测到车牌后调用
		/// </summary>
		/// <param name="plate"></param>
		/// <returns></returns>
		public CustomizePlateResponse ProcessAfterNewPlate(string plate)
		{
			//已经是当前车辆了，并且订单信息不为空，不用重复查询
			if (plate == CurrentCarInfo.Plate && OrderInfo.Any())
			{
				// Repeat reads of a plate whose order is already loaded skip the platform call.
				return new CustomizePlateResponse { AcceptPlate = true };
			}

			// The plate is recorded even when it is blank or the lookup fails.
			CurrentCarInfo.Plate = plate;
			// This failure response is what gets returned for a blank plate, for unset API options
			// (GetInfo then returns null) and, with its message replaced, for exceptions.
			var result = new CustomizePlateResponse { AcceptPlate = AllowUnknowCar, LEDMessage = "查询报备信息失败", VoiceMessage = "查询报备信息失败", NotifyMessage = "[getInfo]接口访问异常" };
			if (string.IsNullOrWhiteSpace(plate))
				return result;

			try
			{
				var orderResp = GetInfo(plate);
				// A reply with a result means an order was found; a reply without one means the
				// platform answered but had no order for this plate.
				if (orderResp != null && orderResp.result != null)
				{
					var order = orderResp.result;
					result = new CustomizePlateResponse
					{
						AcceptPlate = true,
						LEDMessage = $"{plate}\r\n{order.type}\r\n{order.goods}\r\n{order.remark}",
						VoiceMessage = $"{plate},{order.type},{order.goods},{order.remark}",
						NotifyMessage = $"{plate},{order.type},{order.goods},{order.qty},{order.remark}"
					};
					// OrderInfo is cleared and refilled only here; the other branches leave its
					// previous contents in place.
					OrderInfo.Clear();
					OrderInfo["variety"] = order.goods;
					OrderInfo["memo3"] = order.type;
					OrderInfo["memo4"] = order.remark;
					OrderInfo["memo5"] = order.weighman;
					OrderInfo["consignee"] = order.receiver;
					OrderInfo["consigner"] = order.sender;
				}
				else if (orderResp != null)
				{
					// The platform's msg is passed on so the operator sees why no order was
					// returned.
					result = new CustomizePlateResponse { AcceptPlate = AllowUnknowCar, LEDMessage = "无报备信息", VoiceMessage = "无报备信息", NotifyMessage = $"{plate},{orderResp.msg}" };
				}
			}
			catch (Exception ex)
			{
				result.NotifyMessage = $"[getInfo]接口访问出错,{plate},{ex.Message}";
				LogHelper.Error(ex.Message);
			}

			return result;
		}

		/// <summary>
		/// Example: a record with gross 30000 at t2 and tare 12000 at t1 leaves with memo11 =
		/// 30000, memo12 = its weighing time, gross = 12000 with time t1, no tare or net, and
		/// status undone; FixSecondWeighData later restores gross 30000 and tare 12000.
		/// </summary>
		public override void DataProcessBeforSaving(Dictionary<string, object> dic)
		{
			if (dic == null)
				return;

			try
			{
				// A missing key makes these indexers throw; the catch then logs it, keeping any
				// edits already made to dic.
				var status = dic["data_status"]?.ToString();
				// Only records arriving with a status other than undone are rewritten; undone ones
				// are saved untouched.
				if (status != "undone")
				{
					var weighTime = dic["weighing_time"].ToString();

					//将回皮时间缓存到memo12里
					dic["memo12"] = weighTime;

					//将回皮状态改成未下磅
					dic["data_status"] = "undone";

					// Without a gross weight time only the tare is present, so it is the weight
					// cached; otherwise the current gross is cached and the earlier tare takes the
					// gross slot.
					if (!dic.ContainsKey("gross_weight_time"))
					{
						//没有称重时间，不存在回皮操作
						//将当前皮重缓存到memo11里
						dic["memo11"] = dic["tare_weight"];
					}
					else
					{
						//存在回皮称重操作
						//将当前毛重缓存到memo11里
						dic["memo11"] = dic["gross_weight"];

						//将原毛重切换成皮重
						dic["gross_weight"] = dic["tare_weight"];
						dic["gross_weight_time"] = dic["tare_weight_time"];
					}

					//移除tare_weight，防止后期被在重计算净重，确保回皮后不会更改为当前页皮重
					dic.Remove("tare_weight");
					// With tare and net removed, the saved row keeps no net weight computed from
					// the current page until FixSecondWeighData rewrites gross and tare.
					dic.Remove("net_weight");
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error("DataProcessBeforSaving异常:" + ex.Message);
			}
		}

		/// <summary>
		/// No gate opening is requested here; ProcessAfterSaving sets OpenGate in its own response.
		/// </summary>
		public override bool IsOpenGateAfterSaved(string serialNumber)
		{
			return false;
		}

		/// <summary>
		/// Blocks the calling thread: two seconds before reading the record, then up to 100 minutes
		/// of compliance polling after a second weighing.
		/// </summary>
		public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
		{
			CustomizeSavedResponse customizeResp = null;
			if (string.IsNullOrWhiteSpace(serialNumber))
				return customizeResp;

			try
			{
				Thread.Sleep(2000);
				var wi = _weightBll.GetModelByNo(serialNumber);
				var plate = wi?.car_number;
				if (wi != null)
				{
					// memo11 is empty on a first weighing and holds the cached weight once
					// DataProcessBeforSaving has run; that choice drives both branches below.
					bool finished = false;
					//第一次过磅
					if (string.IsNullOrWhiteSpace(wi.memo11))
					{
						//毛重值
						finished = FirstWeigh(wi);
						// Example: a gross weight of 30012.6 is shown as "30013kg".
						var grossWeight = Math.Round(wi.gross_weight.ToDouble(), 0);
						var weighStr = grossWeight + "kg";
						customizeResp = new CustomizeSavedResponse
						{
							LEDMessage = $"{plate}\r\n{weighStr}\r\n过磅完成\r\n请下磅",
							VoiceMessage = $"{plate}\r\n{weighStr},过磅完成,请下磅,过磅完成,请下磅",
							NotifyMessage = $"{plate},{weighStr},{(finished ? "上传成功" : "上传失败")}",
							OpenGate = true,
							TurnGreenLight = true,
						};
					}
					//回皮过磅，第二次过磅
					else
					{
						ProcessMessages(null, $"{plate}\r\n请等待下磅指令", $"{plate}\r\n请等待下磅指令");
						finished = WeightResult(wi);
					}

					//第二次过磅，查询称重数据是否合规
					if (!string.IsNullOrWhiteSpace(wi.memo11))
					{
						// This failure response, with the gate closed, is returned unless the
						// upload succeeded and the last poll returned a result with 0, 1 or 2.
						customizeResp = new CustomizeSavedResponse
						{
							LEDMessage = $"{plate}\r\n查询平台数据失败\r\n请联系管理员",
							VoiceMessage = $"{plate}\r\n查询平台数据失败\r\n请联系管理员",
							NotifyMessage = $"{plate}\r\n查询平台数据失败\r\n请联系管理员",
							OpenGate = false,
							TurnGreenLight = false,
						};

						ZENDANEXIsCompliantResponse resp = null;

						if (finished)
						{
							var beginTime = DateTime.Now;
							//每500毫秒查询一次，100分钟后强制中止查询
							_keepCompliantQuery = true;
							// A null reply or a 0 keeps the loop going; it stops on 1 or 2, on
							// Reset clearing the flag, or after 100 minutes.
							while (resp?.result?.isCompliant != 1 && resp?.result?.isCompliant != 2 && _keepCompliantQuery && (DateTime.Now - beginTime).TotalMinutes < 100)
							{
								resp = IsCompliant(wi.car_number, serialNumber);
								Thread.Sleep(500);
							}

							// Only the last reply counts; it can still hold 0 when the loop ended
							// by Reset or timeout.
							if (resp != null && resp.result != null)
							{
								var result = resp.result;
								switch (resp?.result?.isCompliant)
								{
									case 0:
										customizeResp = new CustomizeSavedResponse
										{
											Code = result.isCompliant,
											LEDMessage = $"{plate}\r\n{result.message}\r\n请稍候",
											VoiceMessage = $"{plate}\r\n{result.message}\r\n请稍候",
											NotifyMessage = $"{plate}\r\n{result.message}\r\n请稍候",
										};
										break;
									case 1:
										// The weight shown is the one cached in memo11 by
										// DataProcessBeforSaving, not the stored gross.
										var grossWeight = Math.Round(wi.memo11.ToDouble(), 0);
										var weighStr = grossWeight + "kg";
										// The gross and tare are rewritten and the status set to
										// completed before the gate is opened and the report
										// printed.
										FixSecondWeighData(serialNumber);
										customizeResp = new CustomizeSavedResponse
										{
											Code = result.isCompliant,
											LEDMessage = $"{plate}\r\n{weighStr}\r\n{result.message}\r\n请下磅",
											VoiceMessage = $"{plate},{weighStr},{result.message},请下磅,{result.message},请下磅",
											NotifyMessage = $"{plate},{weighStr},{result.message},请下磅"
										};
										customizeResp.PrintReport = true;
										customizeResp.OpenGate = true;
										customizeResp.TurnGreenLight = true;
										break;
									case 2:
										customizeResp = new CustomizeSavedResponse
										{
											Code = result.isCompliant,
											LEDMessage = $"{plate}\r\n称重数据不合规\r\n请下磅返回处理",
											VoiceMessage = $"{plate},称重数据不合规,请下磅返回处理,称重数据不合规,请下磅返回处理",
											NotifyMessage = $"{plate},称重数据不合规,请下磅返回处理",
										};
										break;
									// Any other value keeps the failure response built above.
									default:
										break;
								}

							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Trace("ProcessAfterSaved异常:" + ex.Message);
			}
			return customizeResp;
		}

		/// <summary>
		/// 车辆报备信息
		/// </summary>
		/// <param name="plate">车号</param>
		private ZENDANEXOrderResponse GetInfo(string plate)
		{
			ZENDANEXOrderResponse res = null;
			var url = ApiDomain + ApiGetInfo;
			ZENDANEXRequest req = new ZENDANEXRequest { carNumber = plate };
			// There is no try block here, so HTTP or parse errors reach ProcessAfterNewPlate,
			// which catches them.
			if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiGetInfo))
				return res;

			req.GenerateSecret();
			var sendDic = HttpHelper.ToStringDictionary(req);
			var jsonStr = HttpHelper.PostFormData(url, sendDic);
			LogHelper.Trace($"[getInfo]请求:{sendDic.SerializeObject()},响应:{jsonStr}");

			res = jsonStr.DeserializeObject<ZENDANEXOrderResponse>();
			return res;
		}
		/// <summary>
		/// 第一次推送称重数据
		/// </summary>
		/// <param name="wi"></param>
		/// <returns></returns>
		private bool FirstWeigh(Weighing.Entity.weight_informationEntity wi)
		{
			bool res = false;
			var num = wi?.serial_number;
			if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiFirstWeigh) || string.IsNullOrWhiteSpace(num))
				return res;

			try
			{
				var url = ApiDomain + ApiFirstWeigh;
				// weightOne is the gross weight when the gross was taken at the first weighing,
				// otherwise the tare; a null weight is sent as null.
				var weightInfo = new ZENDANEXFirstWeighInfo
				{
					poundNumber = num,
					carNumber = wi.car_number,
					weightOne = wi.gross_weight_time == wi.first_weighing_time ? wi.gross_weight?.ToString() : wi.tare_weight?.ToString(),
					weightOneTime = wi.first_weighing_time
				};

				weightInfo.GenerateSecret();

				var sendDic = HttpHelper.ToStringDictionary(weightInfo);

				// Each picture path is sent under the same "photos" key; the projection is
				// enumerated once for the count and again by the post.
				var files = PictureManager.GetPicturesBySerialNumber(num).Select(x => new KeyValuePair<string, string>("photos", x));
				LogHelper.Trace($"有[{files.Count()}]张图片需要上传");

				var resStr = HttpHelper.PostFormData(url, sendDic, files);
				LogHelper.Trace($"[firstWeigh]请求:{weightInfo.SerializeObject()},响应:{resStr}");

				var apiRes = resStr.DeserializeObject<ZENDANEXWeighResponse>();

				// Only a result whose response is exactly "success" counts; the ZC status is then
				// set to success or failure, and a failed status update is only logged and does
				// not change the return value.
				if (apiRes?.result?.response == "success")
				{
					res = true;
					if (_weightBll.UpdateZCStatus(num, (int)UploadResponseType.Success) > 0)
					{
						LogHelper.Trace($"[{num}]调用[firstWeigh]接口成功,更新ZC上传状态为1");
					}
					else
					{
						LogHelper.Trace($"[{num}]调用[firstWeigh]接口成功,但更新ZC上传状态为1失败");
					}
				}
				else
				{
					if (_weightBll.UpdateZCStatus(num, (int)UploadResponseType.Failed) > 0)
					{
						LogHelper.Trace($"[{num}]调用[firstWeigh]接口失败,{apiRes?.msg},更新ZC上传状态为2");
					}
					else
					{
						LogHelper.Trace($"[{num}]调用[firstWeigh]接口失败,{apiRes?.msg},但更新ZC上传状态为2失败");
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Error($"[firstWeigh]接口调用异常:{ex.Message}");
			}

			return res;
		}
		/// <summary>
		/// 第二次推送称重数据
		/// </summary>
		/// <param name="wi"></param>
		/// <returns></returns>
		private bool WeightResult(Weighing.Entity.weight_informationEntity wi)
		{
			bool res = false;
			var num = wi?.serial_number;
			if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiWeightResult) || string.IsNullOrWhiteSpace(num))
				return res;

			try
			{
				var url = ApiDomain + ApiWeightResult;
				// weightTwo is taken with the same rule as weightOne, comparing the gross weight
				// time with the second weighing time.
				var weightInfo = new ZENDANEXSecondWeightInfo
				{
					poundNumber = num,
					carNumber = wi.car_number,
					weightOne = wi.gross_weight_time == wi.first_weighing_time ? wi.gross_weight?.ToString() : wi.tare_weight?.ToString(),
					weightOneTime = wi.first_weighing_time,
					weightTwo = wi.gross_weight_time == wi.second_weighing_time ? wi.gross_weight?.ToString() : wi.tare_weight?.ToString(),
					weightTwoTime = wi.second_weighing_time
				};

				// When neither stored weight yields a second value, the weight cached in memo11 is
				// sent instead.
				if (string.IsNullOrWhiteSpace(weightInfo.weightTwo) && !string.IsNullOrWhiteSpace(wi.memo11))
				{
					weightInfo.weightTwo = wi.memo11;
				}

				weightInfo.GenerateSecret();

				var sendDic = HttpHelper.ToStringDictionary(weightInfo);

				var files = PictureManager.GetPicturesBySerialNumber(num).Select(x => new KeyValuePair<string, string>("photos", x));
				LogHelper.Trace($"有[{files.Count()}]张图片需要上传");

				var strRes = HttpHelper.PostFormData(url, sendDic, files);
				LogHelper.Trace($"[weightResult]请求:{sendDic.SerializeObject()},响应:{strRes}");

				var apiRes = strRes.DeserializeObject<ZENDANEXWeighResponse>();

				// The return value reflects only the platform reply; the ZC status write below is
				// logged whatever it returns.
				res = apiRes?.result?.response == "success";
				var resultStr = "失败";
				var uploadSttaus = (int)UploadResponseType.Failed;

				if (res)
				{
					resultStr = "成功";
					uploadSttaus = (int)UploadResponseType.Success;
				}

				var updateResult = _weightBll.UpdateZCStatus(num, uploadSttaus) > 0 ? "成功" : "失败";
				LogHelper.Trace($"[{num}]调用[weightResult]接口{resultStr},更新ZC上传状态为[{uploadSttaus}]{updateResult}");

			}
			catch (Exception ex)
			{
				LogHelper.Error($"[weightResult]接口调用异常:{ex.Message}");
			}

			return res;
		}
		/// <summary>
		/// 通过车牌查询称重数据是否合规
		/// </summary>
		/// <param name="carNumber"></param>
		/// <param name="serialNumber"></param>
		private ZENDANEXIsCompliantResponse IsCompliant(string carNumber, string serialNumber)
		{
			ZENDANEXIsCompliantResponse apiRes = null;

			// Returns null for unset options, blank arguments or any exception, and the polling
			// loop treats null as a reason to ask again.
			if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiIsCompliant) || string.IsNullOrWhiteSpace(carNumber) || string.IsNullOrWhiteSpace(serialNumber))
				return apiRes;

			try
			{
				var url = ApiDomain + ApiIsCompliant;
				var info = new ZENDANEXIsCompliantRequest { carNumber = carNumber, poundNumber = serialNumber };
				info.GenerateSecret();

				var sendDic = HttpHelper.ToStringDictionary(info);
				var strRes = HttpHelper.PostFormData(url, sendDic);
				LogHelper.Trace($"[isCompliant]请求:{sendDic.SerializeObject()},响应:{strRes}");
				apiRes = strRes.DeserializeObject<ZENDANEXIsCompliantResponse>();
			}
			catch (Exception ex)
			{
				LogHelper.Error($"[isCompliant]接口调用出错:{ex.Message}");
			}

			return apiRes;
		}

		/// <summary>
		/// Rereads the record because the row may have changed since ProcessAfterSaving first
		/// loaded it.
		/// </summary>
		private void FixSecondWeighData(string serialNumber)
		{
			var wi = _weightBll.GetModelByNo(serialNumber);
			if (wi != null && !string.IsNullOrWhiteSpace(wi.memo11))
			{
				try
				{
					// A null gross weight throws here, and the catch below only logs it.
					var grossWeight = wi.gross_weight.Value;
					var tareWeight = wi.memo11.ToDecimal();
					// The larger of the stored gross and the memo11 weight becomes the gross, so
					// the order of the two weighings does not matter.
					if (grossWeight < tareWeight)
					{
						var temp = grossWeight;
						grossWeight = tareWeight;
						tareWeight = temp;
					}

					var sql = $@"UPDATE weight_information SET gross_weight='{grossWeight}',tare_weight='{tareWeight}',data_status='completed' WHERE serial_number='{wi.serial_number}'";

					_weightBll.Dapper.Execute(sql);
				}
				catch (Exception ex)
				{
					LogHelper.Error(ex.Message);
				}
			}
		}

		/// <summary>
		/// Set at construction, so the first reset can happen no sooner than ten minutes after
		/// start.
		/// </summary>
		private DateTime _lastReuploadTime = DateTime.Now;
		private void ResetUploadFlag()
		{
			// Runs the reset at most once per ten minutes however often ReUpload is called.
			if (DateTime.Now > _lastReuploadTime.AddMinutes(10))
			{
				_lastReuploadTime = DateTime.Now;
				var result = _weightBll.ResetErrorZcUploadState();
				LogHelper.Trace($"重置了{result}条上传失败的上传标志为0");
			}
		}

		public override void ReUpload()
		{
			ResetUploadFlag();

			// At most 100 records per pass; the first weighing is resent for each, and WeightResult
			// posts only when FirstWeigh succeeds on a record that has a second weighing.
			var wInfos = _weightBll.GetZcUploadSerialNumbers(100);
			foreach (var num in wInfos)
			{
				try
				{
					// A missing record leaves num null, so FirstWeigh returns false and the
					// short-circuit keeps wi.memo11 from being read.
					var wi = _weightBll.GetModelByNo(num);
					if (FirstWeigh(wi) && !string.IsNullOrWhiteSpace(wi.memo11))
						WeightResult(wi);
				}
				catch (Exception ex)
				{
					LogHelper.Error($"[UploadData]异常:{ex.Message}");
				}
			}
		}
	}

	public static class ZENDANEXRequestExt
	{
		/// <summary>
		/// Overwrites timestamp with the current Unix timestamp less 1000 and derives secret from
		/// it, so both must be sent from the same call.
		/// </summary>
		public static void GenerateSecret(this ValbeRex.ZENDANEXRequest req)
		{
			if (req != null)
			{
				req.timestamp = DateTimeHelper.GetUnixTimestamp() - 1000;
				// The secret is the MD5 of a fixed prefix followed by the timestamp value.
				req.secret = Weighing.Comm.Md5Helper.GetMD5String($"SECRET_PLACEHOLDER{req.timestamp}");
			}
		}
	}
}
