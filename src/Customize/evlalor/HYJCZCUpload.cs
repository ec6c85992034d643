/*
 * Pushes weighing records and station base data to a remote overload-control service over JSON
 * HTTP, and records each record's upload outcome in the local weighing table. Every request goes
 * through CheckToken first. CheckToken reuses the cached gtoken, or logs in through GetToken when
 * that token is empty or expired, and the token is then sent as the Authorization header.
 * UploadWeightData and UploadByHand load a bill by serial number and pass it to
 * UploadPushWeighBill. They then mark the record 1 on success or 2 on failure. UpLoadBase checks
 * the required station options before it posts the base data.
 */
using Customize;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Weighing;
using Weighing.BLL;
using Newtonsoft.Json;
using Weighing.Entity;

namespace Customize.evlalor
{
		[CustomizeKey("1504ec6c-824b-4c8a-a2ea-c5e85a2fe96b", "惠誉建材治超上传")]
		public class HYJCZCUpload : CustomizerBase
		{
				/// <summary>
				/// Shared data-access object, used both to read bills by serial number and to write
				/// their upload state.
				/// </summary>
				private readonly weight_informationBLL weight_InformationBLL = weight_informationBLL.Instance;
				/// <summary>
				/// Set once when the object is created; ClearUploadTask measures its ten-minute
				/// window from this moment.
				/// </summary>
				private DateTime UpDate = DateTime.Now;
				/// <summary>
				/// Created eagerly when the class is first used, so Instanse returns the same
				/// object, with one token cache, to every caller.
				/// </summary>
				private static HYJCZCUpload instance = new HYJCZCUpload();

				#region options
				/// <summary>
				/// Base address; each endpoint below is a path appended to it by plain string
				/// concatenation, so exactly one of the two needs a slash at the join.
				/// </summary>
				private string hyjczcurl = "http://weighing-platform.example:7777";
				private string hyjcztokenapi = "/nyt/public/testuserLogin";
				private string hyjczcbaseapi = "/nyt/public/testStationUpload";
				private string hyjczcweightapi = "/nyt/public/testWeightUpload";
				private bool hyjczcuploadflag = false;
				private bool hyjczcreuploadflag = false;
				/// <summary>
				/// Token cache shared by every upload method; a fresh Token already has an expiry
				/// 23 hours ahead but an empty Code, so the first CheckToken always logs in.
				/// </summary>
				private Token gtoken = new Token();
				private string hyjczcuserid = "YOUR_USER_ID";
				private string hyjczcpassword = "YOUR_PASSWORD";
				private string hyjczcstationname;
				private string hyjczcsocialcreditcode;
				private string hyjczcareacode;
				private string hyjczcstate;
				private string hyjczclegalname;
				private int hyjczcoperstatus;
				private string hyjczcenterprisetype;
				private int hyjczcweightequipment;
				private int hyjczcweightequipmentmonitor;
				private int hyjczcvideoequipment;
				private int hyjczcvideoequipmentmonitor;

				[Option("HYJCZCURL")]
				public string HYJCZCURL { get { return hyjczcurl; } set { hyjczcurl = value; } }
				[Option("HYJCZCTokenAPI")]
				public string HYJCZCTokenAPI { get { return hyjcztokenapi; } set { hyjcztokenapi = value; } }
				[Option("HYJCZCBaseAPI")]
				public string HYJCZCBaseAPI { get { return hyjczcbaseapi; } set { hyjczcbaseapi = value; } }
				[Option("HYJCZCWeightAPI")]
				public string HYJCZCWeightAPI { get { return hyjczcweightapi; } set { hyjczcweightapi = value; } }

				[Option("HYJCZCUploadFlag")]
				public bool HYJCZCUploadFlag { get { return hyjczcuploadflag; } set { hyjczcuploadflag = value; } }
				[Option("HYJCZCReUploadFlag")]
				public bool HYJCZCReUploadFlag { get { return hyjczcreuploadflag; } set { hyjczcreuploadflag = value; } }
				[Option("HYJCZCUserID")]
				public string HYJCZCUserID { get { return hyjczcuserid; } set { hyjczcuserid = value; } }
				[Option("HYJCZCPassword")]
				public string HYJCZCPassword { get { return hyjczcpassword; } set { hyjczcpassword = value; } }
				[Option("HYJCZCStationname")]
				public string HYJCZCstationname { get { return hyjczcstationname; } set { hyjczcstationname = value; } }
				[Option("HYJCZCSocialcreditcode")]
				public string HYJCZCSocialcreditcode { get { return hyjczcsocialcreditcode; } set { hyjczcsocialcreditcode = value; } }
				[Option("HYJCZCAreacode")]
				public string HYJCZCAreacode { get { return hyjczcareacode; } set { hyjczcareacode = value; } }
				[Option("HYJCZCState")]
				public string HYJCZCState { get { return hyjczcstate; } set { hyjczcstate = value; } }
				[Option("HYJCZCLegalname")]
				public string HYJCZCLegalname { get { return hyjczclegalname; } set { hyjczclegalname = value; } }
				[Option("HYJCZCOperstatus")]
				public int HYJCZCOperstatus { get { return hyjczcoperstatus; } set { hyjczcoperstatus = value; } }
				[Option("HYJCZCEnterprisetype")]
				public string HYJCZCEnterprisetype { get { return hyjczcenterprisetype; } set { hyjczcenterprisetype = value; } }
				[Option("HYJCZCWeightequipment")]
				public int HYJCZCWeightequipment { get { return hyjczcweightequipment; } set { hyjczcweightequipment = value; } }
				[Option("HYJCZCWeightequipmentmonitor")]
				public int HYJCZCWeightequipmentmonitor { get { return hyjczcweightequipmentmonitor; } set { hyjczcweightequipmentmonitor = value; } }
				[Option("HYJCZCVideoequipment")]
				public int HYJCZCVideoequipment { get { return hyjczcvideoequipment; } set { hyjczcvideoequipment = value; } }
				[Option("HYJCZCVideoequipmentmonitor")]
				public int HYJCZCVideoequipmentmonitor { get { return hyjczcvideoequipmentmonitor; } set { hyjczcvideoequipmentmonitor = value; } }

				#endregion
				public static HYJCZCUpload Instanse { get { return instance; } }
				/// <summary>
				/// Returns true when a non-blank token is ready. A blank or expired cached token
				/// triggers a new login, and assigning Code resets the expiry to 23 hours from now.
				/// A failed login stores null, so the next call tries to log in again rather than
				/// reusing a stale value.
				/// </summary>
				Boolean CheckToken()
				{
						Boolean cktoken = false;
						if (string.IsNullOrWhiteSpace(gtoken.Code) || gtoken.ExpireTime < DateTime.Now)
						{
								gtoken.Code = GetToken();
								cktoken = string.IsNullOrWhiteSpace(gtoken.Code) ? false : true;
						}
						else
						{
								cktoken = true;
						}
						return cktoken;
				}
				/// <summary>
				/// Posts the user id and password as JSON and returns the response's data field as
				/// the token. It returns null when any of the four settings is blank or the body
				/// cannot be parsed. A response without data throws on ToString, which the catch
				/// logs, so null is returned.
				/// </summary>
				string GetToken()
				{
						string token = null;
						try
						{
								if (!string.IsNullOrWhiteSpace(HYJCZCURL) && !string.IsNullOrWhiteSpace(HYJCZCTokenAPI) && !string.IsNullOrWhiteSpace(HYJCZCUserID) && !string.IsNullOrWhiteSpace(HYJCZCPassword))
								{
										string gettokenData = JsonExt.SerializeObject(new TokenData()
										{
												userid = HYJCZCUserID,
												password = HYJCZCPassword
										});
										string res = HttpHelper.PostText(HYJCZCURL + HYJCZCTokenAPI, gettokenData, "application/json");
										TokenResponse gettokenres = JsonExt.DeserializeObject<TokenResponse>(res);
										TraceLog("惠誉建材治超上传 接口 " + CustomizerName + " 获取token数据 response: code=" + gettokenres?.code + ", msg=" + gettokenres?.msg);
										token = gettokenres?.data.ToString();

								}

						}
						catch (Exception ex)
						{
								ErrorLog("惠誉建材治超上传 接口 " + CustomizerName + " 获取tokencode 错误:" + ex.Message);
						}
						return token;
				}

				/// <summary>
				/// Validates the required station options in a fixed order and reports only the
				/// first one missing, with code -1. A login is attempted only after all of them
				/// pass. On a parsed reply the server's own code and msg are returned unchanged, so
				/// a caller treats code 0 as success.
				/// </summary>
				public Response UpLoadBase()
				{
						Response response = new Response();
						try
						{
								if (!HYJCZCURL.IsNullOrEmpty() && !HYJCZCBaseAPI.IsNullOrEmpty())
								{
										#region 必填判断
										// IsNullOrEmpty here is an extension method called on
										// possibly null strings; a null option counts as missing
										// rather than throwing.
										if (HYJCZCstationname.IsNullOrEmpty())
										{
												response.code = -1;
												response.msg = "企业中文名称不能为空";
										}
										else if (HYJCZCSocialcreditcode.IsNullOrEmpty())
										{
												response.code = -1;
												response.msg = "企业组织机构代码不能为空";
										}
										else if (HYJCZCAreacode.IsNullOrEmpty())
										{
												response.code = -1;
												response.msg = "地区编码不能为空";
										}
										else if (HYJCZCState.IsNullOrEmpty())
										{
												response.code = -1;
												response.msg = "国家行政区划代码不能为空";
										}
										else if (HYJCZCEnterprisetype.IsNullOrEmpty())
										{
												response.code = -1;
												response.msg = "企业性质不能为空";
										}
										else if (HYJCZCLegalname.IsNullOrEmpty())
										{
												response.code = -1;
												response.msg = "法定代表人不能为空";
										}
										else if (CheckToken())
										{
												string Data = JsonExt.SerializeObject(new BaseData()
												{
														stationcode = HYJCZCSocialcreditcode + "-001",
														stationname = HYJCZCstationname,
														socialcreditcode = HYJCZCSocialcreditcode,
														areacode = HYJCZCAreacode,
														state = HYJCZCState,
														legalname = HYJCZCLegalname,
														operstatus = HYJCZCOperstatus,
														weightequipment = HYJCZCWeightequipment,
														weightequipmentmonitor = HYJCZCWeightequipmentmonitor,
														videoequipment = HYJCZCVideoequipment,
														videoequipmentmonitor = HYJCZCVideoequipmentmonitor,
														enterprisetype = HYJCZCEnterprisetype
												});
												// The raw token is sent as the Authorization value
												// with no scheme prefix.
												var headers = new Dictionary<string, string>
												{
														["Authorization"] = gtoken.Code
												};
												var data = HttpHelper.PostText(HYJCZCURL + HYJCZCBaseAPI, Data, "application/json", headers);
												Response upres = JsonExt.DeserializeObject<Response>(data);
												if (upres != null)
												{
														response = upres;
														if (upres.code == 0)
														{
																LogHelper.Trace("惠誉建材治超基础数据接口 成功" + upres.ToString());
														}
														else
														{
																LogHelper.Error("惠誉建材治超基础数据接口 失败：" + upres.ToString());
														}
												}
												else
												{
														response.code = -1;
														response.msg = "惠誉建材治超基础数据获取失败！";
														LogHelper.Error("惠誉建材治超基础数据获取失败！");
												}
										}
										else
										{
												response.code = -1;
												response.msg = "惠誉建材治超基础数据获取失败！";
												LogHelper.Error("惠誉建材治超基础数据接口 Response 登录token空报错");
										}
										#endregion
								}
								else
								{
										response.code = -1;
										response.msg = "惠誉建材治超基础数据接口 URL 或者 UploadAPI 为空";
								}
						}
						catch (Exception ex)
						{
								response.code = -1;
								response.msg = "惠誉建材治超基础数据获取失败！";
								LogHelper.Error("惠誉建材治超基础数据获取失败！" + ex.Message);
						}
						return response;
				}
				public override void ReUpload()
				{
				}

				/// <summary>
				/// Looks up the bill by serial number, uploads it and stores state 1 on success or
				/// 2 on any failure, including missing settings or a missing bill. Both cases also
				/// go to the customize log.
				/// </summary>
				public void UploadWeightData(string sn)
				{
						var wbill = weight_InformationBLL.Get(x => x.serial_number == sn);
						if (UploadPushWeighBill(wbill))
						{
								weight_InformationBLL.SetZcUploadState(sn, 1, "OWar", "");
								LogHelper.Customize("上传到惠誉建材治超系统成功 " + sn);
						}
						else
						{
								weight_InformationBLL.SetZcUploadState(sn, 2, "OWar", "");
								LogHelper.Customize("上传到惠誉建材治超系统失败 " + sn + ",请系统管理员查看日志");
						}
				}
				private void ClearUploadTask()
				{
						// Acts only once more than ten minutes have passed since construction. For
						// example, an object created at time T does nothing before T+10min, and
						// afterwards every call resets the error queue, because UpDate is not
						// moved forward here.
						if (DateTime.Now > UpDate.AddMinutes(10.0))
						{
								var upnum = weight_InformationBLL.ResetErrorZcUploadState2();
								LogHelper.Trace(string.Format("清理上传错误队列：{0}", upnum));
						}

				}
				/// <summary>
				/// Same upload and state marking as UploadWeightData, but it reports back to the
				/// caller. Success returns Cancel false, and failure returns Cancel true with a
				/// message naming the serial number.
				/// </summary>
				public CustomizeResponse UploadByHand(string sn)
				{
						var wbill = weight_InformationBLL.Get(x => x.serial_number == sn);
						var uploadpush = UploadPushWeighBill(wbill);
						CustomizeResponse cres = new CustomizeResponse();
						if (uploadpush)
						{
								weight_InformationBLL.SetZcUploadState(sn, 1, "OWar", "");
								LogHelper.Customize("上传到惠誉建材治超系统成功 " + sn);
								cres.Cancel = false;

						}
						else
						{
								weight_InformationBLL.SetZcUploadState(sn, 2, "OWar", "");
								LogHelper.Customize("上传到惠誉建材治超系统失败 " + sn + ",请系统管理员查看日志");
								cres.Cancel = true;
								cres.NotifyMessage = "上传到惠誉建材治超系统失败 " + sn + ",请系统管理员查看日志";

						}
						return cres;
				}
				/// <summary>
				/// Builds the payload from the bill, attaches the front photo and posts it once a
				/// token is available. It returns true only when the reply parses and has code 0.
				/// Blank settings, a failed login, a null reply, a non-zero code or any exception
				/// all leave the result false.
				/// </summary>
				public bool UploadPushWeighBill(weight_informationEntity wi)
				{
						bool Flag = false;
						try
						{
								if (!string.IsNullOrWhiteSpace(HYJCZCURL) && !string.IsNullOrWhiteSpace(HYJCZCWeightAPI) && !string.IsNullOrWhiteSpace(HYJCZCSocialcreditcode))
								{
										//获取称重单
										LogHelper.Customize(wi.serial_number + " 惠誉建材获取称重单");
										// The memo fields feed these fields: memo1 is the plate
										// colour passed to GetCarColor, and memo2 is the axle
										// text. For example, "3轴" becomes "3" after the character
										// is removed and is then read as 3, and null gives 0.
										// memo3 is the limit weight, memo4 is the overlimit
										// amount, and iscxyc becomes 1 only when memo4 is above 0.
										// memo5 is the overrate. Convert.ToDecimal turns a null
										// string into 0, but non-numeric text throws and the
										// upload fails through the catch.
										WeightData wid = new WeightData()
										{
												weighid = wi.serial_number,
												stationcode = HYJCZCSocialcreditcode + "-001",
												stationname = HYJCZCstationname,
												socialcreditcode = HYJCZCSocialcreditcode,
												plantno = wi.car_number,
												plantcolor = GetCarColor(wi.memo1),
												axle = wi.memo2 == null ? 0 : wi.memo2.Replace("轴", string.Empty).ToInt32(),
												limitweight = Convert.ToDecimal(wi.memo3),
												weighttime = wi.weighing_time,
												grossweight = Convert.ToDecimal(wi.gross_weight),
												iscxyc = Convert.ToDecimal(wi.memo4) > 0 ? 1 : 0,
												overlimit = Convert.ToDecimal(wi.memo4),
												overrate = Convert.ToDecimal(wi.memo5),
												shifycc = "否",
										};
										// Every picture whose path contains "前" is encoded, so if
										// several match, the last one in the list is the one sent.
										var pics = PictureManager.GetPicturesBySerialNumber(wi.serial_number);
										foreach (var item in pics)
										{
												if (item.Contains("前"))
												{
														wid.befphoto = KDImage.DecodeToBase64(item);
												}
										}
										var postData = JsonExt.SerializeObject(wid);
										LogHelper.Customize("惠誉建材流水数据" + postData);
										// The token is checked only after the payload and photo
										// are built; if login fails, no request is sent and the
										// method returns false.
										if (CheckToken())
										{
												var headers = new Dictionary<string, string>
												{
														["Authorization"] = gtoken.Code
												};
												var data = HttpHelper.PostText(HYJCZCURL + HYJCZCWeightAPI, postData, "application/json", headers);
												var upres = JsonExt.DeserializeObject<Response>(data);
												if (upres != null)
												{
														if (upres.code == 0)
														{
																Flag = true;
																LogHelper.Trace("惠誉建材称重数据接口 成功" + upres.ToString());
														}
														else
														{
																LogHelper.Error("惠誉建材称重数据接口 失败：" + upres.ToString());
														}
												}
												else
												{
														LogHelper.Error("惠誉建材称重数据接口 Response 返回值空报错");
												}
												// The raw reply text is logged whether or not it
												// parsed, which keeps the server's exact answer when
												// code is non-zero.
												LogHelper.Customize("惠誉建材流水数据" + wi.serial_number + "返回数据" + data);
										}
								}
						}
						catch (Exception ex)
						{
								// wi?. keeps this log line from throwing again when the bill
								// itself was null.
								LogHelper.Error("上传到惠誉建材治超系统失败 " + wi?.serial_number + "上传数据错误 惠誉建材流水接口 " + ex.Message);
						}
						return Flag;
				}
				/// <summary>
				/// 车辆类型/1 2.5吨以下柴油车 2 2.5-15吨柴油车 3 15吨以上7轴车辆柴油车 4 15吨以下7轴车车辆柴油车 5 2.5吨以下非柴油车 6 2.5-15吨非柴油车 7 15吨以上7轴车辆非柴油车 8 15吨以下7轴车辆非柴油车 9 危化品车辆
				/// </summary>
				public string GetCarColor(string carColor)
				{
						// Maps the plate colour text to a category string sent as plantcolor.
						// Unmatched or null colours fall to the default case, which repeats this
						// initial value.
						string result = "2.5-15吨非柴油车";
						switch (carColor)
						{
								case "蓝色":
										result = "2.5吨以下柴油车";
										break;
								case "黄色":
										result = "15吨以上非柴油车";
										break;
								case "黄绿双拼色":
										result = "15吨以上7轴车辆柴油车";
										break;
								case "黄色后加副牌":
										result = "15吨以下7轴车辆非柴油车";
										break;
								case "白色":
										result = "15吨以下柴油车";
										break;
								case "绿色":
										result = "15吨以上柴油车";
										break;
								case "绿色后加副牌":
										result = "15吨以下7轴车辆柴油车";
										break;
								default:
										result = "2.5-15吨非柴油车";
										break;
						}
						return result;
				}
		}

		/// <summary>
		/// Common reply shape for the base and weight endpoints; the callers treat code 0 as
		/// success and log ToString on both outcomes.
		/// </summary>
		public class Response
		{
				public Response() { }
				private int _code;
				private string _msg;
				private string _serverdatetime;
				public int code
				{
						get { return _code; }
						set { _code = value; }
				}
				public string msg
				{
						get { return _msg; }
						set { _msg = value; }
				}
				public string serverdatetime
				{
						get { return _serverdatetime; }
						set { _serverdatetime = value; }
				}
				public override string ToString()
				{
						return $"code: {code}, msg: {msg}, serverdatetime: {serverdatetime}";
				}
		}
		/// <summary>
		/// Holds one token and its expiry. Every assignment to Code, even null, pushes the expiry
		/// 23 hours past the moment of assignment.
		/// </summary>
		public class Token
		{
				private string m_code;
				private DateTime m_expireTime;
				public Token()
				{
						ExpireTime = DateTime.Now.AddHours(23);
				}
				/// <summary>
				/// 获取的Token
				/// </summary>
				public string Code
				{
						get { return m_code; }
						set
						{
								m_code = value;
								ExpireTime = DateTime.Now.AddHours(23);
						}
				}
				/// <summary>
				/// Token过期时间(1天)
				/// </summary>
				public DateTime ExpireTime
				{
						get { return m_expireTime; }
						set { m_expireTime = value; }
				}
				/// <summary>
				/// Token验证(1天)
				/// </summary>
				public bool IsValid
				{ get { return !string.IsNullOrWhiteSpace(m_code) && DateTime.Now < ExpireTime; } }
		}
		/// <summary>
		/// 获取token
		/// </summary>
		public class TokenData
		{
				/// <summary>
				/// The two properties are serialized with these exact names as the login request
				/// body.
				/// </summary>
				private string _userid;
				private string _password;

				public string userid
				{
						get { return _userid; }
						set { _userid = value; }
				}

				public string password
				{
						get { return _password; }
						set { _password = value; }
				}
		}
		public class TokenResponse
		{
				private int _code;
				private string _msg;
				private string _serverdatetime;
				/// <summary>
				/// Carries the token string that GetToken returns.
				/// </summary>
				private string _data;

				public int code { get => _code; set => _code = value; }
				public string msg { get => _msg; set => _msg = value; }
				public string serverdatetime { get => _serverdatetime; set => _serverdatetime = value; }
				public string data { get => _data; set => _data = value; }

		}
		/// <summary>
		/// 称重数据
		/// </summary>
		public class WeightData
		{
				/// <summary>
				/// Property names become the JSON keys of the weight upload, so renaming one
				/// changes the request the service receives.
				/// </summary>
				private string _weighid;
				private string _socialcreditcode;
				private string _stationcode;
				private string _stationname;
				private string _plantno;
				private string _plantcolor;
				private int? _axle;
				private decimal _limitweight;
				private string _weighttime;
				private decimal _grossweight;
				private int _iscxyc;
				private decimal _overlimit;
				private decimal _overrate;
				/// <summary>
				/// Base64 text of the front photo; it stays null when no picture path contains the
				/// front marker.
				/// </summary>
				private string _befphoto;
				/// <summary>
				/// UploadPushWeighBill always sets this to the fixed text "否".
				/// </summary>
				private string _shifycc;

				public string weighid { get => _weighid; set => _weighid = value; }
				public string socialcreditcode { get => _socialcreditcode; set => _socialcreditcode = value; }
				public string stationcode { get => _stationcode; set => _stationcode = value; }
				public string stationname { get => _stationname; set => _stationname = value; }
				public string plantno { get => _plantno; set => _plantno = value; }
				public string plantcolor { get => _plantcolor; set => _plantcolor = value; }
				public int? axle { get => _axle; set => _axle = value; }
				public decimal limitweight { get => _limitweight; set => _limitweight = value; }
				public string weighttime { get => _weighttime; set => _weighttime = value; }
				public decimal grossweight { get => _grossweight; set => _grossweight = value; }
				public int iscxyc { get => _iscxyc; set => _iscxyc = value; }
				public decimal overlimit { get => _overlimit; set => _overlimit = value; }
				public decimal overrate { get => _overrate; set => _overrate = value; }
				public string befphoto { get => _befphoto; set => _befphoto = value; }
				public string shifycc { get => _shifycc; set => _shifycc = value; }

		}
}
