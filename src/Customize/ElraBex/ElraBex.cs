/*
 * Sends weighing records to an external HTTP API and retracts obsolete ones, with endpoints and
 * credentials supplied as options. ReUpload drives each pass: it resets failed upload states at
 * most every ten minutes, pushes pending records through UploadWeightData and UploadPushWeighBill,
 * and retracts obsolete ones through DelWeightData and UploadDelWeighBill. Each HTTP call first
 * goes through EnsureToken, which keeps one token in the shared Token field and refreshes it
 * through GetToken. Results are written back to the record through weightInformationBll.
 */
using System;
using System.Collections.Generic;
using Weighing;

namespace Customize.ElraBex
{
	[CustomizeKey("F2B15741-A21C-4DD7-BCB5-255CA7676C40", "示例客户")]
	public partial class ElraBex : CustomizerBase
	{
		/// <summary>
		/// Base URL; every request URI is this string joined directly to one of the path options,
		/// so any separating slash must be in one of the two values.
		/// </summary>
		[Option("TMApiDomain")]
		public string ApiDomain
		{
			get
			{
				return apiDomain;
			}
			set
			{
				apiDomain = value;
			}
		}

		[Option("TMApiGetToken")]
		public string ApiGetToken
		{
			get
			{
				return apiGetToken;
			}
			set
			{
				apiGetToken = value;
			}
		}

		[Option("TMApiPushWeighBill")]
		public string ApiPushWeighBill
		{
			get
			{
				return apiPushWeighBill;
			}
			set
			{
				apiPushWeighBill = value;
			}
		}

		[Option("TMApiPushWeighImg")]
		public string ApiPushWeighImg
		{
			get
			{
				return apiPushWeighImg;
			}
			set
			{
				apiPushWeighImg = value;
			}
		}

		[Option("TMApiDelWeighBill")]
		public string ApiDelWeighBill
		{
			get
			{
				return apiDelWeighBill;
			}
			set
			{
				apiDelWeighBill = value;
			}
		}

		/// <summary>
		/// Sent as the token query's first value and as source in every push and delete body.
		/// </summary>
		[Option("TMApiAppId")]
		public string ApiAppId
		{
			get
			{
				return apiAppId;
			}
			set
			{
				apiAppId = value;
			}
		}

		/// <summary>
		/// GetToken replaces this with KDCrypto.KDDecode's result on each call and keeps the
		/// current value when that result is null.
		/// </summary>
		[Option("TMApiSecret")]
		public string ApiSecret
		{
			get
			{
				return apiSecret;
			}
			set
			{
				apiSecret = value;
			}
		}

		/// <summary>
		/// Shared instance exposed through Instanse; any other ElraBex that is constructed has its
		/// own token and reset time.
		/// </summary>
		private static ElraBex instance = new ElraBex();

		private string apiDomain = ay.va(521866946);

		private string apiGetToken = ay.va(521866983);

		private string apiPushWeighBill = ay.va(521867064);

		private string apiPushWeighImg = ay.va(521867100);

		private string apiDelWeighBill = ay.va(521867135);

		private string apiAppId;

		private string apiSecret;

		private readonly Weighing.BLL.weight_informationBLL weightInformationBll = Weighing.BLL.weight_informationBLL.Instance;

		/// <summary>
		/// Set at construction, so the first reset of failed states can happen only once ten
		/// minutes have passed.
		/// </summary>
		private DateTime lastResetTime = DateTime.Now;

		/// <summary>
		/// One token shared by push and delete requests; its Code is sent in each request header.
		/// </summary>
		private Token token = new Token();

		public static ElraBex Instanse => instance;

		public ElraBex()
		{
			base.ReuploadEnable = true;
		}

		public override void ReUpload()
		{
			// Runs on every pass but does nothing until ten minutes have passed since the last
			// reset.
			ResetErrorUploadState();
			IEnumerable<string> zcUploadSerialNumbers = weightInformationBll.GetZcUploadSerialNumbers(100);
			IEnumerable<string> obsoleteSerialNumbers = weightInformationBll.GetObsoleteSerialNumbers(100);
			if (zcUploadSerialNumbers != null)
			{
				foreach (string serialNumber in zcUploadSerialNumbers)
				{
					try
					{
						// Reads the record again to check data_status; if the read or the upload
						// throws, the error is logged and the loop moves on to the next serial
						// number.
						if (weightInformationBll.Get((Weighing.Entity.weight_informationEntity o) => o.serial_number == serialNumber).data_status != ay.va(521876835))
						{
							UploadWeightData(serialNumber);
						}
					}
					catch (Exception ex)
					{
						Weighing.LogHelper.Error(ay.va(521888467) + serialNumber + ay.va(521888450) + ex.Message);
					}
				}
			}
			// A null obsolete list ends the pass after the pending loop has already run.
			if (obsoleteSerialNumbers == null)
			{
				return;
			}
			foreach (string obsoleteSerialNumber in obsoleteSerialNumbers)
			{
				try
				{
					// Uses the same data_status value as the pending loop: matching records are
					// skipped there and retracted here.
					if (weightInformationBll.Get((Weighing.Entity.weight_informationEntity o) => o.serial_number == obsoleteSerialNumber).data_status == ay.va(521876835))
					{
						DelWeightData(obsoleteSerialNumber);
					}
				}
				catch (Exception ex2)
				{
					Weighing.LogHelper.Error(ay.va(521867154) + obsoleteSerialNumber + ay.va(521888450) + ex2.Message);
				}
			}
		}

		/// <summary>
		/// Returns null when either option is blank, when the reply or its body cannot be read, or
		/// on any exception, which is only traced; EnsureToken treats a blank result as failure.
		/// </summary>
		public string GetToken()
		{
			string result = null;
			try
			{
				if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiGetToken))
				{
					ApiSecret = KDCrypto.KDDecode(ApiSecret) ?? ApiSecret;
					string value = ApiAppId;
					string value2 = ApiSecret;
					// The URI is ApiDomain, then ApiGetToken, then a query prefix followed by
					// ApiAppId and ApiSecret as HTTP parameters.
					string uRI = string.Concat(str2: $"{ay.va(521867141)}{HttpHelper.ToHttpParamString(new TokenQuery<string, string>(value, value2))}", str0: ApiDomain, str1: ApiGetToken);
					string text = HttpHelper.Get(uRI);
					Weighing.LogHelper.Trace(ay.va(521885402) + CustomizerKey + ay.va(521876784) + text);
					TokenResponse tokenResponse = text.DeserializeObject<TokenResponse>();
					LoginResponse body = null;
					if (tokenResponse != null)
					{
						// After the first parse body is an untyped object, so it is turned back
						// into JSON and parsed as LoginResponse.
						body = Weighing.Json.ToJson(tokenResponse.body, ay.va(521888565)).DeserializeObject<LoginResponse>();
					}
					if (body != null)
					{
						result = body.token;
					}
				}
			}
			catch (Exception ex)
			{
				Weighing.LogHelper.Trace(ay.va(521885402) + CustomizerKey + ay.va(521876831) + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Pushes one record and sets its upload state to NoAnswer, Success or Rejected; if an
		/// option is blank or no token is available it returns without changing the state, and
		/// exceptions are only traced.
		/// </summary>
		public void UploadPushWeighBill(Weighing.Entity.weight_informationEntity wi, List<WeighImg> weighImgList)
		{
			// 1970-01-01 UTC as local clock time, so a local timestamp minus this gives Unix
			// milliseconds: at UTC+8 this is 08:00, and a weighing at 08:00:01 that day yields
			// 1000.
			DateTime d = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			string sn = wi?.serial_number;
			try
			{
				if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiPushWeighBill) || !EnsureToken())
				{
					return;
				}
				string uRI = ApiDomain + ApiPushWeighBill;
				PushWeighBill pushWeighBill = new PushWeighBill
				{
					weighCode = wi.serial_number,
					plateNumber = wi.car_number,
					forwardingUnit = wi.consigner,
					consigneeUnit = wi.consignee,
					construction = wi.memo1,
					materialName = wi.variety,
					materialSpec = wi.specification,
					grossWeight = wi.gross_weight.ToDouble(),
					tareWeight = wi.tare_weight.ToDouble(),
					netWeight = wi.net_weight.ToDouble(),
					weightUnit = wi.unit1,
					grossTimeL = (long)(wi.gross_weight_time.ToDateTime() - d).TotalMilliseconds,
					tareTimeL = ((wi.tare_weight_time != null) ? ((long)(wi.tare_weight_time.ToDateTime() - d).TotalMilliseconds) : 0),
					weighStationCode = wi.stationid,
					thirdWeighId = wi.id,
					remark = wi.remarks,
					weighImgs = weighImgList,
					source = ApiAppId
				};
				// The request body includes the images; the copy logged below is made after
				// weighImgs is cleared.
				string data = pushWeighBill.SerializeObject(ignoreNull: false, ay.va(521888772));
				pushWeighBill.weighImgs = null;
				string obj = pushWeighBill.SerializeObject(ignoreNull: false, ay.va(521888772));
				Weighing.LogHelper.Customize(ay.va(521876882) + wi.serial_number + ay.va(521876865) + obj);
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				// The header uses the token.Code that EnsureToken just checked.
				dictionary[ay.va(521867197)] = token.Code;
				Dictionary<string, string> headers = dictionary;
				string text = HttpHelper.PostText(uRI, data, ay.va(521888814), headers);
				Weighing.LogHelper.Customize(ay.va(521876882) + wi.serial_number + ay.va(521876936) + text);
				// An empty reply is recorded as NoAnswer, apart from a parsed non-200 reply, which
				// is recorded as Rejected.
				if (string.IsNullOrWhiteSpace(text))
				{
					weightInformationBll.SetZcUploadState(sn, (int)ThirdUploadState.NoAnswer);
					TraceLog(sn + ay.va(521867168));
					return;
				}
				Response response = text.DeserializeObject<Response>();
				// Only Code 200 is success; a reply that parses to null also ends up Rejected.
				if (response?.Code == 200)
				{
					weightInformationBll.SetZcUploadState(sn, (int)ThirdUploadState.Success);
					TraceLog(sn + ay.va(521885466));
				}
				else
				{
					weightInformationBll.SetZcUploadState(sn, (int)ThirdUploadState.Rejected);
					TraceLog(sn + ay.va(521867217) + response?.message);
				}
			}
			catch (Exception ex)
			{
				Weighing.LogHelper.Trace(ay.va(521876981) + sn + ay.va(521883319) + ex.Message);
			}
		}

		/// <summary>
		/// Returns true only when the reply has Code 200; blank options, no token, an unreadable
		/// reply or a caught exception give false.
		/// </summary>
		public bool UploadDelWeighBill(Weighing.Entity.weight_informationEntity wi)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiDelWeighBill) && EnsureToken())
				{
					string uRI = ApiDomain + ApiDelWeighBill;
					string data = new DelWeighBill
					{
						thirdWeighId = wi.id,
						source = ApiAppId
					}.SerializeObject(ignoreNull: false, ay.va(521888772));
					Dictionary<string, string> dictionary = new Dictionary<string, string>();
					dictionary[ay.va(521867197)] = token.Code;
					Dictionary<string, string> headers = dictionary;
					string text = HttpHelper.PostText(uRI, data, ay.va(521888814), headers);
					Weighing.LogHelper.Trace(ay.va(521867202) + text);
					return text.DeserializeObject<Response>()?.Code == 200;
				}
			}
			catch (Exception ex)
			{
				Weighing.LogHelper.Trace(ay.va(521867233) + wi.serial_number + ay.va(521883319) + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Turns the record's stored pictures into WeighImg entries and passes them, with the
		/// record read by serial number, to UploadPushWeighBill.
		/// </summary>
		public void UploadWeightData(string sn)
		{
			string[] pictures = PictureManager.GetPicturesBySerialNumber(sn);
			Weighing.BLL.weight_informationBLL instance = Weighing.BLL.weight_informationBLL.Instance;
			Weighing.Entity.weight_informationEntity wi = instance.Get((Weighing.Entity.weight_informationEntity o) => o.serial_number == sn);
			List<WeighImg> list = new List<WeighImg>();
			foreach (string text in pictures)
			{
				WeighImg weighImg = new WeighImg();
				// Paths that contain the marker string get type 2 and all other paths get type 1.
				weighImg.imageType = ((!text.Contains(ay.va(521868363))) ? 1 : 2);
				// Each image is a fixed prefix followed by the file's Base64 content from KDImage.
				weighImg.image = ay.va(521924630) + KDImage.DecodeToBase64(text);
				list.Add(weighImg);
			}
			UploadPushWeighBill(wi, list);
		}

		/// <summary>
		/// Maps the delete result onto UpdateZCStatus: Success when UploadDelWeighBill returns
		/// true, Failed for every other outcome.
		/// </summary>
		public void DelWeightData(string sn)
		{
			Weighing.BLL.weight_informationBLL instance = Weighing.BLL.weight_informationBLL.Instance;
			Weighing.Entity.weight_informationEntity wi = instance.Get((Weighing.Entity.weight_informationEntity o) => o.serial_number == sn);
			if (UploadDelWeighBill(wi))
			{
				weightInformationBll.UpdateZCStatus(sn, (int)UploadResponseType.Success);
				Weighing.LogHelper.Trace(ay.va(521876966) + sn);
			}
			else
			{
				weightInformationBll.UpdateZCStatus(sn, (int)UploadResponseType.Failed);
				Weighing.LogHelper.Trace(ay.va(521876981) + sn + ay.va(521890448));
			}
		}

		/// <summary>
		/// Throttle: if the last reset was at 10:00, calls up to and including 10:10 do nothing,
		/// and the first call after that resets the failed states and moves lastResetTime to now.
		/// </summary>
		private void ResetErrorUploadState()
		{
			if (DateTime.Now > lastResetTime.AddMinutes(10.0))
			{
				lastResetTime = DateTime.Now;
				int num = weightInformationBll.ResetErrorZcUploadState();
				Weighing.LogHelper.Trace(string.Format(ay.va(521877007), num));
			}
		}

		/// <summary>
		/// Reuses token.Code until it is blank or expired, then fetches a new one and reports
		/// whether it is non-blank; a failed fetch stores null, so the next call tries again.
		/// </summary>
		private bool EnsureToken()
		{
			bool result = false;
			if (string.IsNullOrWhiteSpace(token.Code) || token.ExpireTime < DateTime.Now)
			{
				token.Code = GetToken();
				result = !string.IsNullOrWhiteSpace(token.Code);
			}
			else
			{
				result = true;
			}
			return result;
		}
	}
}
