/*
 * Sends weighing records, and the file names of their pictures, to a remote service over HTTP. It
 * hooks into the host's save pipeline and also offers a retry pass. After a record is saved,
 * UploadWeighInfo maps it to RkWeighInfo and chooses create, update, cancel or delete based on the
 * stored status and the memo19 flag. Every call goes through PostRequest, which first makes sure
 * the shared token is valid. Results are written back to the record's memo fields: an upload
 * state, memo19 to mark that a create reached the server, memo20 for the number of pictures sent,
 * and memo21 for the picture upload state. ReUpload reads these fields to decide what to try
 * again.
 */
using Weighing;
using ALVIMEX.Device;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;
using System.Threading.Tasks;
using Customize;
using System.Web;

namespace Customize.synenia
{
	[CustomizeKey("990DAC87-11D2-4D09-85DD-2F450AB5CF5F", "synenia")]
	public partial class TaltaRio : CustomizerBase
	{
		#region - 构造及相关 -

		/// <summary>
		/// Single shared instance, reachable only through this field because the constructor is
		/// private; all callers share one token and one set of throttle state.
		/// </summary>
		static public readonly TaltaRio Instance = new TaltaRio();
		/// <summary>
		/// The one token reused by every request; PostRequest refreshes it through AuthorizeToken
		/// when it expires.
		/// </summary>
		readonly RKToken _myToken = new RKToken();
		/// <summary>
		/// Data access object for the weighing records; every memo field update and every record
		/// lookup goes through it.
		/// </summary>
		readonly weight_informationBLL _weighInfoBLL = weight_informationBLL.Instance;

		TaltaRio()
		{

		}
		#endregion

		# region - 属性 -

		/// <summary>
		/// Serials that both retry loops in ReUpload skip. Nothing in the code shown adds to it, so
		/// as written it is only read.
		/// </summary>
		readonly List<string> _requestFailedRecords = new List<string>(); //暂存请求失败的数据编号
		/// <summary>
		/// Starts at DateTime.MinValue, so the first ReUpload always resets the failed states.
		/// </summary>
		private DateTime _lastCleanTime;

		/// <summary>
		/// Configuration option; GetToken refuses to run unless this, AppSecret and ApiDomain are
		/// all non-blank.
		/// </summary>
		[Option("TaltaRioAppKey")]
		public string AppKey { get; set; } = "YOUR_APP_KEY";

		[Option("TaltaRioAppSecret")]
		public string AppSecret { get; set; } = "YOUR_APP_SECRET";


		/// <summary>
		/// No default value; while it is blank, every upload method does nothing and returns false.
		/// </summary>
		[Option("TaltaRioApiDomain")]
		public string ApiDomain { get; set; }

		/// <summary>
		/// Each path is appended to ApiDomain after trailing slashes are trimmed from it, so a
		/// domain ending in "/" still yields exactly one slash before the path.
		/// </summary>
		public string ApiCreateToken { get; } = "/rk_weight-info/scale-api/create-token";
		public string ApiAddWeighInfo { get; } = "/rk_weight-info/scale-api/add-weigh-info";
		public string ApiUpdateWeighInfo { get; } = "/rk_weight-info/scale-api/update-weigh-info";
		public string ApiCancelWeighInfo { get; } = "/rk_weight-info/scale-api/cancel-weigh-info";
		public string ApiDeleteWeighInfo { get; } = "/rk_weight-info/scale-api/delete-weigh-info";
		public string ApiUploadWeighPic { get; } = "/rk_weight-info/scale-api/upload-weigh-picture";

		/// <summary>
		/// Sent as the operator value in cancel and delete requests.
		/// </summary>
		public string CurrentOperator => UserLoginManager.UserName;

		void ResetAndUpload(string serialNumber)
		{
			// Resets the upload state to None before uploading again, so the record starts over
			// from its initial state.
			_weighInfoBLL.SetZcUploadState(serialNumber, (int)ThirdUploadState.None, string.Empty);
			UploadWeighInfo(serialNumber);
		}
		#endregion

		#region - 重写父类方法 -

		/// <summary>
		/// Drops memo19 and memo20 from the data about to be saved, so a normal save does not
		/// overwrite the create flag and the picture count that this class writes. Returning null
		/// adds no response to the save.
		/// </summary>
		public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
		{
			var data = args.DataDic;
			if (data != null && data.Count() > 0)
			{
				string[] keys = { "memo19", "memo20" };
				foreach (string key in keys)
				{
					if (data.ContainsKey(key))
					{
						data.Remove(key);
						TraceLog(key + "验证不传参数：");
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Runs the upload on the thread pool so saving does not wait for the HTTP calls; the
		/// return value is discarded.
		/// </summary>
		public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
		{
			Task.Run(() => { UploadWeighInfo(serialNumber); });
			return null;
		}

		/// <summary>
		/// Retry pass. It first clears failed states (at most once every five minutes), then
		/// retries up to 100 records from the BLL query, then up to 10 records from
		/// GetUnUploadpicRecord for pictures. A single try wraps both loops, so one exception ends
		/// the rest of the pass.
		/// </summary>
		public override void ReUpload()
		{
			try
			{
				ResetFailedRecords();
				var zcList = _weighInfoBLL.GetZcUploadSerialNumbers(100, false, false);
				foreach (var serial in zcList)
				{
					if (_requestFailedRecords.Contains(serial))
					{
						continue;
					}
					UploadWeighInfo(serial);
				}

				var picList = GetUnUploadpicRecord();
				foreach (var serial in picList)
				{
					if (_requestFailedRecords.Contains(serial))
					{
						continue;
					}
					UploadWeighPic(serial);
				}
			}
			catch (Exception ex)
			{
				ErrorLog("重新上传出错：" + ex.Message);
			}
		}
		#endregion


		#region - 上传 -
		/// <summary>
		/// Throttle: does the reset only when more than 300 seconds have passed since the last
		/// reset. For example, a call 4 minutes after the previous reset does nothing.
		/// </summary>
		private void ResetFailedRecords()
		{

			if ((DateTime.Now - _lastCleanTime).TotalSeconds > (60 * 5))
			{
				var effected1 = _weighInfoBLL.ResetErrorZcUploadState();
				var effected2 = _weighInfoBLL.ResetErrorZcUploadState2();
				if (effected1 + effected2 > 0)
				{
					TraceLog($"ResetFailedRecords：重置（{effected1}、{effected2}）条");
				}
				// Set even when nothing was reset, so the five-minute window restarts either way.
				_lastCleanTime = DateTime.Now;
			}
		}

		/// <summary>
		/// 上传数据
		/// </summary>
		/// <param name="sn"></param>
		/// <returns></returns>
		public bool UploadWeighInfo(string sn)
		{
			bool result = false;
			var model = _weighInfoBLL.GetWeighInfoBySerial(sn);
			if (model != null)
			{
				// Lower-cased copy, so the switch below compares lower-case text against the
				// DataStatus values.
				string dataStatus = model.data_status?.ToLower();
				var rkModel = GetTranslateModel(model);
				// Set to true by CreateWeighInfo whenever the server answered, so a later upload
				// of the same record uses update instead of create. For example: first save,
				// memo19 empty, create gets 200; record edited to Updated, memo19 true,
				// UpdateWeighInfo runs.
				bool isMannal = model.memo19.ToBoolean();
				bool isOK = false;
				if (!isMannal)
				{
					isOK = CreateWeighInfo(rkModel);
				}
				switch (dataStatus)
				{
					case var s when s == DataStatus.Updated:
					case DataStatus.Confirmed:
						if (isMannal)
						{
							result = UpdateWeighInfo(rkModel);
						}
						else
						{
							result = isOK;
						}
						break;

					case var c when c == DataStatus.Cancelled:
						result = CancelWeighInfo(sn);
						break;

					case DataStatus.Deleted:
						result = DeleteWeighInfo(sn);
						break;
				}
			}
			return result;
		}



		/// <summary>
		/// 获取token
		/// </summary>
		/// <returns></returns>
		private string GetToken()
		{
			string token = null;
			try
			{
				if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(AppKey) && !string.IsNullOrWhiteSpace(AppSecret))
				{
					string url = ApiDomain.Trim('/') + ApiCreateToken;
					var paraDic = new Dictionary<string, object>() { { "appKey", AppKey }, { "appSecret", AppSecret } };
					string request = paraDic.SerializeObject();
					string result = HttpHelper.PostText(url, request, encoding: System.Text.Encoding.UTF8);
					TraceLog("GetTokenResult：" + (string.IsNullOrWhiteSpace(result) ? "空" : "已返回"));
					if (!string.IsNullOrWhiteSpace(result))
					{
						var model = result.DeserializeObject<TokenResponse>();
						if (!string.IsNullOrWhiteSpace(model?.token))
						{
							token = model.token;
						}
					}
					else
					{
						TraceLog("获取token：请求出错");
					}
				}
				else
				{
					ErrorLog("bravovia：缺少配置参数【域名、AppKey、AppSecret】");
				}
			}
			catch (Exception ex)
			{
				ErrorLog("获取token：请求出错" + ex.Message);
			}
			return token;
		}

		/// <summary>
		/// 新建
		/// </summary>
		/// <param name="model">过磅记录</param>
		/// <returns></returns>
		private bool CreateWeighInfo(RkWeighInfo model)
		{
			bool result = false;
			string serial = null;
			try
			{
				if (model != null && !string.IsNullOrWhiteSpace(ApiDomain))
				{
					// Built before the null check just inside, which repeats the outer check on
					// model.
					string url = ApiDomain.Trim('/') + ApiAddWeighInfo;
					if (model != null)
					{
						serial = model.serialNumber;
						string request = model.SerializeObject();
						string response = PostRequest(url, request);
						TraceLog("创建过磅记录请求数据:" + request + ",返回值：" + response);
						// A null response (no token or no reply) leads to state 2 below.
						var rsp = response != null ? response.DeserializeObject<RkResponse>() : null;
						if (rsp != null)
						{
							if (rsp.code == 200)
							{
								TraceLog("创建过磅记录" + serial + "：成功");
								SetMemo19_20(serial, 1);
								SetMemo19(serial, true);
							}
							else
							{
								SetMemo19_20(serial, 3);
								SetMemo19(serial, true);
								TraceLog("创建过磅记录" + serial + "：失败");
							}
						}
						else
						{
							SetMemo19_20(serial, 2);
							TraceLog("创建过磅记录" + serial + "：请求出错");
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog("创建过磅记录" + serial + "：请求出错" + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="model">过磅记录</param>
		private bool UpdateWeighInfo(RkWeighInfo model)
		{
			bool result = false;
			string serial = model?.serialNumber;
			try
			{
				if (model != null && !string.IsNullOrWhiteSpace(ApiDomain))
				{
					string url = ApiDomain.Trim('/') + ApiUpdateWeighInfo;

					string request = model.SerializeObject();
					string response = PostRequest(url, request);
					TraceLog("更新过磅记录请求数据:" + request + ",返回值：" + response);
					var rsp = response != null ? response.DeserializeObject<RkResponse>() : null;
					if (rsp != null)
					{
						if (rsp.code == 200)
						{
							SetMemo19_20(serial, 1);
							TraceLog("更新过磅记录" + serial + "：成功");
						}
						else
						{
							SetMemo19_20(serial, 3);
							TraceLog("更新过磅记录" + serial + "：失败");
						}
					}
					else
					{
						SetMemo19_20(serial, 2);
						TraceLog("创建过磅记录" + serial + "：请求出错");
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog("更新过磅记录" + serial + "：请求出错" + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// 取消
		/// </summary>
		/// <param name="serial">编号</param>
		private bool CancelWeighInfo(string serial)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrWhiteSpace(ApiDomain) & !string.IsNullOrWhiteSpace(serial))
				{
					string url = ApiDomain.Trim('/') + ApiCancelWeighInfo;

					// Read fresh so the updateTime sent is the stored value; if the record is
					// gone, a null updateTime is sent.
					var model = _weighInfoBLL.GetWeighInfoBySerial(serial);
					var paraDic = new Dictionary<string, object>()
					{
						{ "serialNumber", serial},
						{ "operator", CurrentOperator},
						{ "updateTime", model?.update_time},
					};
					string request = paraDic.SerializeObject();
					string response = PostRequest(url, request);
					TraceLog("取消过磅记录请求数据:" + request + ",返回值：" + response);
					if (!string.IsNullOrWhiteSpace(response))
					{
						var rsp = response.DeserializeObject<RkResponse>();
						if (rsp?.code == 200)
						{
							SetMemo19_20(serial, 1);
							TraceLog("取消过磅记录" + serial + "：成功");
						}
						else
						{
							SetMemo19_20(serial, 3);
							TraceLog("取消过磅记录" + serial + "：失败");
						}
					}
					else
					{
						SetMemo19_20(serial, 2);
						TraceLog("创建过磅记录" + serial + "：请求出错");
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog("取消过磅记录：请求出错" + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="serial">编号</param>
		private bool DeleteWeighInfo(string serial)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrWhiteSpace(serial) && !string.IsNullOrWhiteSpace(ApiDomain))
				{
					string url = ApiDomain.Trim('/') + ApiDeleteWeighInfo;

					var model = _weighInfoBLL.GetWeighInfoBySerial(serial);
					var paraDic = new Dictionary<string, object>()
					{
						{ "serialNumber", serial},
						{ "operator", CurrentOperator},
						{ "updateTime", model?.update_time},
					};
					string request = paraDic.SerializeObject();
					string response = PostRequest(url, request);
					TraceLog("删除过磅记录请求数据:" + request + ",返回值：" + response);
					if (!string.IsNullOrWhiteSpace(response))
					{
						var rsp = response.DeserializeObject<RkResponse>();
						if (rsp?.code == 200)
						{
							SetMemo19_20(serial, 1);
							TraceLog("删除过磅记录" + serial + "：成功");
						}
						else
						{
							SetMemo19_20(serial, 3);
							TraceLog("删除过磅记录" + serial + "：失败");
						}
					}
					else
					{
						SetMemo19_20(serial, 2);
						TraceLog("创建过磅记录" + serial + "：请求出错");
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog("删除过磅记录" + serial + "：请求出错" + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// 上传图片
		/// </summary>
		/// <param name="serial"></param>
		/// <returns></returns>
		private bool UploadWeighPic(string serial)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(serial))
				{
					string url = ApiDomain.Trim('/') + ApiUploadWeighPic;
					// The picture list is taken before the possible wait below and is not read
					// again afterwards.
					var picPaths = PictureManager.GetPicturesBySerialNumber(serial);
					var model = _weighInfoBLL.GetModelByNo(serial);
					var datetime = model.weighing_time.ToDateTime();
					// A record weighed under 5 seconds ago causes a 5-second block of this thread,
					// then the record is read again.
					if ((DateTime.Now - datetime).TotalSeconds < 5)
					{
						System.Threading.Thread.Sleep(5 * 1000);//过磅记录第一次上传时可能要稍等几秒
						model = _weighInfoBLL.GetModelByNo(serial);
					}
					var dataStatus = model.data_status;
					var count = model.memo20.ToInt32();

					// When nothing new is found, the state is marked 1 without any request.
					if (count >= picPaths.Count())
					{
						SetMemo21MemoByNo(serial, 1);
					}
					else
					{
						if (count > 0)//去掉已经上传成功的
						{
							// Skips by position first, so the count in memo20 assumes the picture
							// list keeps the same order between calls.
							picPaths = picPaths.Skip(count).Where(p => !_pictureSet.GetValue(p).ToInt32().ToBoolean()).ToArray();
							TraceLog($"去掉已上传成功的图片：共取消上传{picPaths?.Count()}张，剩余{picPaths?.Count()}张待上传");
						}
						int num = picPaths.Count();
						if (num > 0)
						{
							var files = picPaths.Select(f => Path.GetFileName(f));
							var param = new Dictionary<string, object>() { { "serialNumber", serial }, { "fileNames", files }, };
							// Logged version of the request that replaces the list of names with a
							// count, which keeps log lines short.
							var param2 = new Dictionary<string, object>() { { "serialNumber", serial }, { "fileNames", $"共{files?.Count()}个文件" }, };
							string request = param.SerializeObject();
							string request2 = param2.SerializeObject();
							string response = PostRequest(url, request);
							TraceLog("上传图片" + request2 + ",返回值：" + response);
							var rsp = response?.DeserializeObject<RkResponse>();
							if (rsp != null)
							{
								if (rsp?.code == 200)
								{
									result = true;
									// Adds the newly sent count to the earlier one so the next
									// call skips both.
									SetMemo20(serial, count + num);
									SetMemo21MemoByNo(serial, 1);
									TraceLog($"{serial}上传图片：成功");
								}
								else
								{
									SetMemo21MemoByNo(serial, 3);
									TraceLog($"{serial}上传图片：失败");
								}
							}
							else
							{
								SetMemo21MemoByNo(serial, 2);
								TraceLog($"{serial}上传图片：失败");
							}
						}
						else
						{
							//没有待上传的图片
							SetMemo21MemoByNo(serial, 1);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog("上传图片：请求出错" + ex.Message);
			}
			return result;
		}


		/// <summary>
		/// 发起网络请求
		/// </summary>
		/// <param name="url"></param>
		/// <param name="data">请求参数</param>
		/// <returns></returns>
		string PostRequest(string url, string data)
		{
			string result = null;

			if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(data))
			{
				if (AuthorizeToken())
				{
					var headParam = new Dictionary<string, string> { { Parameter.Token, _myToken.Code } };
					result = HttpHelper.PostText(url, data, encoding: System.Text.Encoding.UTF8, headers: headParam);
					var code = result.DeserializeObject<RkResponse>()?.code;
					CheckAuth(code);
				}
				else
				{
					TraceLog("获取Token：无效" + _myToken?.Code);
				}
			}
			return result;
		}

		/// <summary>
		/// Fetches a token only when the cached one is invalid. If the fetch fails, the old code is
		/// kept and the result is false. A fetched token identical to the cached one does not
		/// extend its expiry, because of the RKToken setter rule.
		/// </summary>
		bool AuthorizeToken()
		{
			if (!_myToken.IsValid)
			{
				string token = GetToken();
				if (!string.IsNullOrWhiteSpace(token))
				{
					_myToken.Code = token;
				}
			}
			return _myToken.IsValid;
		}

		/// <summary>
		/// Only 401 is handled; every other code, including null, is ignored.
		/// </summary>
		void CheckAuth(int? code)
		{
			switch (code)
			{
				case 401://验证失败
					AuthorizeToken();
					break;
			}
		}
		#endregion

		#region - 工具 -

		/// <summary>
		/// 转换过磅记录
		/// </summary>
		/// <param name="model">原始记录</param>
		/// <returns></returns>
		private RkWeighInfo GetTranslateModel(weight_informationEntity model)
		{
			RkWeighInfo result = null;
			if (model != null)
			{
				try
				{
					result = new RkWeighInfo()
					{
						id = model.id,
						serialNumber = model.serial_number,
						stationid = model.stationid,
						stationname = model.stationname,
						carNumber = model.car_number,
						variety = model.variety,
						specification = model.specification,
						poundType = model.pound_type,
						weighingType = model.weighing_type,
						grossWeighman = model.gross_weighman,
						grossWeightTime = model.gross_weight_time,
						grossWeight = model.gross_weight.ToString(),
						tareWeighman = model.tare_weighman,
						tareWeightTime = model.tare_weight_time,
						tareWeight = model.tare_weight.ToString(),
						netWeight = model.net_weight.ToString(),
						deductionWeight = model.deduction_weight.ToString(),
						actualWeight = model.actual_weight.ToString(),
						unit1 = model.unit1,
						consigner = model.consigner,
						consignee = model.consignee,
						remarks = model.remarks,
						weighingTime = model.weighing_time,
						updateTime = model.update_time,
						dataStatus = model.data_status,

				};
				}
				catch (Exception ex)
				{
					ErrorLog("转换过磅记录出错：" + model?.SerializeObject() + ",Exception:" + ex.Message);
				}
			}
			return result;
		}
		/// <summary>
		/// 设置上传状态
		/// </summary>
		/// <param name="serialNumber"></param>
		/// <param name="value">0默认、1成功、2请求出错、3失败</param>
		private int SetMemo19_20(string serialNumber, int value)
		{
			return _weighInfoBLL.SetZcUploadState(serialNumber, value);
		}

		private int SetMemo19(string serialNumber, bool value)
		{
			// Stored as the text from bool.ToString(), and read back with ToBoolean in
			// UploadWeighInfo.
			return _weighInfoBLL.UpdateField(serialNumber, "memo19", value.ToString());
		}

		private int SetMemo20(string serialNumber, int value)
		{
			// Count of pictures already sent, used as the skip offset in UploadWeighPic.
			return _weighInfoBLL.UpdateField(serialNumber, "memo20", value.ToString());
		}

		private int SetMemo21MemoByNo(string serialNumber, int value)
		{
			// Passes the int directly, unlike the two string-valued setters above.
			return _weighInfoBLL.UpdateField(serialNumber, "memo21", value);
		}

		/// <summary>
		/// Returns up to 10 serials of confirmed or updated records whose memo19 is empty or
		/// 'false', newest first by update_time or, when that is null, weighing_time. The row cap
		/// goes through entity.TOP and entity.LIMIT, and null handling goes through entity.IsNull.
		/// </summary>
		private IEnumerable<string> GetUnUploadpicRecord()
		{
			DBService<weight_informationEntity> entity = _weighInfoBLL;
			int num = 10;
			string sql = $"SELECT {entity.TOP(num)} serial_number FROM {entity.TableName} WHERE ( data_status='{DataStatus.Confirmed}' OR data_status='{DataStatus.Updated}') AND ({entity.IsNull}(memo19,'') IN('','false'))" + $" ORDER BY {entity.IsNull}(update_time, weighing_time) desc " + $"{entity.LIMIT(num)}";

			var log = entity.Dapper.Query<string>(sql);
			return log;
		}

		#endregion
	}
}
