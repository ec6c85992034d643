/*
 * Talks to a weighing web service over HTTP: it logs in, fetches a storage token, and uploads
 * weight records, images and video, turning each JSON reply into a Result with code, msg and data.
 * The DataSet-returning methods build either a three-column error table or a four-column success
 * table under a different table name, so callers tell outcomes apart by which table is present.
 * The ResultModel-returning methods wrap the same reply through Success and Error instead.
 * PostData and PostUpload do the actual POSTs, and the V1 upload methods share the TokenV1 state,
 * refreshing it through GetTokenV1 when the server answers with one specific message. The
 * Recursive_data and Recursive_image counters are raised on entry and reset to zero only on a
 * non-zero-code reply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using static JalleLix.JsonToObject;
using Newtonsoft.Json;
using Weighing;
using Weighing.Web;
using ResultModel = Weighing.Comm.ResultModel;
namespace JalleLix;
public partial class JalleLix : SyraLixBase
{
	/// <summary>
	/// Posts the login form, then parses the reply; any failure yields a single-row error table,
	/// and success yields one row whose second and fourth cells both hold result.data as text.
	/// </summary>
	public DataSet Login(string url, Dictionary<string, object> dic)
	{
		LogHelper.Trace(bf.afp(1907799119));
		DataSet dataSet = new DataSet();
		// checkTcket false makes PostData send dic as URL parameters rather than serialized JSON,
		// and the out body is then empty and discarded.
		string dataApiUrl = PostData(url.TrimEnd('/') + bf.afp(1907799138), dic, checkTcket: false, out var _);
		if (dataApiUrl == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798951), string.Empty, bf.afp(1907798996));
			LogHelper.Download(bf.afp(1907798996));
			return dataSet;
		}
		// These indexer reads discard their values but throw KeyNotFoundException when either key
		// is absent, so dic must carry both keys before the reply is parsed.
		_ = dic[bf.afp(1907798991)];
		_ = dic[bf.afp(1907799036)];
		LogHelper.Download(url + bf.afp(1907799021) + dataApiUrl);
		Result result = ResolveJsonToResult(dataApiUrl);
		if (result == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798951), string.Empty, bf.afp(1907798844));
			LogHelper.Download(bf.afp(1907798844));
			return dataSet;
		}
		// A parsed reply with any non-zero code is a server-side refusal; its code and msg go into
		// the error row as given.
		if (result.code != 0)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798951), result.code.ToString(), result.msg);
			LogHelper.Download(bf.afp(1907798869) + result.code + bf.afp(1907798852) + result.msg);
			return dataSet;
		}
		// The success table has a different name from the error table, which is how callers
		// distinguish the two outcomes.
		dataSet.Tables.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798860));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798897));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798907));
		dataSet.Tables[bf.afp(1907796797)].Rows.Add(result.code.ToString(), result.data.ToString(), result.msg, result.data.ToString());
		return dataSet;
	}

	/// <summary>
	/// Requests a storage token by appending authorizeKey to the URL and posting with no
	/// parameters; only code 0 counts as success, returning result.data.
	/// </summary>
	public ResultModel GetOssToken(string url, string authorizeKey)
	{
		try
		{
			// With a null dic and json true, PostUpload sends the JSON serialization of null as
			// the body.
			string text = PostUpload(url.TrimEnd('/') + bf.afp(1907798895) + authorizeKey, null, json: true);
			if (!text.IsEmpty())
			{
				Result result = Json.ToObject<Result>(text);
				LogHelper.Debug(bf.afp(1907798708), text);
				if (result != null)
				{
					if (result.code == 0)
					{
						return Success(bf.afp(1907798699), result.data);
					}
					LogHelper.Download(result.msg);
					return Error(result.msg);
				}
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error(bf.afp(1907798726), ex);
		}
		// Reached when the reply is empty, fails to parse into a Result, or an exception was
		// logged, so all three cases share one generic error.
		return Error(bf.afp(1907798777));
	}

	/// <summary>
	/// Posts image parameters as JSON to the upload path with the token as a query value.
	/// </summary>
	public ResultModel UploadImage(string domain, Dictionary<string, object> dic, string token)
	{
		try
		{
			string text = PostUpload(domain.Trim('/') + ApiUploadImage + bf.afp(1907798534) + token, dic, json: true);
			if (!text.IsEmpty())
			{
				Result result = Json.ToObject<Result>(text);
				LogHelper.Debug(bf.afp(1907798580), text);
				if (result != null)
				{
					// Only code 500 is treated as failure here; any other code, including non-zero
					// ones, is returned as success with result.data.
					if (result.code == 500)
					{
						return Error(result.msg);
					}
					return Success(bf.afp(1907798571), result.data);
				}
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error(bf.afp(1907798596), ex);
		}
		return Error(bf.afp(1907798650));
	}

	/// <summary>
	/// Sends raw file bytes and string fields through the base Post helper.
	/// </summary>
	public ResultModel UploadVideo(string url, byte[] file, Dictionary<string, string> dic, string token)
	{
		try
		{
			string text = Post(url.TrimEnd('/') + bf.afp(1907798427) + token, file, dic);
			if (!text.IsEmpty())
			{
				Result result = Json.ToObject<Result>(text);
				if (result != null)
				{
					// Any reply that parses is reported as success regardless of result.code,
					// unlike GetOssToken and UploadImage.
					return Success(bf.afp(1907798456), result.data);
				}
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error(bf.afp(1907798485), ex);
		}
		return Error(bf.afp(1907798473));
	}

	/// <summary>
	/// Sends dic as a JSON body when json is true, otherwise as fields joined with '&amp;'; it
	/// returns null if writing the request or getting the response throws.
	/// </summary>
	private static string PostUpload(string url, Dictionary<string, object> dic = null, bool json = false)
	{
		string text = string.Empty;
		HttpWebRequest obj = (HttpWebRequest)WebRequest.Create(url);
		obj.Method = bf.afp(1907798510);
		if (json)
		{
			obj.ContentType = bf.afp(1907798291);
		}
		else
		{
			obj.ContentType = bf.afp(1907798280);
		}
		StringBuilder stringBuilder = new StringBuilder();
		int num = 0;
		if (dic != null && dic.Count > 0)
		{
			// num counts pairs already seen so '&' is placed before every pair except the first;
			// it is also counted in JSON mode, where the builder stays empty.
			foreach (KeyValuePair<string, object> item in dic)
			{
				if (!json)
				{
					if (num > 0)
					{
						stringBuilder.Append('&');
					}
					stringBuilder.AppendFormat(bf.afp(1907798352), item.Key, item.Value);
				}
				num++;
			}
		}
		byte[] bytes;
		if (json)
		{
			// In JSON mode the whole dictionary is serialized at once, so the StringBuilder
			// content is ignored.
			string data = Json.ToJson(dic, bf.afp(1907798342));
			bytes = Encoding.UTF8.GetBytes(data);
		}
		else
		{
			bytes = Encoding.UTF8.GetBytes(stringBuilder.ToString());
		}
		// HttpWebRequest requires ContentLength to be set before the request stream is opened and
		// written.
		obj.ContentLength = bytes.Length;
		HttpWebResponse response;
		try
		{
			using (Stream stream = obj.GetRequestStream())
			{
				stream.Write(bytes, 0, bytes.Length);
				stream.Close();
			}
			response = (HttpWebResponse)obj.GetResponse();
		}
		catch (Exception ex)
		{
			LogHelper.Error(bf.afp(1907798392) + ex.Message);
			return null;
		}
		// Reading the response body is outside the try, so a failure while reading propagates to
		// the caller instead of returning null.
		using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
		{
			text = streamReader.ReadToEnd();
		}
		return text;
	}

	/// <summary>
	/// Uploads a weight record using the cached TokenV1 code; it returns null, not an empty
	/// DataSet, when CheckTokenV1 fails.
	/// </summary>
	public DataSet UploadData(string url, Dictionary<string, object> dic, string[] UserParams)
	{
		// Counts calls; the counter is reset to zero only in the non-zero-code branch below, so
		// successful or unparsed uploads leave it raised.
		Recursive_data++;
		if (!CheckTokenV1())
		{
			return null;
		}
		DataSet dataSet = new DataSet();
		string code = TokenV1!.Code;
		// checkTcket true serializes dic to JSON, and the out json text is kept so it can be
		// echoed into logs and the error row.
		string dataApiUrl = PostData(url.TrimEnd('/') + ApiUploadWeight + bf.afp(1907798534) + code, dic, checkTcket: true, out var json);
		LogHelper.Download(bf.afp(1907798173) + url + bf.afp(1907798159) + dataApiUrl);
		if (dataApiUrl == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907798185));
			LogHelper.Download(bf.afp(1907798185));
			return dataSet;
		}
		LogHelper.Trace(bf.afp(1907798220) + code + bf.afp(1907798259) + dataApiUrl);
		Result result = ResolveJsonToResult(dataApiUrl);
		if (result == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			// The error message embeds url, token code and the sent JSON, so the caller can see
			// exactly what was rejected.
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907798250) + url + bf.afp(1907798025) + code + bf.afp(1907798063) + json);
			LogHelper.Download(bf.afp(1907798086) + url + bf.afp(1907798115) + json);
			return dataSet;
		}
		if (result.code != 0)
		{
			// One specific server message triggers a token refresh through GetTokenV1; in that
			// case the returned DataSet has no tables at all, and the caller must resend.
			if (result.msg == bf.afp(1907801988))
			{
				LogHelper.Trace(bf.afp(1907801993));
				GetTokenV1();
			}
			else
			{
				dataSet.Tables.Add(bf.afp(1907798936));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
				// Unlike the other error tables, this one has a fourth column holding the url and
				// request body for diagnosis.
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907802030));
				dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), result.code.ToString(), result.msg, bf.afp(1907802079) + url + bf.afp(1907798115) + json);
				LogHelper.Download(string.Format(bf.afp(1907802050), result.code, result.msg, url, json));
			}
			Recursive_data = 0;
			return dataSet;
		}
		dataSet.Tables.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798860));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798897));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798907));
		// The fourth success cell is the token code used, and result.data is stored as the raw
		// object rather than converted to text.
		dataSet.Tables[bf.afp(1907796797)].Rows.Add(result.code.ToString(), result.data, result.msg, code);
		return dataSet;
	}

	/// <summary>
	/// Uses a caller-supplied token instead of TokenV1 and does no refresh; only code 0 is success.
	/// </summary>
	public ResultModel UploadDataV2(string domain, string token, Dictionary<string, object> dic)
	{
		string json;
		string text = PostData(domain.TrimEnd('/') + ApiUploadWeight + bf.afp(1907798534) + token, dic, checkTcket: true, out json);
		LogHelper.Download(bf.afp(1907801907) + domain + bf.afp(1907798159) + text);
		if (text.IsEmpty())
		{
			LogHelper.Download(bf.afp(1907798185));
			return Error(bf.afp(1907798185));
		}
		LogHelper.Download(bf.afp(1907798220) + token + bf.afp(1907798259) + text);
		Result result = Json.ToObject<Result>(text);
		if (result != null)
		{
			if (result.code == 0)
			{
				return Success(bf.afp(1907801903), null);
			}
			return Error(result.msg);
		}
		// Reached when the reply text is not parseable into a Result; both the raw reply and the
		// sent JSON go into the error.
		return Error(text, json);
	}

	/// <summary>
	/// Same flow as UploadData but without calling CheckTokenV1 first, so TokenV1 must already be
	/// set.
	/// </summary>
	public DataSet UploadImageV1(string domain, Dictionary<string, object> dic, string[] UserParams)
	{
		Recursive_image++;
		DataSet dataSet = new DataSet();
		string code = TokenV1!.Code;
		string text = domain.Trim('/') + ApiUploadImage;
		string dataApiUrl = text + bf.afp(1907798534) + code;
		string json;
		string text2 = PostData(dataApiUrl, dic, checkTcket: true, out json);
		// Logs the upload URL without the token, the serialized parameters and the raw reply in
		// one line.
		LogHelper.Download(bf.afp(1907801948) + text + bf.afp(1907801931) + Json.ToJson(dic, bf.afp(1907798342)) + bf.afp(1907801952) + text2);
		if (text2 == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907798185));
			return dataSet;
		}
		Result result = ResolveJsonToResult(text2);
		if (result == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907801753));
			return dataSet;
		}
		if (result.code != 0)
		{
			// Same refresh rule as UploadData: the matching message refreshes the token and
			// returns a DataSet with no tables.
			if (result.msg == bf.afp(1907801988))
			{
				GetTokenV1();
			}
			else
			{
				dataSet.Tables.Add(bf.afp(1907798936));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
				dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), result.code.ToString(), result.msg);
			}
			Recursive_image = 0;
			return dataSet;
		}
		dataSet.Tables.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798860));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798897));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798907));
		// A null result.data becomes an empty string so the row never holds null in that cell.
		dataSet.Tables[bf.afp(1907796797)].Rows.Add(result.code.ToString(), (result.data == null) ? string.Empty : result.data.ToString(), result.msg, code);
		return dataSet;
	}

	/// <summary>
	/// Posts video metadata as JSON using the cached TokenV1 code; error handling and token refresh
	/// mirror UploadImageV1, sharing the Recursive_image counter.
	/// </summary>
	public DataSet UploadVideoV1(string url, Dictionary<string, object> dic, string[] UserParams)
	{
		Recursive_image++;
		DataSet dataSet = new DataSet();
		string code = TokenV1!.Code;
		string dataApiUrl = url.TrimEnd('/') + bf.afp(1907798427) + code;
		string json;
		string text = PostData(dataApiUrl, dic, checkTcket: true, out json);
		if (text == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907798185));
			return dataSet;
		}
		Result result = ResolveJsonToResult(text);
		if (result == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907801753));
			return dataSet;
		}
		if (result.code != 0)
		{
			if (result.msg == bf.afp(1907801988))
			{
				GetTokenV1();
			}
			else
			{
				dataSet.Tables.Add(bf.afp(1907798936));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
				dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
				dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), result.code.ToString(), result.msg);
			}
			Recursive_image = 0;
			return dataSet;
		}
		dataSet.Tables.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798860));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798897));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798907));
		dataSet.Tables[bf.afp(1907796797)].Rows.Add(result.code.ToString(), (result.data == null) ? string.Empty : result.data.ToString(), result.msg, code);
		return dataSet;
	}

	/// <summary>
	/// Sends raw file bytes instead of JSON and takes the token from UserParams rather than
	/// TokenV1.
	/// </summary>
	public DataSet UploadVideoV1(string url, byte[] file, Dictionary<string, string> dic, string[] UserParams)
	{
		Recursive_image++;
		DataSet dataSet = new DataSet();
		// UserParams must have at least three elements, or this throws IndexOutOfRangeException.
		string code = UserParams[2];
		string text = Post(url.TrimEnd('/') + bf.afp(1907798427) + code, file, dic);
		if (text == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907798185));
			return dataSet;
		}
		Result result = ResolveJsonToResult(text.ToString());
		if (result == null)
		{
			dataSet.Tables.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798936));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798924));
			dataSet.Tables[bf.afp(1907798936)].Columns.Add(bf.afp(1907798961));
			dataSet.Tables[bf.afp(1907798936)].Rows.Add(bf.afp(1907798204), string.Empty, bf.afp(1907801753));
			return dataSet;
		}
		// result.code is not checked here, so a parsed reply with a non-zero code still lands in
		// the success table.
		dataSet.Tables.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798860));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907796797));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798897));
		dataSet.Tables[bf.afp(1907796797)].Columns.Add(bf.afp(1907798907));
		dataSet.Tables[bf.afp(1907796797)].Rows.Add(result.code.ToString(), (result.data == null) ? string.Empty : result.data.ToString(), result.msg, code);
		return dataSet;
	}

	/// <summary>
	/// checkTcket chooses the encoding: true sends dic serialized to JSON and returns that text
	/// through body, false sends dic.ToUrlParam() with an empty body. Request failures are logged
	/// and return an empty string rather than null.
	/// </summary>
	private static string PostData(string url, Dictionary<string, object> dic, bool checkTcket, out string body)
	{
		string text = string.Empty;
		HttpWebRequest obj = (HttpWebRequest)WebRequest.Create(url);
		obj.Method = bf.afp(1907798510);
		if (checkTcket)
		{
			obj.ContentType = bf.afp(1907798291);
		}
		else
		{
			obj.ContentType = bf.afp(1907798280);
		}
		byte[] array = null;
		if (checkTcket)
		{
			body = JsonExt.SerializeObject(dic, false, bf.afp(1907798342));
			array = Encoding.UTF8.GetBytes(body);
		}
		else
		{
			body = string.Empty;
			if (dic != null)
			{
				array = Encoding.UTF8.GetBytes(dic.ToUrlParam());
			}
		}
		obj.ContentLength = array.Length;
		try
		{
			// The request stream is opened only when there is something to send, so an empty
			// payload goes straight to reading the response.
			if (array != null && array.Length != 0)
			{
				using Stream stream = obj.GetRequestStream();
				stream.Write(array, 0, array.Length);
				stream.Close();
			}
			using StreamReader streamReader = new StreamReader(((HttpWebResponse)obj.GetResponse()).GetResponseStream(), Encoding.UTF8);
			text = streamReader.ReadToEnd();
		}
		catch (Exception ex)
		{
			LogHelper.Error(bf.afp(1907798392) + ex.Message);
		}
		return text;
	}

	/// <summary>
	/// Deserializes the reply into a Result with Newtonsoft.Json; malformed JSON is logged and
	/// yields null, which every caller treats as an unparseable reply.
	/// </summary>
	private Result ResolveJsonToResult(string JsonString)
	{
		try
		{
			return (Result)JsonConvert.DeserializeObject(JsonString, typeof(Result));
		}
		catch (Exception ex)
		{
			LogHelper.Error(bf.afp(1907801561) + ex.Message);
			return null;
		}
	}
}
